/*
 * Tests the model and the list it builds on without any window: the payment and totals of a known
 * loan, how payment dates step, the events that report rows added and removed by index, and how an
 * oversized extra payment ends the schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AmortizationCalculator;
using Xunit;

public class ModelTests
{
    [Fact]
    public void MonthlyLoanGivesPaymentTotalsAndRows()
    {
        AmortizationModel model = new AmortizationModel(100000, 6, PaymentsPeriod.Monthly, 360, new DateTime(2026, 1, 1));

        // A rate of 0.5% a month over 360 months gives 599.55, and the total interest is 360 ×
        // payment − 100000 = 115838.19.
        Assert.Equal(599.55, Math.Round(model.PaymentAmount, 2));
        Assert.Equal(115838.19, Math.Round(model.TotalInterestPaid, 2));
        Assert.Equal(360, model.Count);

        // A day missing from a short month does not move the later dates.
        model.StartDate = new DateTime(2026, 3, 31);
        // After April's 30 days the May date goes back to the 31st, so each date is worked out
        // from the start date rather than from the date before it.
        Assert.Equal(new[] { 31, 30, 31 }, Enumerable.Range(0, 3).Select(i => model[i].PaymentDate.Day));
    }

    [Fact]
    public void AddedCarriesTheNewSlotEvenWhenAnEqualItemIsThere()
    {
        AbbrevList<int> list = new AbbrevList<int>();
        List<int> added = new List<int>();
        list.Added += (s, e) => added.Add(e.Number);

        list.Add(5);
        list.Add(5);

        // The second 5 is reported at its own slot 1, not at the slot of the equal item already in
        // the list.
        Assert.Equal(new[] { 0, 1 }, added);
    }

    [Fact]
    public void ExtraPaymentAboveTheBalanceEndsTheLoanOnThatRow()
    {
        AmortizationModel model = new AmortizationModel(100000, 6, PaymentsPeriod.Monthly, 360, new DateTime(2026, 1, 1));

        model[4].ExtraPayment = 1000000;

        // The fifth payment clears the rest of the balance, so the rows after it are dropped and
        // the principal paid is exactly the amount borrowed.
        Assert.Equal(5, model.Count);
        Assert.Equal(0, model[4].PrincipalAtEndOfPeriod);
        Assert.Equal(100000, Math.Round(model.TotalPrincipalPaid, 2));
    }

    [Fact]
    public void RowsAreReportedAddedAndRemovedFromTheEnd()
    {
        AmortizationModel model = new AmortizationModel();
        List<int> added = new List<int>(), removed = new List<int>();
        model.Added += (s, e) => added.AddRange(e.Numbers);
        model.Removed += (s, e) => removed.AddRange(e.Numbers);
        model.Principal = 100000;
        model.Apr = 6;
        model.PaymentsPerYear = PaymentsPeriod.Monthly;

        // Rows appear only once a count is set, and cutting 12 down to 6 removes them from the
        // last row backwards.
        model.QtyPayments = 12;
        model.QtyPayments = 6;

        Assert.Equal(Enumerable.Range(0, 12), added);
        Assert.Equal(new[] { 11, 10, 9, 8, 7, 6 }, removed);
    }
}
