/*
 * Builds the page in code: a docked flow panel holding twelve ControlPanasonic rows, named
 * controlPanasonic1 to controlPanasonic12, with tab order following the index.
 */
using System.Windows.Forms;

namespace ValvovanWindowsFormsControlLibrary
{
    /// <summary>
    /// The camera page of the settings dialog: one ControlPanasonic row for each of the 12 cameras
    /// the control window holds.
    /// </summary>
    public class ControlCamera : UserControl
    {
        public ControlCamera()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanelCamera = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelCamera.SuspendLayout();
            this.SuspendLayout();
            for (int i = 0; i < 12; i++)
            {
                ControlPanasonic controlPanasonic = new ControlPanasonic();
                controlPanasonic.Name = "controlPanasonic" + (i + 1);
                controlPanasonic.TabIndex = i;
                this.flowLayoutPanelCamera.Controls.Add(controlPanasonic);
            }
            this.flowLayoutPanelCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelCamera.Name = "flowLayoutPanelCamera";
            this.flowLayoutPanelCamera.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelCamera.TabIndex = 0;
            this.Controls.Add(this.flowLayoutPanelCamera);
            this.Name = "ControlCamera";
            this.Size = new System.Drawing.Size(640, 480);
            this.flowLayoutPanelCamera.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FlowLayoutPanel flowLayoutPanelCamera;
    }
}
