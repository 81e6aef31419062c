using System.Collections.Generic;
using System.IO;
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

    [Fact]
    public void OpenAsksToSaveTheCurrentFileAndCancelChangesNothing()
    {
        string folder = TempFolder(), a = Path.Combine(folder, "a.azc"), loan1 = Path.Combine(folder, "loan1.azc");
        using (WinForm.AmortizationForm form = Start())
        {
            Enter(form, "50000", "5", "120");
            Answering(() => Click(form, "saveAsToolStripMenuItem1"), Choose(loan1));
            Enter(form, "100000", "6", "360");
            Answering(() => Click(form, "saveAsToolStripMenuItem1"), Choose(a));
            Submit(Row(form, 4), "extraPaymentTb", "20000");
            Assert.EndsWith("a.azc *", form.Text);

            List<string> said = Answering(() => Click(form, "openToolStripMenuItem1"), Choose(loan1), Press("Yes"));

            Assert.Equal("Save 'a.azc'?", said[1]);
            Assert.Equal(20000, Read(a).ExtraPayments.Single().Payment);
            Assert.Empty(Read(loan1).ExtraPayments);
            Assert.Equal("$50,000.00", Text(form, "principalTb"));
            Assert.EndsWith("loan1.azc", form.Text);

            Submit(form, "principalTb", "60000");
            Answering(() => Click(form, "openToolStripButton"), Press("Cancel"));
            Assert.Equal("$60,000.00", Text(form, "principalTb"));
            Assert.EndsWith("loan1.azc *", form.Text);
        }
    }
}
