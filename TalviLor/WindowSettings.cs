using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowSettings
{
    /// <summary>
    /// A window's place, size and state, kept as a user setting (XmlSerializer stores the public
    /// fields).
    /// </summary>
    [Serializable()]
    public class WindowSettings
    {
        public Point location;
        public Size size;
        public FormWindowState state = FormWindowState.Normal;

        /// <summary>
        /// A maximised or minimised window keeps the bounds it had before; a minimised one comes
        /// back as a normal window.
        /// </summary>
        public void Record(Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            location = bounds.Location;
            size = bounds.Size;
            state = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
        }

        public void Restore(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = location;
            form.Size = size;
            form.WindowState = state;
        }
    }
}
