/*
 * Shows the dialog with the program name, its version and an OK button.
 */
using System.Windows.Forms;

namespace WinForm
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
