/*
 * Table layout panel that turns on optimized double buffering with user painting, so redraws do
 * not flicker.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Custom table panel with double buffering for smooth drawings
    /// </summary>
    public class DBTableLayoutPanel : TableLayoutPanel
    {
        public DBTableLayoutPanel() : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Adds the panel to the given container, so it is disposed along with that container.
        /// </summary>
        public DBTableLayoutPanel(IContainer container)
            : base()
        {
            container.Add(this);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
