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
}
