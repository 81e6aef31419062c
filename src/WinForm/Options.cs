/*
 * Options dialog that loads values from the shared AmortizationForm.Settings when shown and writes
 * them back on OK; Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace WinForm
{
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
        }

        private void Options_Shown(object sender, EventArgs e)
        {
            // The NumericUpDown accepts 0 to 50, so a larger saved value throws here.
            maxRowsNud.Value = AmortizationForm.Settings.MaxRowHeight;
            saveStateCb.Checked = AmortizationForm.Settings.DoSave;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            AmortizationForm.Settings.MaxRowHeight = Convert.ToInt32(maxRowsNud.Value);
            AmortizationForm.Settings.DoSave = saveStateCb.Checked;
            Close();
        }
    }
}
