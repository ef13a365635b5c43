/*
 * Builds a fixed 600 by 27 pixel row of a label and five inputs kept in public fields, for the
 * owning form to read and set; the password is masked and the protocol list offers only "http",
 * preselected.
 */
using System.Windows.Forms;

namespace ValvovanWindowsFormsControlLibrary
{
    /// <summary>
    /// One camera row of the settings dialog: whether it is used, its address, user name, password
    /// and protocol.
    /// </summary>
    public class ControlPanasonic : UserControl
    {
        public ControlPanasonic()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cameraLabel = new System.Windows.Forms.Label();
            this.cameraEnabled = new System.Windows.Forms.CheckBox();
            this.cameraIP = new System.Windows.Forms.TextBox();
            this.cameraUsername = new System.Windows.Forms.TextBox();
            this.cameraPassword = new System.Windows.Forms.TextBox();
            this.cameraProtocol = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cameraLabel.Location = new System.Drawing.Point(3, 3);
            this.cameraLabel.Name = "cameraLabel";
            this.cameraLabel.Size = new System.Drawing.Size(70, 21);
            this.cameraLabel.TabIndex = 0;
            this.cameraLabel.Text = "Camera";
            this.cameraLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cameraEnabled.Location = new System.Drawing.Point(80, 3);
            this.cameraEnabled.Name = "cameraEnabled";
            this.cameraEnabled.Size = new System.Drawing.Size(20, 21);
            this.cameraEnabled.TabIndex = 1;
            this.cameraIP.Location = new System.Drawing.Point(105, 3);
            this.cameraIP.Name = "cameraIP";
            this.cameraIP.Size = new System.Drawing.Size(150, 20);
            this.cameraIP.TabIndex = 2;
            this.cameraUsername.Location = new System.Drawing.Point(260, 3);
            this.cameraUsername.Name = "cameraUsername";
            this.cameraUsername.Size = new System.Drawing.Size(100, 20);
            this.cameraUsername.TabIndex = 3;
            this.cameraPassword.Location = new System.Drawing.Point(365, 3);
            this.cameraPassword.Name = "cameraPassword";
            this.cameraPassword.Size = new System.Drawing.Size(100, 20);
            this.cameraPassword.TabIndex = 4;
            this.cameraPassword.UseSystemPasswordChar = true;
            this.cameraProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraProtocol.Items.AddRange(new object[] {
            "http"});
            this.cameraProtocol.Location = new System.Drawing.Point(470, 3);
            this.cameraProtocol.Name = "cameraProtocol";
            this.cameraProtocol.SelectedIndex = 0;
            this.cameraProtocol.Size = new System.Drawing.Size(70, 21);
            this.cameraProtocol.TabIndex = 5;
            this.Controls.Add(this.cameraLabel);
            this.Controls.Add(this.cameraEnabled);
            this.Controls.Add(this.cameraIP);
            this.Controls.Add(this.cameraUsername);
            this.Controls.Add(this.cameraPassword);
            this.Controls.Add(this.cameraProtocol);
            this.Name = "ControlPanasonic";
            this.Size = new System.Drawing.Size(600, 27);
            this.ResumeLayout(false);
        }

        public Label cameraLabel;
        public CheckBox cameraEnabled;
        public TextBox cameraIP;
        public TextBox cameraUsername;
        public TextBox cameraPassword;
        public ComboBox cameraProtocol;
    }
}
