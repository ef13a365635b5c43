/*
 * Lays out one row in code. Its three controls are public, so the dialog can rename the label,
 * read or set the function, and recolour the DarkGray indicator.
 */
using System.Windows.Forms;

namespace ValvovanWindowsFormsControlLibrary
{
    /// <summary>
    /// One button or point-of-view row of the settings dialog: its name, its function, and an
    /// indicator the dialog lights while it is pressed.
    /// </summary>
    public class ControlJoystickButton : UserControl
    {
        public ControlJoystickButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ActiveButton = new System.Windows.Forms.Panel();
            this.labelButton = new System.Windows.Forms.Label();
            this.comboBoxButtonFunction = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.ActiveButton.BackColor = System.Drawing.Color.DarkGray;
            this.ActiveButton.Location = new System.Drawing.Point(3, 5);
            this.ActiveButton.Name = "ActiveButton";
            this.ActiveButton.Size = new System.Drawing.Size(16, 16);
            this.ActiveButton.TabIndex = 0;
            this.labelButton.Location = new System.Drawing.Point(25, 3);
            this.labelButton.Name = "labelButton";
            this.labelButton.Size = new System.Drawing.Size(80, 21);
            this.labelButton.TabIndex = 1;
            this.labelButton.Text = "Button";
            this.labelButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboBoxButtonFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonFunction.Items.AddRange(new object[] {
            "",
            "Autofocus off",
            "Autofocus on",
            "Autofocus (Hold)",
            "Camera 1",
            "Camera 2",
            "Camera 3",
            "Camera 4",
            "Camera 5",
            "Camera 6",
            "Camera 7",
            "Camera 8",
            "Camera 9",
            "Camera 10",
            "Camera 11",
            "Camera 12",
            "Camera Next",
            "Camera Previous",
            "Focus Position (Hold)",
            "Gain Down",
            "Gain Up",
            "Iris Position (Hold)",
            "Preset 1",
            "Preset 2",
            "Preset 3",
            "Preset 4",
            "Preset 5",
            "Preset 6",
            "Preset 7",
            "Preset 8",
            "Preset Save (Hold)",
            "Speed 0",
            "Speed 1",
            "Speed 2",
            "Speed 3",
            "Speed 4",
            "Speed 5",
            "Speed Down",
            "Speed Up",
            "Speed Max (Hold)"});
            this.comboBoxButtonFunction.Location = new System.Drawing.Point(110, 3);
            this.comboBoxButtonFunction.Name = "comboBoxButtonFunction";
            this.comboBoxButtonFunction.Size = new System.Drawing.Size(185, 21);
            this.comboBoxButtonFunction.TabIndex = 2;
            this.Controls.Add(this.ActiveButton);
            this.Controls.Add(this.labelButton);
            this.Controls.Add(this.comboBoxButtonFunction);
            this.Name = "ControlJoystickButton";
            this.Size = new System.Drawing.Size(300, 27);
            this.ResumeLayout(false);
        }

        public Panel ActiveButton;
        public Label labelButton;
        public ComboBox comboBoxButtonFunction;
    }
}
