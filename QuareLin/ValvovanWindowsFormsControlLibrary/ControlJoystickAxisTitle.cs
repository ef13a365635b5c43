/*
 * Places five fixed-size labels whose x positions and widths copy the columns of
 * ControlJoystickAxis, so moving a column there means changing the matching addTitle call.
 */
using System.Windows.Forms;

namespace ValvovanWindowsFormsControlLibrary
{
    /// <summary>
    /// The column titles over the ControlJoystickAxis rows.
    /// </summary>
    public class ControlJoystickAxisTitle : UserControl
    {
        public ControlJoystickAxisTitle()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            addTitle("Function", 3, 200);
            addTitle("Invert", 210, 65);
            addTitle("Dead zone %", 280, 65);
            addTitle("Saturation %", 350, 65);
            addTitle("Position", 420, 160);
            this.Name = "ControlJoystickAxisTitle";
            this.Size = new System.Drawing.Size(625, 13);
            this.ResumeLayout(false);
        }

        private void addTitle(string text, int x, int width)
        {
            Label label = new Label();
            // Turning AutoSize off keeps each label at its column width.
            label.AutoSize = false;
            label.Location = new System.Drawing.Point(x, 0);
            label.Size = new System.Drawing.Size(width, 13);
            label.Text = text;
            this.Controls.Add(label);
        }
    }
}
