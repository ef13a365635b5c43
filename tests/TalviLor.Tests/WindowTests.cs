/*
 * Opens the program's forms on the test thread and drives them through three channels: the
 * DIRECTINPUT_STATE joystick file, a local HTTP listener that records each camera command, and
 * captured Console output that shows the switcher calls. configure rewrites the process-wide
 * Settings.Default before a window opens, and each test sets what it relies on; the assembly
 * attribute runs the tests one at a time. Joystick changes reach the forms as queued messages, so
 * waits go through pump and until, which keep Application.DoEvents turning; a plain sleep would
 * leave those handlers unrun.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DirectX;
using Obnovex;
using PelmeZa;
using QuareLin;
using TalviLor.Properties;
using ValvovanJoystickProperties;
using ValvovanWindowsFormsControlLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The windows as the program opens them, on the joystick and switcher stand-ins and a camera
/// that records what it is sent.
/// </summary>
public class WindowTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates the file empty, so before any stick call the joystick reads as
    /// centred and released, and File.Replace has a file to replace.
    /// </summary>
    string state = Path.GetTempFileName();
    /// <summary>
    /// QueryString decodes the parameter, so commands are stored as #P65 rather than in the %23
    /// form sent on the wire.
    /// </summary>
    List<string> sent = new List<string>();
    HttpListener camera = new HttpListener();
    string cameraHost;
    StringWriter console = new StringWriter();

    public WindowTests()
    {
        Environment.SetEnvironmentVariable("DIRECTINPUT_STATE", state);
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        cameraHost = "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        camera.Prefixes.Add("http://" + cameraHost + "/");
        camera.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = camera.GetContext();
                    // Each request gets an empty reply with the default 200 status, and only its
                    // cmd value is kept.
                    lock (sent) sent.Add(context.Request.QueryString["cmd"]);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();
        // Synchronized serializes writes from other threads, and the mixer tests search this text
        // for the switcher's lines.
        Console.SetOut(TextWriter.Synchronized(console));
    }

    public void Dispose()
    {
        camera.Close();
        File.Delete(state);
    }

    static string defaultOf(string setting)
    {
        return (string)Settings.Default.Properties[setting].DefaultValue;
    }

    /// <summary>
    /// The stand-in profile: X is Pan and the buttons from 0 on do the given functions; the
    /// cameras of the given numbers are enabled at the test camera.
    /// </summary>
    void configure(int[] enabled, params string[] buttons)
    {
        // Starts from the default profiles and copies Default, so every setting not named here
        // keeps its default.
        MultipleJoystickProperties properties = MultipleJoystickProperties.deSerialize(defaultOf("Joysticks"));
        JoystickProperties profile = new JoystickProperties(properties.joysticks["Default"]);
        profile.AxisX.function = "Pan";
        buttons.CopyTo(profile.buttons, 0);
        // Stored under the device's product name, the same name the windows are opened with.
        properties.joysticks["Stand-in Joystick"] = profile;
        Settings.Default.Joysticks = MultipleJoystickProperties.serialize(properties);
        CameraProperty[] cameras = CameraProperty.deSerialize(defaultOf("cameras"));
        // Indexes are zero-based: enabling 0 and 2 turns on the cameras labelled 1 and 3.
        foreach (int i in enabled)
        {
            cameras[i].enabled = true;
            cameras[i].host = cameraHost;
        }
        Settings.Default.cameras = CameraProperty.serialize(cameras);
        // cameraNumber 0 shows as camera label 1 and ptzSpeed 2 as speed label 2. The mixer is off
        // and the window position cleared unless a test changes them.
        Settings.Default.cameraNumber = 0;
        Settings.Default.ptzSpeed = 2;
        Settings.Default.atemEnabled = false;
        Settings.Default.windowPosition = null;
    }

    /// <summary>
    /// Sets the stand-in joystick's raw state; the file is swapped whole, so no poll reads half.
    /// </summary>
    void stick(string lines)
    {
        // Spaces become line breaks so one string can hold several NAME=VALUE pairs; an empty
        // string releases and centres everything.
        File.WriteAllText(state + ".new", lines.Replace(' ', '\n'));
        File.Replace(state + ".new", state, null);
    }

    void press(int button)
    {
        stick("Button" + button + "=1");
        // The button is held for 100 ms of pumping and then released for as long, so consecutive
        // presses read as separate presses.
        pump(100);
        stick("");
        pump(100);
    }

    /// <summary>
    /// Waits while the window handles what the joystick's thread hands it with Invoke.
    /// </summary>
    static void pump(int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    static void until(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition() && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // Checking once more after the loop makes a timeout fail the test on the final state.
        Assert.True(condition());
    }

    bool wasSent(string command)
    {
        lock (sent) return sent.Contains(command);
    }

    static IEnumerable<T> all<T>(Control control)
    {
        foreach (Control child in control.Controls)
        {
            // Parents come before their children, in Controls order, and the tests index the
            // results by this order, as axes[0] for X. The cast goes through object because T is
            // unconstrained.
            if (child is T)
                yield return (T)(object)child;
            foreach (T grandchild in all<T>(child))
                yield return grandchild;
        }
    }

    static FormDirectXControll openControl()
    {
        FormDirectXControll form = new FormDirectXControll(new Joystick("Stand-in Joystick"));
        form.Show();
        // DoEvents lets the messages queued by showing run before the test continues.
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void DefaultProfileReadsBackAndAChangedCopySurvivesStoring()
    {
        MultipleJoystickProperties properties = MultipleJoystickProperties.deSerialize(defaultOf("Joysticks"));
        JoystickProperties profile = properties.joysticks["Default"];
        JoystickProperty[] axes = { profile.AxisX, profile.AxisY, profile.AxisZ, profile.AxisRx, profile.AxisRy, profile.AxisRz, profile.AxisExtra };
        Assert.All(axes, axis => Assert.Equal(100, axis.saturation));
        Assert.Equal(20, profile.buttons.Length);
        Assert.Equal(4, profile.povs.Length);

        JoystickProperties copy = new JoystickProperties(profile);
        copy.AxisRz.function = "Zoom";
        copy.AxisRz.deadzone = 7;
        copy.buttons[19] = "Gain Up";
        copy.povs[3] = "Camera Next";
        // The copy constructor must copy deeply: changes to the copy leave Default as it was.
        Assert.Equal("", profile.AxisRz.function);
        Assert.Null(profile.buttons[19]);
        properties.joysticks["Stand-in Joystick"] = copy;

        JoystickDictionary back = MultipleJoystickProperties.deSerialize(MultipleJoystickProperties.serialize(properties)).joysticks;
        // Profiles come back in the order they were added.
        Assert.Equal(new[] { "Default", "Stand-in Joystick" }, back.Keys.ToArray());
        Assert.Equal("Zoom", back["Stand-in Joystick"].AxisRz.function);
        Assert.Equal(7, back["Stand-in Joystick"].AxisRz.deadzone);
        Assert.Equal("Gain Up", back["Stand-in Joystick"].buttons[19]);
        Assert.Equal("Camera Next", back["Stand-in Joystick"].povs[3]);
        Assert.Null(back["Default"].buttons[19]);
    }

    [Fact]
    public void SettingsDialogShowsTheStoredProfileAndCamerasAndSavesThem()
    {
        configure(new[] { 0 }, "Camera Next", "Preset 2");
        // A stored profile may hold fewer povs than the dialog has rows.
        MultipleJoystickProperties properties = MultipleJoystickProperties.deSerialize(Settings.Default.Joysticks);
        properties.joysticks["Stand-in Joystick"].povs = new[] { "Speed Up", null };
        Settings.Default.Joysticks = MultipleJoystickProperties.serialize(properties);
        CameraProperty[] stored = CameraProperty.deSerialize(Settings.Default.cameras);
        stored[0].host = "127.0.0.2";
        stored[1].input = Input.input7;
        Settings.Default.cameras = CameraProperty.serialize(stored);

        using (FormDirectXSettings form = new FormDirectXSettings(new Joystick("Stand-in Joystick")))
        {
            form.Show();
            Application.DoEvents();
            ControlJoystickAxis[] axes = all<ControlJoystickAxis>(form).ToArray();
            ControlJoystickButton[] buttons = all<ControlJoystickButton>(form).ToArray();
            ControlPanasonic[] cameras = all<ControlPanasonic>(form).ToArray();
            Assert.Equal("Pan", axes[0].comboBoxFunction.Text);
            Assert.Equal("Preset 2", buttons[1].comboBoxButtonFunction.Text);
            Assert.Equal(12, cameras.Length);
            Assert.True(cameras[0].cameraEnabled.Checked);
            Assert.Equal("127.0.0.2", cameras[0].cameraIP.Text);

            axes[1].comboBoxFunction.Text = "Tilt";
            axes[1].numericUpDownDeadzone.Value = 5;
            buttons[2].comboBoxButtonFunction.Text = "Gain Up";
            cameras[1].cameraEnabled.Checked = true;
            // A host that is not usable is expected to be saved as disabled, with the camera's
            // stored input kept.
            cameras[1].cameraIP.Text = "not a host";
            cameras[2].cameraEnabled.Checked = true;
            cameras[2].cameraIP.Text = "127.0.0.3";
            all<Button>(form).First(button => button.Text == "Save").PerformClick();
        }

        JoystickProperties profile = MultipleJoystickProperties.deSerialize(Settings.Default.Joysticks).joysticks["Stand-in Joystick"];
        Assert.Equal("Tilt", profile.AxisY.function);
        Assert.Equal(5, profile.AxisY.deadzone);
        Assert.Equal("Gain Up", profile.buttons[2]);
        // The two pov slots come back as stored, with null turned into an empty string.
        Assert.Equal(new[] { "Speed Up", "" }, profile.povs);
        CameraProperty[] saved = CameraProperty.deSerialize(Settings.Default.cameras);
        Assert.False(saved[1].enabled);
        Assert.Equal(Input.input7, saved[1].input);
        Assert.True(saved[2].enabled);
        Assert.Equal("127.0.0.3", saved[2].host);
        // The third row was left untouched, so it keeps its default input, input3.
        Assert.Equal(Input.input3, saved[2].input);
    }

    [Fact]
    public void CameraNextSkipsDisabledCamerasWrapsAndSwitchesTheMixer()
    {
        configure(new[] { 0, 2 }, "Camera Next");
        Settings.Default.atemEnabled = true;
        Settings.Default.atemHost = "127.0.0.1";
        Settings.Default.atemOutput = "Preview";

        using (FormDirectXControll form = openControl())
        {
            until(() => form.labelCamera.Text == "1");
            press(0);
            // With cameras 0 and 2 enabled, Camera Next goes 1 → 3 → 1 → 3, skipping the disabled
            // second camera and wrapping at the end.
            until(() => form.labelCamera.Text == "3");
            // With atemOutput set to Preview, each switch is expected to print a preview change
            // naming the new camera's input.
            Assert.Contains("M/E 0 PreviewInput = 3", console.ToString());
            press(0);
            until(() => form.labelCamera.Text == "1");
            Assert.Contains("M/E 1 PreviewInput = 1", console.ToString());
            press(0);
            until(() => form.labelCamera.Text == "3");
            form.Location = new Point(40, 50);
            form.Close();
        }
        // Saved zero-based, so label 3 is camera 2; the position set before closing is stored as
        // well.
        Assert.Equal(2, Settings.Default.cameraNumber);
        Assert.Equal(new Point(40, 50), Settings.Default.windowPosition.location);

        // Reopened, the window comes back where it was, on the saved camera, and switches the
        // named aux output instead.
        Settings.Default.atemOutput = "Aux 2";
        using (FormDirectXControll form = openControl())
        {
            until(() => form.labelCamera.Text == "3");
            Assert.Equal(new Point(40, 50), form.Location);
            Assert.Contains("Aux 2 source = 3", console.ToString());
            form.Close();
        }
    }

    [Fact]
    public void PanFollowsTheSpeedStepAndSpeedUpStopsAtFive()
    {
        configure(new[] { 0 }, "Speed Up");
        using (FormDirectXControll form = openControl())
        {
            until(() => form.labelSpeed.Text == "2");
            stick("X=65535");
            // At speed 2, full right sends P65 and full left sends P35, equal steps either side of
            // 50.
            until(() => wasSent("#P65"));
            stick("X=0");
            until(() => wasSent("#P35"));
            for (int i = 0; i < 4; i++)
                press(0);
            until(() => form.labelSpeed.Text == "5");
            stick("X=65535");
            // At speed 5, full right sends P99.
            until(() => wasSent("#P99"));
            form.Close();
        }
        // The speed is stored when the window closes.
        Assert.Equal(5, Settings.Default.ptzSpeed);
    }

    [Fact]
    public void PresetButtonStoresWhileSaveIsHeldAndRecallsAlone()
    {
        configure(new[] { 0 }, "Preset Save (Hold)", "Preset 2");
        using (FormDirectXControll form = openControl())
        {
            until(() => form.labelCamera.Text == "1");
            stick("Button0=1");
            pump(100);
            stick("Button0=1 Button1=1");
            // Pressing Preset 2 while save is held stores it as #M01.
            until(() => wasSent("#M01"));
            stick("");
            pump(100);
            // Releasing both buttons after a store must not also recall the preset.
            Assert.False(wasSent("#R01"));
            press(1);
            // Pressed alone, Preset 2 recalls it with #R01.
            until(() => wasSent("#R01"));
            form.Close();
        }
    }

    [Fact]
    public void StickMovesWithNoCameraEnabledAreDropped()
    {
        // An exception on the joystick's thread would end the program; the test host only
        // reports it.
        Exception thrown = null;
        UnhandledExceptionEventHandler record = (sender, e) => thrown = (Exception)e.ExceptionObject;
        // Subscribed for this test only and removed before the asserts, so later tests are
        // unaffected.
        AppDomain.CurrentDomain.UnhandledException += record;
        configure(new int[0]);
        using (FormDirectXControll form = openControl())
        {
            stick("X=65535");
            pump(300);
            form.Close();
        }
        AppDomain.CurrentDomain.UnhandledException -= record;
        Assert.Null(thrown);
        // A stick move with no camera enabled must send no request.
        Assert.Empty(sent);
    }

    [Fact]
    public void StartWindowRemembersTheChosenJoystickAndOpensNothingWithoutOne()
    {
        configure(new int[0]);
        // Starts with remember off, so nothing is preselected.
        TalviLor.Properties.FormDirectXStart.Default.remember = false;
        using (TalviLor.FormDirectXStart start = new TalviLor.FormDirectXStart())
        {
            start.Show();
            Assert.Null(start.listBoxJoysticks.SelectedItem);
            start.buttonControl.PerformClick();
            // With nothing selected, the button opens no window, and the start form is the only
            // open form.
            Assert.Single(Application.OpenForms.Cast<Form>());

            // The control window opens modal; a timer closes it again.
            start.listBoxJoysticks.SelectedItem = "Stand-in Joystick";
            start.checkBoxRemember.Checked = true;
            bool opened = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            // The timer ticks inside the control window's modal loop, which is the only place it
            // can be closed while PerformClick is still blocked.
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.OfType<FormDirectXControll>().ToArray())
                {
                    opened = true;
                    form.Close();
                }
            };
            timer.Start();
            start.buttonControl.PerformClick();
            // PerformClick returns only after the modal window has closed.
            timer.Stop();
            Assert.True(opened);
        }

        using (TalviLor.FormDirectXStart start = new TalviLor.FormDirectXStart())
        {
            start.Show();
            // A fresh start window restores the remembered joystick and the checked box.
            Assert.Equal("Stand-in Joystick", start.listBoxJoysticks.SelectedItem);
            Assert.True(start.checkBoxRemember.Checked);
        }
    }
}
