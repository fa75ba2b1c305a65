/*
 * Main console window. The designer code fills it with one docked connection-check panel, and the
 * constructor then sets the window icon from the resources.
 */
using System.Windows.Forms;

namespace Sybenex.Forms
{
    public partial class SybenexConsole : Form
    {
        public SybenexConsole()
        {
            InitializeComponent();
            Icon = Properties.Resources.icon;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
