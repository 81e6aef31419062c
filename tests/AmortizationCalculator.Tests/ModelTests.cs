using System.Collections.Generic;
using AmortizationCalculator;
using Xunit;

public class ModelTests
{
    [Fact]
    public void MonthlyLoanGivesPaymentTotalsAndRows()
    {
        AmortizationModel model = new AmortizationModel(100000, 6, PaymentsPeriod.Monthly, 360, new System.DateTime(2026, 1, 1));

        Assert.Equal(599.55, System.Math.Round(model.PaymentAmount, 2));
        Assert.Equal(115838.19, System.Math.Round(model.TotalInterestPaid, 2));
        Assert.Equal(360, model.Count);
    }

    [Fact]
    public void AddedCarriesTheNewSlotEvenWhenAnEqualItemIsThere()
    {
        AbbrevList<int> list = new AbbrevList<int>();
        List<int> added = new List<int>();
        list.Added += (s, e) => added.Add(e.Number);

        list.Add(5);
        list.Add(5);

        Assert.Equal(new[] { 0, 1 }, added);
    }
}
