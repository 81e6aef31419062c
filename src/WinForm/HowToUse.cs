/*
 * Shows the read-only help text in a fixed dialog that OK closes.
 */
using System.Windows.Forms;

namespace WinForm
{
    public partial class HowToUse : Form
    {
        public HowToUse()
        {
            InitializeComponent();
        }
    }
}
