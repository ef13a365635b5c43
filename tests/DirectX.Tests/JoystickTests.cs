/*
 * Drives the DirectX.Joystick wrapper against the device that GetDevices lists while
 * DIRECTINPUT_STATE names a file. Each test rewrites that file and waits for the wrapper's events,
 * which are logged as short strings such as X99, B3True or P0=9000. The constructor sets the
 * variable before GetJoysticks so the list holds that one device, then subscribes the handlers.
 * Axis settings go through setJoystickValues, which also takes effect when called again while
 * polling runs. start must come before any write so that the first full report is discarded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DirectX;
using Xunit;

public class JoystickTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates the file empty, which reads as every axis centred, every button
    /// released and every hat at -1; because the file exists, File.Replace in write has a target.
    /// </summary>
    readonly string path = Path.GetTempFileName();
    readonly List<string> log = new List<string>();
    readonly Joystick joystick;

    public JoystickTests()
    {
        // Must be set before GetJoysticks, because the device is only listed while the variable is
        // set.
        Environment.SetEnvironmentVariable("DIRECTINPUT_STATE", path);
        joystick = new Joystick(Joystick.GetJoysticks()[0]);
        joystick.onAxisX += s => add("X" + s);
        joystick.onAxisY += s => add("Y" + s);
        joystick.onButton += (b, pressed) => add("B" + b + pressed);
        joystick.onPov += (p, s) => add("P" + p + "=" + s);
    }

    public void Dispose()
    {
        joystick.stop();
        File.Delete(path);
    }

    void add(string entry)
    {
        // Handlers fire while the test thread scans the log in waitFor, so both sides take the
        // lock.
        lock (log) log.Add(entry);
    }

    /// <summary>Replaces the state file at once, so a poll never reads it half written.</summary>
    void write(string state)
    {
        File.WriteAllText(path + ".new", state);
        File.Replace(path + ".new", path, null);
    }

    void waitFor(string entry)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (true)
        {
            lock (log) if (log.Contains(entry)) return;
            // After three seconds the test fails, and the message names the entry that never came.
            Assert.True(watch.ElapsedMilliseconds < 3000, "no " + entry);
            Thread.Sleep(5);
        }
    }

    /// <summary>Starts, waits for the end of the first report (the last hat) and forgets it.</summary>
    void start()
    {
        joystick.start();
        waitFor("P3=-1");
        // Clearing the log means later waits and asserts see only changes made after start.
        lock (log) log.Clear();
    }

    [Fact]
    public void AxisIsScaledAndReversedAndFollowsANewRange()
    {
        joystick.axisX.min = joystick.axisY.min = 1;
        joystick.axisX.max = joystick.axisY.max = 99;
        joystick.axisY.reverse = true;
        joystick.setJoystickValues();
        start();
        write("X=65535\nY=65535\n");
        // X=65535 gives (65535 − 32767) × 10000 / 32768 = 10000, the full throw from centre, so X
        // lands on max 99 and the reversed Y on min 1.
        waitFor("X99");
        waitFor("Y1");
        joystick.axisX.max = 199;
        joystick.setJoystickValues();
        // The file is not rewritten, so the new range alone must move the next report to 199.
        waitFor("X199");
    }

    [Fact]
    public void DeadZoneHoldsANearCentreStickAtTheMiddle()
    {
        joystick.axisX.max = joystick.axisY.max = 100;
        joystick.axisX.deadZone = 2000;
        joystick.setJoystickValues();
        start();
        write("X=36767\nY=36767\n");
        // Y traces to (36767 − 32767) × 10000 / 32768 ≈ 1221 of 10000 past centre. With a minimum
        // of 0, a maximum of 100 and full saturation, that is round(100 × 1.1221 / 2) = 56. X has
        // the dead zone, stays at its middle and raises no event.
        waitFor("Y56");
        lock (log) Assert.DoesNotContain(log, e => e.StartsWith("X"));
    }

    [Fact]
    public void ButtonAndHatAreReportedOnceEachAndNothingElse()
    {
        start();
        write("Button3=1\nPOV0=9000\n");
        waitFor("B3True");
        write("POV0=9000\n");
        waitFor("B3False");
        Thread.Sleep(100);
        // The second write keeps the hat at 9000, so only the button's release is new. The pause
        // leaves room for any extra event before the exact list is compared, and that list puts
        // the button ahead of the hat from the same poll.
        lock (log) Assert.Equal(new[] { "B3True", "P0=9000", "B3False" }, log);
    }

    [Fact]
    public void StopThenStartReportsAgain()
    {
        // Written before start, so the discarded first report already holds X at 0 and the later
        // 65535 is a change.
        write("X=0\n");
        start();
        joystick.stop();
        write("X=65535\n");
        Thread.Sleep(100);
        // While stopped, no poll reaches the handlers.
        lock (log) Assert.Empty(log);
        joystick.start();
        waitFor("X65535");
    }
}
