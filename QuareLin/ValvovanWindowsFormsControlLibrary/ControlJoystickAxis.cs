/*
 * Lays out one row in code. The invert, dead zone and saturation controls all call
 * onSettingChanged, which copies their values into the DirectX axis and applies them to the
 * device.
 */
using System;
using System.Windows.Forms;

namespace ValvovanWindowsFormsControlLibrary
{
    /// <summary>
    /// One axis row of the settings dialog: its function, direction, dead zone and saturation in
    /// percent, and a live bar of its position (1..99).
    /// </summary>
    public class ControlJoystickAxis : UserControl
    {
        /// <summary>
        /// Handed in by the dialog once the row is filled; from then on a change of invert, dead
        /// zone or saturation goes straight to the axis, so the live bar shows it before saving.
        /// </summary>
        public DirectX.axis joystickAxis;
        public DirectX.Joystick directx;

        public ControlJoystickAxis()
        {
            InitializeComponent();
        }

        private void onSettingChanged(object sender, EventArgs e)
        {
            // Changes made while the dialog fills the row, before both references are handed in,
            // stop here.
            if (joystickAxis == null || directx == null)
                return;

            joystickAxis.reverse = checkBoxInvert.Checked;
            // Converts percent to DirectInput's 0 … 10000 units: 5 % becomes 500, and 100 %
            // becomes 10000.
            joystickAxis.deadZone = (int)numericUpDownDeadzone.Value * 100;
            joystickAxis.saturation = (int)numericUpDownSaturation.Value * 100;
            // Reapplies every axis, not only this one, because setJoystickValues has no per-axis
            // form.
            directx.setJoystickValues();
        }

        private void InitializeComponent()
        {
            this.comboBoxFunction = new System.Windows.Forms.ComboBox();
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.numericUpDownDeadzone = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSaturation = new System.Windows.Forms.NumericUpDown();
            this.progressBarAxis = new System.Windows.Forms.ProgressBar();
            this.labelPositionAxis = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeadzone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSaturation)).BeginInit();
            this.SuspendLayout();
            this.comboBoxFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFunction.Items.AddRange(new object[] {
            "",
            "Pan",
            "Tilt",
            "Zoom",
            "Focus Position (require button)",
            "Iris Position (require button)"});
            this.comboBoxFunction.Location = new System.Drawing.Point(3, 3);
            this.comboBoxFunction.Name = "comboBoxFunction";
            this.comboBoxFunction.Size = new System.Drawing.Size(200, 21);
            this.comboBoxFunction.TabIndex = 0;
            this.checkBoxInvert.Location = new System.Drawing.Point(210, 3);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.Size = new System.Drawing.Size(65, 21);
            this.checkBoxInvert.TabIndex = 1;
            this.checkBoxInvert.CheckedChanged += new System.EventHandler(this.onSettingChanged);
            this.numericUpDownDeadzone.Location = new System.Drawing.Point(280, 3);
            this.numericUpDownDeadzone.Name = "numericUpDownDeadzone";
            this.numericUpDownDeadzone.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDeadzone.TabIndex = 2;
            this.numericUpDownDeadzone.ValueChanged += new System.EventHandler(this.onSettingChanged);
            this.numericUpDownSaturation.Location = new System.Drawing.Point(350, 3);
            this.numericUpDownSaturation.Name = "numericUpDownSaturation";
            this.numericUpDownSaturation.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSaturation.TabIndex = 3;
            this.numericUpDownSaturation.Value = new decimal(100);
            this.numericUpDownSaturation.ValueChanged += new System.EventHandler(this.onSettingChanged);
            this.progressBarAxis.Location = new System.Drawing.Point(420, 3);
            this.progressBarAxis.Minimum = 1;
            this.progressBarAxis.Maximum = 99;
            this.progressBarAxis.Value = 50;
            this.progressBarAxis.Name = "progressBarAxis";
            this.progressBarAxis.Size = new System.Drawing.Size(160, 21);
            this.progressBarAxis.TabIndex = 4;
            this.labelPositionAxis.Location = new System.Drawing.Point(590, 3);
            this.labelPositionAxis.Name = "labelPositionAxis";
            this.labelPositionAxis.Size = new System.Drawing.Size(30, 21);
            this.labelPositionAxis.TabIndex = 5;
            this.labelPositionAxis.Text = "50";
            this.labelPositionAxis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.Add(this.comboBoxFunction);
            this.Controls.Add(this.checkBoxInvert);
            this.Controls.Add(this.numericUpDownDeadzone);
            this.Controls.Add(this.numericUpDownSaturation);
            this.Controls.Add(this.progressBarAxis);
            this.Controls.Add(this.labelPositionAxis);
            this.Name = "ControlJoystickAxis";
            this.Size = new System.Drawing.Size(625, 27);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeadzone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSaturation)).EndInit();
            this.ResumeLayout(false);
        }

        public ComboBox comboBoxFunction;
        public CheckBox checkBoxInvert;
        public NumericUpDown numericUpDownDeadzone;
        public NumericUpDown numericUpDownSaturation;
        public ProgressBar progressBarAxis;
        public Label labelPositionAxis;
    }
}
