/*
 * Runs a settings dialog for one joystick: it shows live axis, button and point-of-view input,
 * lets the user set a function, deadzone, saturation and inversion per axis and a function per
 * button and pov, and edits the stored camera list. The constructor pushes the stored axis
 * settings into the Joystick before the controls are built. Load fills every row from the settings
 * strings, attaches the joystick's event handlers and starts it. The handlers recolor rows or move
 * progress bars through Invoke, Save reads the rows back and writes both settings strings, and
 * closing detaches the handlers and stops the joystick. Rows are matched to axes, buttons and povs
 * only by their order in each flow panel, so Load, the handlers and Save must agree on that order.
 */
using DirectX;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Panasonic;
using ValvovanWindowsFormsControlLibrary;
using ValvovanJoystickProperties;
using TalviLor;
using Properties = TalviLor.Properties;
using PelmeZa;

namespace QuareLin
{
    public partial class FormDirectXSettings : Form
    {
        /// <summary>
        /// Joystick supplied by the caller; this form attaches its handlers to it in Load, and
        /// FormClosed detaches them and stops it.
        /// </summary>
        private Joystick directx = null;
        /// <summary>
        /// Upper bound for the button indexes that onButton shows; Load replaces it with the number
        /// of button rows in the panel, twenty in the designer layout.
        /// </summary>
        private int buttons = 20;

        public FormDirectXSettings(Joystick directx)
        {
            this.directx = directx;
            // All joysticks are held in one serialized settings string; a name with no entry falls
            // back to the entry keyed Default, so that entry is assumed to exist.
            MultipleJoystickProperties properties = MultipleJoystickProperties.deSerialize(Properties.Settings.Default.Joysticks);
            JoystickProperties joystickProperty; 
            if (!properties.joysticks.TryGetValue(directx.JoystickName, out joystickProperty))
            {
                // Here the Default entry is only read, so it is used as is rather than wrapped in
                // a new JoystickProperties as Load and Save do.
                joystickProperty = properties.joysticks["Default"];
            }

            // Every axis gets the same 1 to 99 output range, and the stored deadzone and
            // saturation are scaled by 100; for example, a stored deadzone of 5 becomes 500 on the
            // axis.
            directx.axisX.min = 1;
            directx.axisX.max = 99;
            directx.axisX.deadZone = joystickProperty.AxisX.deadzone*100;
            directx.axisX.saturation = joystickProperty.AxisX.saturation * 100;
            directx.axisX.reverse = joystickProperty.AxisX.reverse;

            directx.axisY.min = 1;
            directx.axisY.max = 99;
            directx.axisY.deadZone = joystickProperty.AxisY.deadzone * 100;
            directx.axisY.saturation = joystickProperty.AxisY.saturation * 100;
            directx.axisY.reverse = joystickProperty.AxisY.reverse;

            directx.axisZ.min = 1;
            directx.axisZ.max = 99;
            directx.axisZ.deadZone = joystickProperty.AxisZ.deadzone * 100;
            directx.axisZ.saturation = joystickProperty.AxisZ.saturation * 100;
            directx.axisZ.reverse = joystickProperty.AxisZ.reverse;

            directx.axisRx.min = 1;
            directx.axisRx.max = 99;
            directx.axisRx.deadZone = joystickProperty.AxisRx.deadzone * 100;
            directx.axisRx.saturation = joystickProperty.AxisRx.saturation * 100;
            directx.axisRx.reverse = joystickProperty.AxisRx.reverse;

            directx.axisRy.min = 1;
            directx.axisRy.max = 99;
            directx.axisRy.deadZone = joystickProperty.AxisRy.deadzone * 100;
            directx.axisRy.saturation = joystickProperty.AxisRy.saturation * 100;
            directx.axisRy.reverse = joystickProperty.AxisRy.reverse;

            directx.axisRz.min = 1;
            directx.axisRz.max = 99;
            directx.axisRz.deadZone = joystickProperty.AxisRz.deadzone * 100;
            directx.axisRz.saturation = joystickProperty.AxisRz.saturation * 100;
            directx.axisRz.reverse = joystickProperty.AxisRz.reverse;

            directx.axisExtra.min = 1;
            directx.axisExtra.max = 99;
            directx.axisExtra.deadZone = joystickProperty.AxisExtra.deadzone * 100;
            directx.axisExtra.saturation = joystickProperty.AxisExtra.saturation * 100;
            directx.axisExtra.reverse = joystickProperty.AxisExtra.reverse;

            // Called once all seven axes are set and before InitializeComponent, so the joystick
            // carries the stored settings before any control exists.
            directx.setJoystickValues();

            InitializeComponent();


        }

        /// <summary>
        /// Reads the settings afresh rather than reusing the constructor's lookup, fills the axis,
        /// button, pov and camera rows, and only then attaches the handlers and starts the
        /// joystick.
        /// </summary>
        private void FormDirectXSettings_Load(object sender, EventArgs e)
        {
            MultipleJoystickProperties properties = MultipleJoystickProperties.deSerialize(Properties.Settings.Default.Joysticks);
            JoystickProperties joystickProperty;
            if (!properties.joysticks.TryGetValue(directx.JoystickName, out joystickProperty))
            {
                joystickProperty = new JoystickProperties(properties.joysticks["Default"]);
            }
            
            int i = 0;
            // OfType yields the ControlJoystickAxis rows in the order the designer added them, so
            // position 0 is controlJoystickAxis1 and is bound to X, up to position 6 for the extra
            // axis; buttonSave_Click and onAxis rely on the same order.
            foreach (ControlJoystickAxis joystick in flowLayoutPanelAxis.Controls.OfType<ControlJoystickAxis>())
            {
                JoystickProperty property;
                // i++ passes the old index, so the first row takes case 0; any row after the
                // seventh matches no case and keeps its designer state.
                switch (i++)
                {
                    case 0:
                        property = joystickProperty.AxisX;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        // NumericUpDown.Value throws ArgumentOutOfRangeException for a value
                        // outside the control's Minimum and Maximum, so the stored deadzone and
                        // saturation must fit those ranges.
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisX;
                        joystick.directx = directx;
                        break;
                    case 1:
                        property = joystickProperty.AxisY;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisY;
                        joystick.directx = directx;
                        break;
                    case 2:
                        property = joystickProperty.AxisZ;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisZ;
                        joystick.directx = directx;
                        break;
                    case 3:
                        property = joystickProperty.AxisRx;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisRx;
                        joystick.directx = directx;
                        break;
                    case 4:
                        property = joystickProperty.AxisRy;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisRy;
                        joystick.directx = directx;
                        break;
                    case 5:
                        property = joystickProperty.AxisRz;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisRz;
                        joystick.directx = directx;
                        break;
                    case 6:
                        property = joystickProperty.AxisExtra;
                        joystick.checkBoxInvert.Checked = property.reverse;
                        joystick.comboBoxFunction.Text = property.function;
                        joystick.numericUpDownDeadzone.Value = property.deadzone;
                        joystick.numericUpDownSaturation.Value = property.saturation;
                        joystick.joystickAxis = directx.axisExtra;
                        joystick.directx = directx;
                        break;
                }
            }

            {
                int j = 0;
                // The count of button rows becomes the bound checked in onButton, so a reported
                // index at or above it is ignored.
                buttons = flowLayoutPanelButtons.Controls.OfType<ControlJoystickButton>().Count();
                // The designer adds Button1, Button3, Button2, Button4 and so on, which puts the
                // panel order left then right across each line; index 1 is controlJoystickButton3
                // at the top right, so j follows reading order, not the field names.
                foreach (ControlJoystickButton joystick in flowLayoutPanelButtons.Controls.OfType<ControlJoystickButton>())
                {
                    // The label is written before the bound check. With 12 stored functions, rows
                    // 0 to 11 get a label and a function, row 12 gets only its label Button 12,
                    // and later rows keep their designer labels.
                    joystick.labelButton.Text = "Button " + j.ToString("D2");
                    if (j >= joystickProperty.buttons.Count())
                    {
                        break;
                    }
                    joystick.comboBoxButtonFunction.Text = joystickProperty.buttons[j];
                    j++;
                }

                // The pov labels are set by field, but the panel holds the rows in the order Up,
                // Down, Left, Right, which the pov loops and onPov depend on.
                controlJoystickPovUp.labelButton.Text = "Pov Up";
                controlJoystickPovDown.labelButton.Text = "Pov Down";
                controlJoystickPovRight.labelButton.Text = "Pov Right";
                controlJoystickPovLeft.labelButton.Text = "Pov Left";
                {
                    j = 0;
                    // Stored pov functions are applied by position in that Up, Down, Left, Right
                    // order; a shorter stored list leaves the remaining rows unchanged.
                    foreach (ControlJoystickButton joystick in flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>())
                    {
                        if (j >= joystickProperty.povs.Count())
                        {
                            break;
                        }
                        joystick.comboBoxButtonFunction.Text = joystickProperty.povs[j];
                        j++;
                    }

                    {
                        int cameraIndex = 0;
                        {
                            // The camera list has its own settings string, separate from the
                            // joystick settings, and is matched to the camera rows by index.
                            CameraProperty[] cameras = CameraProperty.deSerialize(Properties.Settings.Default.cameras);
                            foreach (ControlPanasonic control in controlCamera.flowLayoutPanelCamera.Controls.OfType<ControlPanasonic>())
                            {
                                // Any exception while reading an entry, such as an index past the
                                // end of a shorter stored array or a null entry, is caught, and
                                // the row gets fallback user name and password with the camera
                                // disabled; the protocol box keeps its current text then.
                                try
                                {
                                    control.cameraEnabled.Checked = cameras[cameraIndex].enabled;
                                    control.cameraIP.Text = cameras[cameraIndex].host;
                                    control.cameraUsername.Text = cameras[cameraIndex].username;
                                    control.cameraPassword.Text = cameras[cameraIndex].password;
                                    control.cameraProtocol.Text = cameras[cameraIndex].protocol;
                                }
                                catch
                                {
                                    control.cameraEnabled.Checked = false;
                                    control.cameraIP.Text = "";
                                    control.cameraUsername.Text = "admin";
                                    control.cameraPassword.Text = "12345";
                                }
                                // Camera labels count from 1, while cameraIndex counts from 0.
                                control.cameraLabel.Text = "Camera " + (cameraIndex + 1).ToString("D1");
                                cameraIndex++;
                            }

                            // The handlers are attached before start, so events raised once the
                            // joystick runs reach this form; FormClosed removes each one.
                            directx.onButton += onButton;
                            directx.onPov += onPov;
                            directx.onAxisX += onAxisX;
                            directx.onAxisY += onAxisY;
                            directx.onAxisZ += onAxisZ;
                            directx.onAxisRx += onAxisRx;
                            directx.onAxisRy += onAxisRy;
                            directx.onAxisRz += onAxisRz;
                            directx.onAxisExtra += onAxisExtra;
                            directx.start();
                        }
                    }
                }
            }
        }

        private void FormDirectXSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching every handler keeps the caller's Joystick from calling into this form once
            // it has closed; stop then halts the joystick.
            directx.onButton -= onButton;
            directx.onPov -= onPov;
            directx.onAxisX -= onAxisX;
            directx.onAxisY -= onAxisY;
            directx.onAxisZ -= onAxisZ;
            directx.onAxisRx -= onAxisRx;
            directx.onAxisRy -= onAxisRy;
            directx.onAxisRz -= onAxisRz;
            directx.onAxisExtra -= onAxisExtra;
            directx.stop();
        }

        /// <summary>
        /// Colors a button row LimeGreen while it is pressed and DarkGray once it is released;
        /// button is the zero-based position in the panel order that Load labelled.
        /// </summary>
        private void onButton(int button, bool pressed)
        {
            if (button < buttons)
            {
                if (pressed)
                {
                                ControlJoystickButton joystickButton = flowLayoutPanelButtons.Controls.OfType<ControlJoystickButton>().ElementAt(button);
                                // Invoke runs the color change on the thread that created the
                                // control and waits for it, so this works whichever thread raises
                                // the joystick event.
                                joystickButton.Invoke(new MethodInvoker(delegate
                                {
                                    joystickButton.ActiveButton.BackColor = Color.LimeGreen;
                                }));
                }
                else
                {
                                ControlJoystickButton joystickButton = flowLayoutPanelButtons.Controls.OfType<ControlJoystickButton>().ElementAt(button);
                                joystickButton.Invoke(new MethodInvoker(delegate
                                {
                                    joystickButton.ActiveButton.BackColor = Color.DarkGray;
                                }));
                            }
                        }
        }

        /// <summary>
        /// Only point of view 0 is shown: every pov row is first reset to DarkGray, then at most
        /// one row is lit.
        /// </summary>
        private void onPov(int pov, int status)
        {
            if (pov == 0)
            {
                foreach (ControlJoystickButton joystickButton in flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>())
                {
                    joystickButton.Invoke(new MethodInvoker(delegate
                    {
                        joystickButton.ActiveButton.BackColor = Color.DarkGray;
                    }));
                }

                ControlJoystickButton povButton = null;
                // The status picks a row by panel position: 0 lights Up at index 0, 9000 Right at
                // index 3, 18000 Down at index 1, and 27000 Left at index 2. Any other value, such
                // as 4500, matches no case and leaves all four rows gray.
                switch (status)
                {
                    case 0: povButton = flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>().ElementAt(0);
                            break;
                    case 9000: povButton = flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>().ElementAt(3);
                               break;
                    case 18000: povButton = flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>().ElementAt(1);
                                break;
                    case 27000: povButton = flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>().ElementAt(2);
                                break;
                }

                if (povButton != null)
                {
                    povButton.Invoke(new MethodInvoker(delegate
                    {
                        povButton.ActiveButton.BackColor = Color.LimeGreen;
                    }));
                }
            }
        }

        /// <summary>
        /// Shared by the seven axis handlers; axis is the row position fixed in Load, from 0 for X
        /// to 6 for the extra axis.
        /// </summary>
        private void onAxis(int axis, int status)
        {
            ControlJoystickAxis joystickAxis = flowLayoutPanelAxis.Controls.OfType<ControlJoystickAxis>().ElementAt(axis);
            joystickAxis.Invoke(new MethodInvoker(delegate
            {
                // ProgressBar.Value throws for a value outside the bar's Minimum and Maximum, so
                // status must stay in that range; the constructor gave every axis a 1 to 99
                // output. D2 pads single digits, so 7 shows as 07.
                joystickAxis.progressBarAxis.Value = status;
                joystickAxis.labelPositionAxis.Text = status.ToString("D2");
            }));
        }

        private void onAxisX(int status)
        {
            onAxis(0, status);
        }

        private void onAxisY(int status)
        {
            onAxis(1, status);
        }

        private void onAxisZ(int status)
        {
            onAxis(2, status);
        }

        private void onAxisRx(int status)
        {
            onAxis(3, status);
        }

        private void onAxisRy(int status)
        {
            onAxis(4, status);
        }

        private void onAxisRz(int status)
        {
            onAxis(5, status);
        }

        /// <summary>
        /// Moves row 6, the last axis row, using status alone.
        /// </summary>
        private void onAxisExtra(int slider, int status)
        {
            onAxis(6, status);
        }

        /// <summary>
        /// Reads every row back in the same positional order Load used and writes both settings
        /// strings; Close then raises FormClosed, which detaches the handlers and stops the
        /// joystick.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            MultipleJoystickProperties properties = MultipleJoystickProperties.deSerialize(Properties.Settings.Default.Joysticks);
            JoystickProperties joystickProperty;
            if (!properties.joysticks.TryGetValue(directx.JoystickName, out joystickProperty))
            {
                joystickProperty = new JoystickProperties(properties.joysticks["Default"]);
            }

            
            int i = 0;
            foreach (ControlJoystickAxis joystick in flowLayoutPanelAxis.Controls.OfType<ControlJoystickAxis>())
            {
                // Each axis gets a fresh JoystickProperty built from its row, and the casts drop
                // any fractional part of the NumericUpDown value, so 12.7 is saved as 12.
                JoystickProperty property = new JoystickProperty();

                property.reverse = joystick.checkBoxInvert.Checked;
                property.function = joystick.comboBoxFunction.Text;
                property.deadzone = (int)joystick.numericUpDownDeadzone.Value;
                property.saturation = (int)joystick.numericUpDownSaturation.Value;
                switch (i++)
                {
                    case 0:
                        joystickProperty.AxisX = property;
                        break;
                    case 1:
                        joystickProperty.AxisY = property;
                        break;
                    case 2:
                        joystickProperty.AxisZ = property;
                        break;
                    case 3:
                        joystickProperty.AxisRx = property;
                        break;
                    case 4:
                        joystickProperty.AxisRy = property;
                        break;
                    case 5:
                        joystickProperty.AxisRz = property;
                        break;
                    case 6:
                        joystickProperty.AxisExtra = property;
                        break;
                }
            }

            {
                int j = 0;
                foreach (ControlJoystickButton joystick in flowLayoutPanelButtons.Controls.OfType<ControlJoystickButton>())
                {
                    // Functions are written only into slots the stored list already has: with 12
                    // slots and 20 rows, rows 12 to 19 are read but not saved, and the list never
                    // grows.
                    if (j < joystickProperty.buttons.Count())
                    {
                        joystickProperty.buttons[j] = joystick.comboBoxButtonFunction.Text;
                    }
                    j++;
                }

                {
                    j = 0;
                    foreach (ControlJoystickButton joystick in flowLayoutPanelPovs.Controls.OfType<ControlJoystickButton>())
                    {
                        // The pov rows follow the same rule, in Up, Down, Left, Right order.
                        if (j < joystickProperty.povs.Count())
                        {
                            joystickProperty.povs[j] = joystick.comboBoxButtonFunction.Text;
                        }
                        j++;
                    }

                    {
                        int cameraIndex = 0;
                        {
                            // The new array has one slot per camera row, so the saved list takes
                            // the row count, whatever length the stored list had.
                            CameraProperty[] cameras = new CameraProperty[controlCamera.flowLayoutPanelCamera.Controls.OfType<ControlPanasonic>().Count()];
                            // Each row keeps the mixer input stored for it; the dialog has no field for it.
                            CameraProperty[] stored = CameraProperty.deSerialize(Properties.Settings.Default.cameras);
                            foreach (ControlPanasonic control in controlCamera.flowLayoutPanelCamera.Controls.OfType<ControlPanasonic>())
                            {
                                cameras[cameraIndex] = new CameraProperty();
                                cameras[cameraIndex].enabled = control.cameraEnabled.Checked;
                                cameras[cameraIndex].username = control.cameraUsername.Text;
                                cameras[cameraIndex].password = control.cameraPassword.Text;
                                cameras[cameraIndex].protocol = control.cameraProtocol.Text;
                                // ElementAtOrDefault gives null past the end of the stored array,
                                // and ?. then yields a null input for that row instead of
                                // throwing.
                                cameras[cameraIndex].input = stored.ElementAtOrDefault(cameraIndex)?.input;
                                // Uri.CheckHostName returns Unknown for an empty or malformed
                                // name. Such a row is saved disabled with no host set, so a
                                // checked camera with a blank address loads unchecked next time.
                                if (Uri.CheckHostName(control.cameraIP.Text) != UriHostNameType.Unknown)
                                {
                                    cameras[cameraIndex].host = control.cameraIP.Text;
                                }
                                else
                                {
                                    cameras[cameraIndex].enabled = false;
                                }

                                cameraIndex++;
                            }

                            Properties.Settings.Default.cameras = CameraProperty.serialize(cameras);

                            // The indexer adds an entry the first time a joystick is saved and
                            // replaces its entry after that.
                            properties.joysticks[directx.JoystickName] = joystickProperty;
                            Properties.Settings.Default.Joysticks = MultipleJoystickProperties.serialize(properties);
                            // Save writes both changed strings to storage; before this call they
                            // exist only in memory.
                            Properties.Settings.Default.Save();
                            Close();
                        }
                    }
                }
            }
        }
    }
}
