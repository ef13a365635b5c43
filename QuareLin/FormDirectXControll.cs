/*
 * Turns joystick input into commands for one selected HE50 out of up to twelve, and can make an
 * Atem switcher follow that selection. The constructor loads camera and joystick settings, binds
 * each configured axis to a pan, tilt, zoom, focus or iris handler and hooks the button, POV and
 * extra-axis events. Load then creates a handler per enabled camera, waits for the Atem if it is
 * enabled, restores the saved camera and speed, and only then starts the joystick. Buttons and POV
 * directions are turned into function names and run through onFunction, which switches cameras,
 * recalls or saves presets, changes speed or sets hold flags. On close the speed, camera and
 * window position are saved and every handler is stopped in parallel.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

using Panasonic;
using PelmeZa;
using ValvovanJoystickProperties;
using Obnovex;
using WindowSettings;

using BMDSwitcherAPI;

using TalviLor.Properties;
using DirectX;

namespace QuareLin
{
    public class FormDirectXControll : Form
    {
        CameraProperty[] cameraProperties;
        JoystickProperties joystickProperties;

        Joystick directx;

        Thread demoServerThread = null;
        bool presetSave = false;

        /// <summary>
        /// One slot per entry of the camera settings, in the same order, so a slot index is also
        /// the camera number; disabled cameras leave their slot null, and onCamera skips those
        /// slots.
        /// </summary>
        HE50[] cameraHandlers = new HE50[12];
        /// <summary>
        /// The handler that axis and button events act on; it is null until onCamera first finds a
        /// non-null slot.
        /// </summary>
        HE50 camera;
        int cameraNumber;

        /// <summary>
        /// Set while the matching Hold button is down; onIrisPosition and onFocusPosition drop axis
        /// values unless their flag is set.
        /// </summary>
        bool irisPosition = false;
        bool focusPosition = false;

        Atem atem;

        /// <summary>
        /// Index into ptzSettings, kept in 0..5 by onSpeed and saved on close.
        /// </summary>
        int ptzSpeed;
        /// <summary>
        /// Six min/max pairs for pan, tilt and zoom, one per speed step, each centred on 50. Speed
        /// 0 gives 50/50, the same value onCamera writes to stop PTZ, and speed 5 gives the widest
        /// range, 1/99.
        /// </summary>
        joystickSettings[] ptzSettings = new joystickSettings[6];

        DirectX.axis panSettings = new DirectX.axis();
        DirectX.axis tiltSettings = new DirectX.axis();
        DirectX.axis zoomSettings = new DirectX.axis();

        /// <summary>
        /// Index into joystickProperties.povs of the direction last pressed, or -1 when none is
        /// held, so the next release can be sent to the right function.
        /// </summary>
        int PreviousPov = -1;

        /// <summary>
        /// Starts as an empty delegate so onAxisExtra can invoke it even when AxisExtra is bound to
        /// no known function.
        /// </summary>
        Joystick.JoystickAxisDelegate onAxisExtraRedirecter = delegate { };
        static Joystick.JoystickAxisDelegate axisDelegate;

        public FormDirectXControll(Joystick directx)
        {
            this.directx = directx;

            cameraProperties = CameraProperty.deSerialize(Settings.Default.cameras);
            MultipleJoystickProperties multipleJoystickProperties = MultipleJoystickProperties.deSerialize(Settings.Default.Joysticks);

            // A joystick with no entry of its own under its name falls back to the entry stored as
            // "Default".
            if (!multipleJoystickProperties.joysticks.TryGetValue(directx.JoystickName, out joystickProperties))
                joystickProperties = multipleJoystickProperties.joysticks[@"Default"];

            joystickProperties = new JoystickProperties(joystickProperties);

            #region Yass Mini
            ptzSettings[0] = new joystickSettings(50, 50);
            ptzSettings[1] = new joystickSettings(41, 59);
            ptzSettings[2] = new joystickSettings(35, 65);
            ptzSettings[3] = new joystickSettings(24, 76);
            ptzSettings[4] = new joystickSettings(11, 89);
            ptzSettings[5] = new joystickSettings(1, 99);
            #endregion

            // Each axis gets its handler and limits from its configured function; an axis whose
            // function matches no case is left unbound.
            bindAxis(ref directx.onAxisX, directx.axisX, joystickProperties.AxisX);
            bindAxis(ref directx.onAxisY, directx.axisY, joystickProperties.AxisY);
            bindAxis(ref directx.onAxisZ, directx.axisZ, joystickProperties.AxisZ);
            bindAxis(ref directx.onAxisRx, directx.axisRx, joystickProperties.AxisRx);
            bindAxis(ref directx.onAxisRy, directx.axisRy, joystickProperties.AxisRy);
            bindAxis(ref directx.onAxisRz, directx.axisRz, joystickProperties.AxisRz);

            // The extra axis is bound to this form's own delegate rather than one on the joystick,
            // and onAxisExtra forwards to it.
            bindAxis(ref onAxisExtraRedirecter, directx.axisExtra, joystickProperties.AxisExtra);

            directx.onButton += new Joystick.JoystickButtonsDelegate(onButton);
            directx.onPov += new Joystick.JoystickPovDelegate(onPov);
            directx.onAxisExtra += new Joystick.JoystickAxisExtraDelegate(onAxisExtra);

            // Pushes the limits just set by bindAxis to the joystick before any input is read.
            directx.setJoystickValues();

            InitializeComponent();
        }

        private static void log(String function, String message)
        {
        }

        /// <summary>
        /// Copies reverse, deadzone and saturation from the setting onto the axis (the last two
        /// scaled by 100), then chooses limits and a handler by function name. Pan, tilt and zoom
        /// keep the axis in panSettings, tiltSettings or zoomSettings so speed changes can rewrite
        /// its limits later; focus and iris keep fixed limits.
        /// </summary>
        private void bindAxis(ref Joystick.JoystickAxisDelegate onAxis, DirectX.axis axis, JoystickProperty property)
        {
            axis.reverse = property.reverse;
            axis.deadZone = property.deadzone * 100;
            axis.saturation = property.saturation * 100;

            // The ranges 1–99 for PTZ and 1365–4095 for focus and iris are the values the handlers
            // receive; onSpeed later narrows the PTZ range.
            switch (property.function)
            {
                case "Pan":
                    axis.min = 1;
                    axis.max = 99;

                    // If two axes share a function, the later one overwrites this field and only
                    // it follows speed changes, though both stay bound.
                    panSettings = axis;
                    onAxis += onPan;
                    break;
                case "Tilt":
                    axis.min = 1;
                    axis.max = 99;

                    tiltSettings = axis;
                    onAxis += onTilt;
                    break;
                case "Zoom":
                    axis.min = 1;
                    axis.max = 99;

                    zoomSettings = axis;
                    onAxis += onZoom;
                    break;
                case "Focus Position (require button)":
                    axis.min = 1365;
                    axis.max = 4095;

                    onAxis += onFocusPosition;
                    break;
                case "Iris Position (require button)":
                    axis.min = 1365;
                    axis.max = 4095;

                    onAxis += onIrisPosition;
                    break;
            }
        }

        private void FormDirectXControll_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // This runs after FormClosing, so the window position has already been saved when this
            // starts.
            if (demoServerThread != null)
            {
                demoServerThread.Abort();
                demoServerThread = null;
            }

            Settings.Default.ptzSpeed = ptzSpeed;
            Settings.Default.cameraNumber = cameraNumber;
            Settings.Default.Save();

            // The joystick is stopped before the cameras so no further axis or button events reach
            // a handler that is shutting down.
            directx.stop();

            atem = null;
            
            // Every non-null handler is stopped on its own thread, and all threads are then
            // joined, so closing waits for the slowest stop but not for their sum; null slots
            // leave a null thread that the join loop skips.
            Thread[] threads = new Thread[cameraHandlers.Count()];

            for (int i = 0; i < cameraHandlers.Count(); i++)
            {
                if (cameraHandlers[i] != null)
                {
                    threads[i] = new Thread(cameraHandlers[i].stop);
                    threads[i].Name = "cameraHandlers["+i+"].stop";
                    threads[i].Start();
                }
            }

            for (int i = 0; i < cameraHandlers.Count(); i++)
            {
                if (threads[i] != null)
                {
                    threads[i].Join();
                }
            }
        }

        private void FormDirectXControll_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // The first close creates the settings object, so Load's Restore is skipped only on
            // the very first run.
            if (Settings.Default.windowPosition == null)
                Settings.Default.windowPosition = new WindowSettings.WindowSettings();

            Settings.Default.windowPosition.Record(this);
            Settings.Default.Save();
        }

        private void FormDirectXControll_Load(Object sender, EventArgs e)
        {
            if (Settings.Default.windowPosition != null)
                Settings.Default.windowPosition.Restore(this);

            HE50.debug = true;
            HE50.expandedDebug = true;

            HE50.cameraUpdates = false;

            // cameraIndex advances for disabled cameras too, keeping slot numbers aligned with the
            // camera settings.
            int cameraIndex = 0;
            foreach (CameraProperty cp in cameraProperties)
            {
                if (cp.enabled)
                {
                    cameraHandlers[cameraIndex] = new HE50(cp.host, cp.username, cp.password, false);
                    cameraHandlers[cameraIndex].onLog = log;
                }
                else
                    cameraHandlers[cameraIndex] = null;

                cameraIndex++;
            }

            // The connection is awaited before onCamera runs, so the restored camera can also
            // switch the mixer at startup.
            if (Settings.Default.atemEnabled)
            {
                atem = new Atem(Settings.Default.atemHost);
                atem.waitForConnection.WaitOne();
            }

            // onCamera wraps an out-of-range saved number and moves to an enabled slot if the
            // saved one is null.
            onCamera(Settings.Default.cameraNumber);

            // onSpeed clamps a stored speed into 0..5 before it is used as an index.
            onSpeed(Settings.Default.ptzSpeed);

            // Started last, so axis values only arrive once a camera and the speed limits are set.
            directx.start();
        }

        /// <summary>
        /// The extra axis index is ignored; every extra-axis value goes to whatever bindAxis
        /// attached for AxisExtra.
        /// </summary>
        private void onAxisExtra(int axis, int status)
        {
            onAxisExtraRedirecter(status);
        }

        private void onButton(int button, bool pressed)
        {
            // Buttons beyond the configured list are ignored instead of indexing past it.
            if (button < joystickProperties.buttons.Count()) 
                onFunction(joystickProperties.buttons[button], pressed);
        }

        private void onPanasonicConnect()
        {
            labelCamera.BackColor = Color.DimGray;
        }

        private void onPanasonicDisconnect()
        {
            labelCamera.BackColor = Color.Maroon;
        }
        
        /// <summary>
        /// Wraps out-of-range numbers first (12 becomes 0, -1 becomes 11). An enabled slot becomes
        /// the current camera; a null slot starts a search for the nearest enabled slot in the
        /// direction of travel, which calls back in with that slot.
        /// </summary>
        private void onCamera(int newCamera)
        {
            if (newCamera >= cameraHandlers.Count())
                newCamera = 0;
            else if (newCamera < 0)
                newCamera = cameraHandlers.Count() - 1;

            if (cameraHandlers[newCamera] != null)
            {
                // Handlers on the old camera are removed so its connect and disconnect events no
                // longer recolour the label.
                if (camera != null)
                {
                    // stop PTZ before changing from one camera to another.

                    if (Settings.Default.stopPTZatCameraChange)
                    {
                        camera.Pan = 50;
                        camera.Tilt = 50;
                        camera.Zoom = 50;
                    }

                    camera.onConnect -= onPanasonicConnect;
                    camera.onDisconnect -= onPanasonicDisconnect;
                }

                camera = cameraHandlers[newCamera];
                cameraNumber = newCamera;

                camera.onConnect += onPanasonicConnect;
                camera.onDisconnect += onPanasonicDisconnect;

                // The label colour is set at once from the current state, because the events only
                // report later changes.
                if (camera.connected)
                    onPanasonicConnect();
                else
                    onPanasonicDisconnect();

                // Invoke runs the update on the label's UI thread, as this may be reached from
                // joystick events; D1 means at least one digit, so slot 9 shows "10".
                labelCamera.Invoke(new Action(() =>
                {
                    labelCamera.Text = (cameraNumber + 1).ToString(@"D1");
                }));

                // The mixer is only switched when it is connected and the camera has an input
                // configured. The input's value is the switcher's source id.
                if (atem != null && atem.connected && cameraProperties[cameraNumber] != null && cameraProperties[cameraNumber].input != null)
                {
                    // "Preview" sets the preview source on every mix effect block; any other value
                    // is matched against one-based aux names, so AuxiliaryNumber 0 matches "Aux
                    // 1". A value that matches nothing changes no output.
                    if (Settings.Default.atemOutput == @"Preview")
                        foreach (MixEffectBlock mb in atem.MixEffectBlocks)
                            mb.setPreview((long)cameraProperties[cameraNumber].input.Value);
                    else
                        foreach (Auxiliary a in atem.Auxiliaries)
                            if (@"Aux " + (a.AuxiliaryNumber + 1).ToString() == Settings.Default.atemOutput)
                                a.Aux.SetInputSource((long)cameraProperties[cameraNumber].input.Value);
                }
            }
            else // Find Next
            {
                // Direction is inferred by comparing against the current camera. The 11-versus-0
                // exceptions make a wrap from 0 down to 11 count as a backward step, and a wrap
                // from 11 up to 0 as a forward one.
                if ((newCamera > cameraNumber && !(newCamera == 11 && cameraNumber == 0)) || (newCamera == 0 && cameraNumber == 11))
                {
                    // Forward search from newCamera to 11, then wrapping from 0. From camera 11,
                    // Next wraps to 0; if slots 0 and 1 are null and 2 is enabled, this loop finds
                    // 2. When every slot is null both loops end without a change.
                    for (int next = newCamera; next < 12; next++)
                    {
                        if (cameraHandlers[next] != null)
                        {
                            onCamera(next);
                            return;
                        }
                    }

                    for (int next = 0; next < newCamera; next++)
                    {
                        if (cameraHandlers[next] != null)
                        {
                            onCamera(next);
                            return;
                        }
                    }
                }
                else
                {
                    // Backward search from newCamera down to 0, then wrapping from 11. From camera
                    // 0, Previous wraps to 11; if 11 is null and 9 is enabled, 9 is chosen.
                    for (int next = newCamera; next >= 0; next--)
                    {
                        if (cameraHandlers[next] != null)
                        {
                            onCamera(next);
                            return;
                        }
                    }

                    for (int next = 11; next > newCamera; next--)
                    {
                        if (cameraHandlers[next] != null)
                        {
                            onCamera(next);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Next and Previous, a direct choice of a disabled camera does nothing rather than
        /// searching.
        /// </summary>
        private void onDirectCamera(int newCamera)
        {
            if (cameraHandlers[newCamera] != null)
                onCamera(newCamera);
        }

        private void onFocusPosition(int status)
        {
            if (focusPosition)
                camera.FocusPosition = status;
        }

        private void onFunction(String function, bool pressed)
        {
            // Every function is ignored until a camera is selected. Pressed and released are
            // handled apart: most functions act only on press, and the Hold ones undo on release
            // what they set on press.
            if(camera != null)
            if (pressed)
                switch (function)
                {
                    case "Autofocus off":
                        camera.AutoFocus = 0;
                        break;
                    case "Autofocus on":
                        camera.AutoFocus = 1;
                        break;
                    // Autofocus stays on only while the button is held; the release branch turns
                    // it off again.
                    case "Autofocus (Hold)":
                        camera.AutoFocus = 1;
                        break;
                    case "Camera 1":
                        onDirectCamera(0);
                        break;
                    case "Camera 2":
                        onDirectCamera(1);
                        break;
                    case "Camera 3":
                        onDirectCamera(2);
                        break;
                    case "Camera 4":
                        onDirectCamera(3);
                        break;
                    case "Camera 5":
                        onDirectCamera(4);
                        break;
                    case "Camera 6":
                        onDirectCamera(5);
                        break;
                    case "Camera 7":
                        onDirectCamera(6);
                        break;
                    case "Camera 8":
                        onDirectCamera(7);
                        break;
                    case "Camera 9":
                        onDirectCamera(8);
                        break;
                    case "Camera 10":
                        onDirectCamera(9);
                        break;
                    case "Camera 11":
                        onDirectCamera(10);
                        break;
                    case "Camera 12":
                        onDirectCamera(11);
                        break;
                    // onCamera handles the wrap past 11 or below 0 and skips disabled cameras.
                    case "Camera Next":
                        onCamera(cameraNumber + 1);
                        break;
                    case "Camera Previous":
                        onCamera(cameraNumber - 1);
                        break;
                    case "Focus Position (Hold)":
                        focusPosition = true;
                        break;
                    case "Gain Down":
                        camera.GainStepDown();
                        break;
                    case "Gain Up":
                        camera.GainStepUp();
                        break;
                    case "Iris Position (Hold)":
                        irisPosition = true;
                        break;
                    case "Preset 1":
                        onPreset(1);
                        break;
                    case "Preset 2":
                        onPreset(2);
                        break;
                    case "Preset 3":
                        onPreset(3);
                        break;
                    case "Preset 4":
                        onPreset(4);
                        break;
                    case "Preset 5":
                        onPreset(5);
                        break;
                    case "Preset 6":
                        onPreset(6);
                        break;
                    case "Preset 7":
                        onPreset(7);
                        break;
                    case "Preset 8":
                        onPreset(8);
                        break;
                    case "Preset Save (Hold)":
                        presetSave = true;
                        break;
                    case "Speed 0":
                        onSpeed(0);
                        break;
                    case "Speed 1":
                        onSpeed(1);
                        break;
                    case "Speed 2":
                        onSpeed(2);
                        break;
                    case "Speed 3":
                        onSpeed(3);
                        break;
                    case "Speed 4":
                        onSpeed(4);
                        break;
                    case "Speed 5":
                        onSpeed(5);
                        break;
                    // onSpeed clamps, so Down at speed 0 and Up at speed 5 leave the speed
                    // unchanged.
                    case "Speed Down":
                        onSpeed(ptzSpeed - 1);
                        break;
                    case "Speed Up":
                        onSpeed(ptzSpeed + 1);
                        break;
                    // Overrides the limits without changing ptzSpeed, so release can restore the
                    // selected step.
                    case "Speed Max (Hold)":
                        onMaxSpeed();
                        break;
                }
            else
                switch (function)
                {
                    case "Autofocus (Hold)":
                        camera.AutoFocus = 0;
                        break;
                    case "Focus Position (Hold)":
                        focusPosition = false;
                        break;
                    case "Iris Position (Hold)":
                        irisPosition = false;
                        break;
                    case "Preset Save (Hold)":
                        presetSave = false;
                        break;
                    case "Speed Max (Hold)":
                        onNormalSpeed();
                        break;
                }
        }

        private void onGain(int status)
        {
        }

        private void onIrisPosition(int status)
        {
            if (irisPosition)
                camera.IrisPosition = status;
        }

        /// <summary>
        /// Applies the last ptzSettings entry (1/99) to pan, tilt and zoom and marks the speed
        /// label red; ptzSpeed and the label's digit are left as they were.
        /// </summary>
        private void onMaxSpeed()
        {
            Int32 v = ptzSettings.Count() - 1;

            this.panSettings.min = this.ptzSettings[v].min;
            this.panSettings.max = this.ptzSettings[v].max;

            this.tiltSettings.min = this.ptzSettings[v].min;
            this.tiltSettings.max = this.ptzSettings[v].max;

            this.zoomSettings.min = this.ptzSettings[v].min;
            this.zoomSettings.max = this.ptzSettings[v].max;

            directx.setJoystickValues();

            this.labelSpeed.Invoke(new System.Action(() =>
            {
                labelSpeed.ForeColor = Color.Red;
            }));
        }

        /// <summary>
        /// Reapplies the limits of the stored ptzSpeed, undoing onMaxSpeed, and returns the label
        /// to black.
        /// </summary>
        private void onNormalSpeed()
        {
            this.panSettings.min = this.ptzSettings[this.ptzSpeed].min;
            this.panSettings.max = this.ptzSettings[this.ptzSpeed].max;

            this.tiltSettings.min = this.ptzSettings[this.ptzSpeed].min;
            this.tiltSettings.max = this.ptzSettings[this.ptzSpeed].max;

            this.zoomSettings.min = this.ptzSettings[this.ptzSpeed].min;
            this.zoomSettings.max = this.ptzSettings[this.ptzSpeed].max;

            directx.setJoystickValues();

            this.labelSpeed.Invoke(new System.Action(() =>
            {
                labelSpeed.ForeColor = Color.Black;
            }));
        }

        private void onPan(int status)
        {
            if (camera != null)
                camera.Pan = status;
        }

        /// <summary>
        /// Status is a direction in hundredths of a degree. 0 and 18000 map to povs[0] and povs[1],
        /// 27000 to povs[2] and 9000 to povs[3]. Any other value, including diagonals and the
        /// centred state, releases the last direction pressed, once.
        /// </summary>
        private void onPov(int pov, int status)
        {
            switch (status)
            {
                case 0:
                    PreviousPov = 0;
                    onFunction(joystickProperties.povs[0], true);
                    break;
                case 18000:
                    PreviousPov = 1;
                    onFunction(joystickProperties.povs[1], true);
                    break;
                case 9000:
                    PreviousPov = 3;
                    onFunction(joystickProperties.povs[3], true);
                    break;
                case 27000:
                    PreviousPov = 2;
                    onFunction(joystickProperties.povs[2], true);
                    break;
                default:
                    if (PreviousPov >= 0)
                    {
                        onFunction(joystickProperties.povs[PreviousPov], false);
                        PreviousPov = -1;
                    }
                    break;
            }
        }

        /// <summary>
        /// While Preset Save is held, a preset button stores the current position under that number
        /// instead of recalling it.
        /// </summary>
        private void onPreset(int preset)
        {
            if (presetSave)
                camera.PresetSave = preset;
            else
                camera.Preset = preset;
        }
        
        /// <summary>
        /// Clamps to 0..5, shows the step, then copies that step's pair into all three PTZ axes.
        /// For example, speed 2 sets min 35 and max 65 for pan, tilt and zoom before
        /// setJoystickValues is called.
        /// </summary>
        private void onSpeed(int newSpeed)
        {
            if (newSpeed >= ptzSettings.Count())
                newSpeed = ptzSettings.Count() - 1;
            else if (newSpeed < 0)
                newSpeed = 0;

            ptzSpeed = newSpeed;

            labelSpeed.Invoke(new Action(()=>{
                labelSpeed.Text = ptzSpeed.ToString(@"D1");
            }));

            panSettings.min = ptzSettings[ptzSpeed].min;
            panSettings.max = ptzSettings[ptzSpeed].max;

            tiltSettings.min = ptzSettings[ptzSpeed].min;
            tiltSettings.max = ptzSettings[ptzSpeed].max;

            zoomSettings.min = ptzSettings[ptzSpeed].min;
            zoomSettings.max = ptzSettings[ptzSpeed].max;

            directx.setJoystickValues();
        }

        private void onTilt(int status)
        {
            if (camera != null)
                camera.Tilt = status;
        }

        private void onZoom(int status)
        {
            if (camera != null)
                camera.Zoom = status;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDirectXControll));
            this.flowLayoutPanelControll = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCamera = new System.Windows.Forms.Label();
            this.labelCameraTitle = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelSpeedTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanelControll.SuspendLayout();
            this.SuspendLayout();
            this.flowLayoutPanelControll.Controls.Add(this.labelCamera);
            this.flowLayoutPanelControll.Controls.Add(this.labelCameraTitle);
            this.flowLayoutPanelControll.Controls.Add(this.labelSpeed);
            this.flowLayoutPanelControll.Controls.Add(this.labelSpeedTitle);
            this.flowLayoutPanelControll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelControll.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelControll.Name = "flowLayoutPanelControll";
            this.flowLayoutPanelControll.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelControll.Size = new System.Drawing.Size(124, 231);
            this.flowLayoutPanelControll.TabIndex = 0;
            this.labelCamera.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCamera.BackColor = System.Drawing.Color.DimGray;
            this.labelCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.labelCamera.ForeColor = System.Drawing.Color.White;
            this.labelCamera.Location = new System.Drawing.Point(13, 10);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(100, 100);
            this.labelCamera.TabIndex = 3;
            this.labelCamera.Text = "X";
            this.labelCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCameraTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCameraTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCameraTitle.Location = new System.Drawing.Point(13, 110);
            this.labelCameraTitle.Name = "labelCameraTitle";
            this.labelCameraTitle.Size = new System.Drawing.Size(100, 18);
            this.labelCameraTitle.TabIndex = 4;
            this.labelCameraTitle.Text = "Camera";
            this.labelCameraTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpeed.Location = new System.Drawing.Point(13, 128);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(100, 69);
            this.labelSpeed.TabIndex = 5;
            this.labelSpeed.Text = "X";
            this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSpeedTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSpeedTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpeedTitle.Location = new System.Drawing.Point(13, 197);
            this.labelSpeedTitle.Name = "labelSpeedTitle";
            this.labelSpeedTitle.Size = new System.Drawing.Size(100, 20);
            this.labelSpeedTitle.TabIndex = 6;
            this.labelSpeedTitle.Text = "Speed";
            this.labelSpeedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(124, 231);
            this.Controls.Add(this.flowLayoutPanelControll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDirectXControll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = QuareLin.English.controlTitle;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDirectXControll_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDirectXControll_FormClosed);
            this.Load += new System.EventHandler(this.FormDirectXControll_Load);
            this.flowLayoutPanelControll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private FlowLayoutPanel flowLayoutPanelControll;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, unlike the title labels.
        /// </summary>
        public Label labelCamera;
        private Label labelCameraTitle;
        public Label labelSpeed;
        private Label labelSpeedTitle;

        /// <summary>
        /// Shows the same one-based text as onCamera but writes the label directly, without Invoke,
        /// so it must be called on the UI thread.
        /// </summary>
        private void showCameraNumber()
        {
            labelCamera.Text = (cameraNumber + 1).ToString(@"D1");
        }
    }
}
