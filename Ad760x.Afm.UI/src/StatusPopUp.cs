using System.Drawing;
using System.Windows.Forms;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// Small status window shown while a file is written. The caller sets Text, shows the window
    /// and disposes it when the work is done.
    /// </summary>
    public class StatusPopUp : Form
    {
        /// <summary>
        /// Creates the empty status window.
        /// </summary>
        public StatusPopUp()
        {
            ClientSize = new Size(300, 40);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
    }
}
