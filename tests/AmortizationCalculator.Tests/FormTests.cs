using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Driver;

public class FormTests
{
    [Fact]
    public void StartsAndShowsThePaymentOfTheTermsTyped()
    {
        using (WinForm.AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");

            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
        }
    }

    [Fact]
    public void HelpMenuAndToolbarShowHowToUseAndAbout()
    {
        using (WinForm.AmortizationForm form = Start())
        {
            List<string> said = Answering(() =>
            {
                Click(form, "howToUseToolStripMenuItem1");
                Click(form, "helpToolStripButton");
                Click(form, "aboutToolStripMenuItem1");
            }, Press("OK"), Press("OK"), Press("OK"));

            Assert.All(said.Take(2), text => Assert.Contains("Extra Payment", text));
            Assert.StartsWith("How to use", said[0]);
            Assert.Contains("Amortization Calculator", said[2]);
        }
    }

    [Fact]
    public void PaymentComesBackWhenTheTermsAreValidAgain()
    {
        using (WinForm.AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            Submit(form, "numberPaymentsTb", "");
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            Submit(form, "numberPaymentsTb", "360");

            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
        }
    }

    [Fact]
    public void TooLargeTermsShowAnErrorAndBadBoxesShowDashes()
    {
        using (WinForm.AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            Submit(form, "numberPaymentsTb", "961");
            Assert.Equal("ERROR. Too large", Text(form, "numberPaymentsTb"));
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            Submit(form, "numberYearsTb", "81");
            Assert.Equal("ERROR. Too large", Text(form, "numberYearsTb"));
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            Submit(form, "numberYearsTb", "30");
            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
            Submit(form, "aprTb", "");
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            Submit(form, "aprTb", "6");
            Submit(form, "principalTb", "lots");
            Assert.Equal("--", Text(form, "totalRepaidCalcLbl"));
        }
    }

    [Fact]
    public void FrequencyChangeKeepsTheBoxTypedLast()
    {
        using (WinForm.AmortizationForm form = Start())
        {
            ComboBox frequency = Get<ComboBox>(form, "paymentFrequencyCb");
            Enter(form, "100000", "6", "");
            Submit(form, "numberYearsTb", "5");
            frequency.SelectedIndex = 3; // Quarterly
            Assert.Equal("20", Text(form, "numberPaymentsTb"));
            Assert.Equal("5", Text(form, "numberYearsTb"));

            Submit(form, "numberPaymentsTb", "120");
            frequency.SelectedIndex = 5; // Monthly
            Assert.Equal("120", Text(form, "numberPaymentsTb"));
            Assert.Equal("10", Text(form, "numberYearsTb"));
        }
    }
}
