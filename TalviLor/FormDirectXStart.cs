/*
 * Fills the list with the joystick names that Joystick.GetJoysticks returns and, when remembering
 * was on, preselects the last saved name. Both buttons go through openJoystick, which does nothing
 * without a selection; otherwise it saves the remember flag and the chosen name to the user
 * settings, then constructs the Joystick, and the caller shows the control or settings window
 * modally over this one.
 */
using System;
using System.Windows.Forms;
using DirectX;
using QuareLin;

namespace TalviLor
{
    /// <summary>
    /// The start window: lists the attached game controllers and opens the control window or the
    /// settings dialog for the chosen one.
    /// </summary>
    public class FormDirectXStart : Form
    {
        public FormDirectXStart()
        {
            InitializeComponent();
        }

        private void FormDirectXStart_Load(object sender, EventArgs e)
        {
            listBoxJoysticks.Items.AddRange(Joystick.GetJoysticks());
            checkBoxRemember.Checked = Properties.FormDirectXStart.Default.remember;
            // The saved name is selected only when remembering was on; a saved name that is not
            // among the listed items leaves the list without a selection.
            if (checkBoxRemember.Checked)
                listBoxJoysticks.SelectedItem = Properties.FormDirectXStart.Default.joystick;
        }

        /// <summary>
        /// Saves the choice and opens the chosen joystick; null when none is chosen.
        /// </summary>
        private Joystick openJoystick()
        {
            if (listBoxJoysticks.SelectedItem == null)
                return null;

            // The flag is saved even when unchecked, so the next start skips preselection, though
            // the name is still stored.
            Properties.FormDirectXStart.Default.remember = checkBoxRemember.Checked;
            Properties.FormDirectXStart.Default.joystick = (string)listBoxJoysticks.SelectedItem;
            Properties.FormDirectXStart.Default.Save();
            return new Joystick((string)listBoxJoysticks.SelectedItem);
        }

        private void buttonControl_Click(object sender, EventArgs e)
        {
            Joystick joystick = openJoystick();
            // ShowDialog blocks this window until the child closes, and the using then disposes
            // the child form.
            if (joystick != null)
                using (Form form = new FormDirectXControll(joystick))
                    form.ShowDialog(this);
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            Joystick joystick = openJoystick();
            if (joystick != null)
                using (Form form = new FormDirectXSettings(joystick))
                    form.ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this.listBoxJoysticks = new System.Windows.Forms.ListBox();
            this.checkBoxRemember = new System.Windows.Forms.CheckBox();
            this.buttonControl = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.listBoxJoysticks.Location = new System.Drawing.Point(12, 12);
            this.listBoxJoysticks.Name = "listBoxJoysticks";
            this.listBoxJoysticks.Size = new System.Drawing.Size(260, 95);
            this.listBoxJoysticks.TabIndex = 0;
            this.checkBoxRemember.Location = new System.Drawing.Point(12, 113);
            this.checkBoxRemember.Name = "checkBoxRemember";
            this.checkBoxRemember.Size = new System.Drawing.Size(260, 24);
            this.checkBoxRemember.TabIndex = 1;
            this.checkBoxRemember.Text = "Remember";
            this.buttonControl.Location = new System.Drawing.Point(12, 143);
            this.buttonControl.Name = "buttonControl";
            this.buttonControl.Size = new System.Drawing.Size(125, 30);
            this.buttonControl.TabIndex = 2;
            this.buttonControl.Text = "Control";
            this.buttonControl.Click += new System.EventHandler(this.buttonControl_Click);
            this.buttonSettings.Location = new System.Drawing.Point(147, 143);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(125, 30);
            this.buttonSettings.TabIndex = 3;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 185);
            this.Controls.Add(this.listBoxJoysticks);
            this.Controls.Add(this.checkBoxRemember);
            this.Controls.Add(this.buttonControl);
            this.Controls.Add(this.buttonSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormDirectXStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JoystickController";
            this.Load += new System.EventHandler(this.FormDirectXStart_Load);
            this.ResumeLayout(false);
        }

        public ListBox listBoxJoysticks;
        public CheckBox checkBoxRemember;
        public Button buttonControl;
        public Button buttonSettings;
    }
}
