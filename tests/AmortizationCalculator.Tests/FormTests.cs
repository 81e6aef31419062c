/*
 * Drives the real window through Driver the way a user would, and checks what it shows, the files
 * it writes and the dialogs it opens. Each test starts its own form, types terms and presses
 * Enter, and clicks menu and toolbar items by field name. Answering replies to modal dialogs in
 * the order they appear and fails the test if more or fewer dialogs open than answers are given.
 * Most tests use the same loan, 100,000 at 6% over 360 monthly payments, as a known reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AmortizationCalculator;
using WinForm;
using Xunit;
using static Driver;

public class FormTests
{
    [Fact]
    public void StartsAndShowsThePaymentOfTheTermsTyped()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");

            // The monthly rate is 6 / 12 = 0.5%, so the payment is 100000 × 0.005 / (1 −
            // 1.005^−360) = 500 / 0.834 ≈ 599.55.
            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
        }

        // Amounts shown with a decimal comma and the currency sign after them read back the same.
        InCulture("de-DE", () =>
        {
            using (AmortizationForm form = Start())
            {
                Enter(form, "100000", "6", "360");
                // Presses Enter again on the text the box now shows, so a failed parse of the
                // German format would change the principal and with it the payment.
                Submit(form, "principalTb", Text(form, "principalTb"));

                // Read from the model rather than the label, because the label uses the German
                // format; the 30 years follows from 360 payments at 12 a year.
                Assert.Equal(599.55, Math.Round(Get<AmortizationModel>(form, "_model").PaymentAmount, 2));
                Assert.Equal("30", Text(form, "numberYearsTb"));
            }
        });
    }

    [Fact]
    public void HelpMenuAndToolbarShowHowToUseAndAbout()
    {
        using (AmortizationForm form = Start())
        {
            // The menu item and the toolbar button both open the help dialog, and the third click
            // opens About, so three OK presses are needed.
            List<string> said = Answering(() =>
            {
                Click(form, "howToUseToolStripMenuItem1");
                Click(form, "helpToolStripButton");
                Click(form, "aboutToolStripMenuItem1");
            }, Press("OK"), Press("OK"), Press("OK"));

            // For dialogs that are not message boxes, Answering joins the title and every
            // control's text, so the help body is part of the string.
            Assert.All(said.Take(2), text => Assert.Contains("Extra Payment", text));
            Assert.StartsWith("How to use", said[0]);
            // The About dialog's bold name label supplies this text.
            Assert.Contains("Amortization Calculator", said[2]);
        }
    }

    [Fact]
    public void PaymentComesBackWhenTheTermsAreValidAgain()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            // An empty payment count leaves the terms incomplete, so the payment label falls back
            // to dashes.
            Submit(form, "numberPaymentsTb", "");
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            // Only the count is typed again: the principal and APR kept from before are enough to
            // bring the payment back.
            Submit(form, "numberPaymentsTb", "360");

            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
        }
    }

    [Fact]
    public void TooLargeTermsShowAnErrorAndBadBoxesShowDashes()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            // 961 payments are refused, and the box itself shows the error text in place of the
            // number.
            Submit(form, "numberPaymentsTb", "961");
            Assert.Equal("ERROR. Too large", Text(form, "numberPaymentsTb"));
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            // The years box is checked the same way, and 81 years is refused as well.
            Submit(form, "numberYearsTb", "81");
            Assert.Equal("ERROR. Too large", Text(form, "numberYearsTb"));
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            // A valid 30 years fills the count with 30 × 12 = 360 again, which restores the
            // payment.
            Submit(form, "numberYearsTb", "30");
            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
            Submit(form, "aprTb", "");
            Assert.Equal("--", Text(form, "paymentCalcLbl"));

            Submit(form, "aprTb", "6");
            // A principal that is not a number blanks the totals too, not just the payment.
            Submit(form, "principalTb", "lots");
            Assert.Equal("--", Text(form, "totalRepaidCalcLbl"));
        }
    }

    [Fact]
    public void FrequencyChangeKeepsTheBoxTypedLast()
    {
        using (AmortizationForm form = Start())
        {
            ComboBox frequency = Get<ComboBox>(form, "paymentFrequencyCb");
            // The payment count is left empty, so years is the box typed last.
            Enter(form, "100000", "6", "");
            Submit(form, "numberYearsTb", "5");
            frequency.SelectedIndex = 3; // Quarterly
            // Quarterly keeps the 5 years and works out the count as 5 × 4 = 20.
            Assert.Equal("20", Text(form, "numberPaymentsTb"));
            Assert.Equal("5", Text(form, "numberYearsTb"));

            Submit(form, "numberPaymentsTb", "120");
            frequency.SelectedIndex = 5; // Monthly
            Assert.Equal("120", Text(form, "numberPaymentsTb"));
            // The count was typed last this time, so Monthly keeps 120 and works out the years as
            // 120 / 12 = 10.
            Assert.Equal("10", Text(form, "numberYearsTb"));
        }
    }

    [Fact]
    public void OpenAsksToSaveTheCurrentFileAndCancelChangesNothing()
    {
        // Two loans are saved to two files, and a.azc is then given an unsaved extra payment
        // before loan1.azc is opened.
        string folder = TempFolder(), a = Path.Combine(folder, "a.azc"), loan1 = Path.Combine(folder, "loan1.azc");
        using (AmortizationForm form = Start())
        {
            Enter(form, "50000", "5", "120");
            Answering(() => Click(form, "saveAsToolStripMenuItem1"), Choose(loan1));
            Enter(form, "100000", "6", "360");
            Answering(() => Click(form, "saveAsToolStripMenuItem1"), Choose(a));
            Submit(Row(form, 4), "extraPaymentTb", "20000");
            // The trailing asterisk in the title marks changes not yet saved to the current file.
            Assert.EndsWith("a.azc *", form.Text);

            // The dialogs come in this order: the file dialog that picks loan1, then the question
            // about saving a.azc, answered Yes.
            List<string> said = Answering(() => Click(form, "openToolStripMenuItem1"), Choose(loan1), Press("Yes"));

            Assert.Equal("Save 'a.azc'?", said[1]);
            // Yes wrote the extra payment into a.azc before loan1 replaced the loan.
            Assert.Equal(20000, Read(a).ExtraPayments.Single().Payment);
            Assert.Empty(Read(loan1).ExtraPayments);
            Assert.Equal("$50,000.00", Text(form, "principalTb"));
            Assert.Equal("120", Text(form, "finalNumberPaymentsCalcLbl"));
            // loan1's 120 payments rebuild the schedule to exactly 120 rows, dropping the 224 rows
            // that a.azc's loan had.
            Assert.Equal(120, Get<Panel>(form, "rowPanel").Controls.Count);
            Assert.EndsWith("loan1.azc", form.Text);

            Submit(form, "principalTb", "60000");
            // Only one dialog opens here, the file dialog, and cancelling it means no save
            // question follows, so the edited loan and its asterisk stay.
            Answering(() => Click(form, "openToolStripButton"), Press("Cancel"));
            Assert.Equal("$60,000.00", Text(form, "principalTb"));
            Assert.EndsWith("loan1.azc *", form.Text);
        }
    }

    [Fact]
    public void ExtraPaymentInARowShortensTheSchedule()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");

            // An extra 20,000 on the fifth payment cuts the loan from 360 payments to 224.
            Submit(Row(form, 4), "extraPaymentTb", "20000");

            AmortizationModel model = Get<AmortizationModel>(form, "_model");
            Assert.Equal(224, model.Count);
            // The last row ends at exactly zero rather than going below it.
            Assert.Equal(0, model[223].PrincipalAtEndOfPeriod);
            Assert.Equal("224", Text(form, "finalNumberPaymentsCalcLbl"));
            // The panel holds one row control per model row, so it shrinks along with the model.
            Assert.Equal(224, Get<Panel>(form, "rowPanel").Controls.Count);
        }
    }

    [Fact]
    public void RowsFollowTheTermsAfterInvalidOnesChangedTheirCount()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            Submit(form, "aprTb", "-5"); // rows are rebuilt, but the totals are invalid
            Submit(form, "numberPaymentsTb", "12");
            Submit(form, "aprTb", "6");
            // A count changed while the APR was invalid still takes effect once the APR is valid
            // again.
            Assert.Equal(12, Get<Panel>(form, "rowPanel").Controls.Count);

            Submit(form, "aprTb", "-5");
            Submit(form, "numberPaymentsTb", "360");
            Submit(form, "numberPaymentsTb", "24");
            Submit(form, "aprTb", "6");
            // Two counts were typed under an invalid APR, and only the later one, 24, sets the
            // schedule's length.
            Assert.Equal(24, Get<Panel>(form, "rowPanel").Controls.Count);
            Assert.Equal("24", Text(form, "finalNumberPaymentsCalcLbl"));
        }
    }

    [Fact]
    public void NewClearsTheTerms()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");

            // New empties every term box, not just the results.
            Click(form, "newToolStripMenuItem1");

            foreach (string box in new[] { "principalTb", "aprTb", "numberPaymentsTb", "numberYearsTb" })
                Assert.Equal("", Text(form, box));
            Assert.Equal("--", Text(form, "paymentCalcLbl"));
        }
    }

    [Fact]
    public void SavedLoanOpensAgainFromTheMenuAndByDropping()
    {
        string folder = TempFolder(), loan = Path.Combine(folder, "loan.azc"), notes = Path.Combine(folder, "notes.txt");
        // An empty text file that the form must pass over when it is dropped.
        File.WriteAllText(notes, "");
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            Submit(Row(form, 4), "extraPaymentTb", "20000");
            // With no current file, Save opens a file dialog, and the title then shows the name
            // chosen.
            Answering(() => Click(form, "saveToolStripButton"), Choose(loan));
            Assert.EndsWith(" - loan.azc", form.Text);

            Click(form, "newToolStripButton");
            Answering(() => Click(form, "openToolStripMenuItem1"), Choose(loan));
            Assert.Equal("$100,000.00", Text(form, "principalTb"));
            // The extra payment is stored in the file and restored into row 4's box, formatted as
            // currency.
            Assert.Equal("$20,000.00", Row(form, 4).ExtraPaymentText);
            Assert.Equal("224", Text(form, "finalNumberPaymentsCalcLbl"));

            Click(form, "newToolStripButton");
            // Dropping only a file that is not .azc opens nothing, so the new loan stays empty.
            Raise(form, "OnDragDrop", Drop(notes));
            Assert.Equal("", Text(form, "principalTb"));
            // When several files are dropped, the loan file is opened even though it is not the
            // first.
            Raise(form, "OnDragDrop", Drop(notes, loan));
            Assert.Equal("224", Text(form, "finalNumberPaymentsCalcLbl"));
        }
    }

    [Fact]
    public void ExportWritesTheScheduleAsSpreadsheetML()
    {
        string file = Path.Combine(TempFolder(), "loan.xls");
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");

            // Number cells hold a decimal point under a culture with a decimal comma as well.
            InCulture("de-DE", () => Answering(() => Click(form, "exportToExcelToolStripButton"), Choose(file)));

            // SpreadsheetML's namespace; element names without it would match nothing.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement table = XDocument.Load(file).Descendants(ss + "Table").Single();
            List<string[]> rows = table.Elements(ss + "Row")
                .Select(r => r.Descendants(ss + "Data").Select(d => d.Value).ToArray()).ToList();
            AmortizationModel model = Get<AmortizationModel>(form, "_model");
            // For 360 payments the table is expected to declare 375 rows.
            Assert.Equal((15 + model.Count).ToString(), (string)table.Attribute(ss + "ExpandedRowCount"));
            // Index 6 holds the payment label and its value with a decimal point, although the
            // export ran under de-DE.
            Assert.Equal(new[] { "Payment", "599.55" }, rows[6]);
            Assert.Equal(new[] { "Total Interest Paid", "115838.19" }, rows[9]);
            // The Row elements are 12 summary and header rows, then one row per payment, so the
            // schedule starts at index 12.
            Assert.Equal(12 + model.Count, rows.Count);
            for (int i = 0; i < model.Count; i++)
            {
                Assert.Equal((i + 1).ToString(), rows[12 + i][0]);
                // The third cell is that row's interest, rounded to cents.
                Assert.Equal(Math.Round(model[i].Interest, 2), double.Parse(rows[12 + i][2]));
            }

            // The folder does not exist, so the export cannot be written there.
            string missing = Path.Combine(Path.GetDirectoryName(file), "missing", "loan.xls");
            List<string> said = Answering(() => Click(form, "exportToExcelToolStripButton"), Choose(missing), Press("OK"));
            // said[0] is the file dialog and said[1] the message box, which names the path it
            // could not write.
            Assert.Contains(missing, said[1]);
        }
    }

    [Fact]
    public void OptionsAreKeptAndTheLastLoanReopensOnlyWhenAsked()
    {
        using (AmortizationForm form = Start())
        {
            Enter(form, "100000", "6", "360");
            // Sets the dialog's only number box to 20, which the next start reads back as
            // MaxRowHeight.
            Answering(() => Click(form, "optionsToolStripMenuItem1"),
                d => { All<NumericUpDown>(d).Single().Value = 20; Press("OK")(d); });
        }
        // fresh: false keeps the settings and state files, so this start reads what the last one
        // wrote.
        using (AmortizationForm form = Start(fresh: false))
        {
            Assert.Equal(20, AmortizationForm.Settings.MaxRowHeight);
            // The last loan reopened without being asked, so the payment is already shown.
            Assert.Equal("$599.55", Text(form, "paymentCalcLbl"));
            // Unchecking the dialog's only checkbox turns off reopening the last loan.
            Answering(() => Click(form, "optionsToolStripMenuItem1"),
                d => { All<CheckBox>(d).Single().Checked = false; Press("OK")(d); });
        }
        using (AmortizationForm form = Start(fresh: false))
        {
            // With DoSave off, the third start comes up empty even though the state file is still
            // there.
            Assert.False(AmortizationForm.Settings.DoSave);
            Assert.Equal("", Text(form, "principalTb"));
            Assert.Equal("--", Text(form, "paymentCalcLbl"));
        }
    }

    [Fact]
    public void ClickingALabelOrColumnTitleExplainsIt()
    {
        using (AmortizationForm form = Start())
        {
            // Explanations are written to this status bar item.
            ToolStripItem status = Get<ToolStripItem>(form, "explanationTsLbl");

            Raise(Get<Label>(form, "principalLbl"), "OnClick", EventArgs.Empty);
            Assert.Equal("The amount borrowed.", status.Text);

            // Column titles sit in the header panel, and the Date title is found by its text.
            Raise(All<Label>(Get<Panel>(form, "headerPanel")).Single(l => l.Text == "Date"), "OnClick", EventArgs.Empty);
            Assert.Equal("Payment due date.", status.Text);
        }
    }

    [Fact]
    public void ExitAsksToSaveAChangedFile()
    {
        string file = Path.Combine(TempFolder(), "loan.azc");
        using (AmortizationForm form = Start())
        {
            // Unlike the other tests, this one shows the window before typing the terms.
            form.Show();
            Enter(form, "100000", "6", "360");
            Answering(() => Click(form, "saveAsToolStripMenuItem1"), Choose(file));
            // Changing the principal after the save leaves unsaved changes, so Exit has something
            // to ask about.
            Submit(form, "principalTb", "90000");

            List<string> said = Answering(() => Click(form, "exitToolStripMenuItem1"), Press("Yes"));

            Assert.Equal("Save 'loan.azc'?", said.Single());
            // Yes saved the changed principal before the window closed.
            Assert.Equal(90000, Read(file).Principal);
        }
    }
}
