/*
 * A topmost dialog, without a control box or taskbar entry, that shows a centred wait message
 * while network adapters reconnect; the constructor lays it out and sets the embedded icon.
 */
using System.Windows.Forms;

namespace Sybenex.Forms
{
    /// <summary>
    /// Окно ожидания на время переподключения сетевых адаптеров
    /// </summary>
    public partial class HiForm : Form
    {
        public HiForm()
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
