/*
 * Runs HE50 against a local HTTP listener that plays the camera. The tests check the exact
 * requests, the credentials, how rapid pan changes are merged, the connect and disconnect events,
 * and that stop ends sending. FakeCamera records the raw path after /cgi-bin/, so ptz and cam
 * build expected strings with # still percent-encoded as %23. Setters return at once and requests
 * follow later, so every check polls through waitFor instead of asserting straight after a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Panasonic.Tests
{
    /// <summary>
    /// A camera on a free loopback port: asks for Basic credentials (by hand, as Mono's built-in
    /// listener authentication hangs now and then), records each request (path and query after
    /// /cgi-bin/) and answers QGU with its gain.
    /// </summary>
    class FakeCamera : IDisposable
    {
        HttpListener listener = new HttpListener();
        public string host, user, gain = "0B";
        List<string> got = new List<string>();

        public string[] sent { get { lock (got) return got.ToArray(); } }

        public FakeCamera()
        {
            // Port 0 lets the system choose a free port, which is read, released and then used in
            // the HttpListener prefix, since that prefix needs a fixed port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            host = "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add("http://" + host + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        string auth = c.Request.Headers["Authorization"];
                        if (auth == null)
                        {
                            // A request without credentials gets 401 and a Basic challenge and is
                            // not recorded, so only the authenticated retry appears in sent.
                            c.Response.StatusCode = 401;
                            c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"camera\"");
                            c.Response.Close();
                            continue;
                        }
                        // Skips the six characters of "Basic " and decodes the user:password pair
                        // that the last test compares.
                        user = Encoding.ASCII.GetString(Convert.FromBase64String(auth.Substring(6)));
                        string cmd = c.Request.RawUrl.Substring("/cgi-bin/".Length);
                        lock (got) got.Add(cmd);
                        // Only a gain query gets a real answer; the test changes gain between
                        // steps to set the value that the next step starts from.
                        byte[] reply = Encoding.ASCII.GetBytes(cmd.Contains("QGU") ? "OGU:" + gain : "ok");
                        c.Response.OutputStream.Write(reply, 0, reply.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { } // the listener was closed
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closing the listener makes GetContext throw, which ends the thread through the catch.
        /// </summary>
        public void Dispose() { listener.Close(); }
    }

    public class HE50Tests
    {
        static string ptz(string c) { return "aw_ptz?cmd=%23" + c + "&res=1"; }
        static string cam(string c) { return "aw_cam?cmd=" + c + "&res=1"; }

        static bool waitFor(Func<bool> done)
        {
            // Up to 100 checks 50 ms apart, about five seconds, then one last check so that a late
            // success still counts.
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
            return done();
        }

        [Fact]
        public void Each_command_reaches_the_camera_in_its_form()
        {
            using (FakeCamera camera = new FakeCamera())
            {
                HE50 he50 = new HE50(camera.host, "admin", "12345", false);
                he50.Pan = 75;
                he50.FocusPosition = 2000;
                he50.Preset = 3;
                he50.PresetSave = 1;
                he50.AutoFocus = 1;
                he50.GainStepUp();
                // Eight requests: the O that opens the expected list, the five setters, then the
                // gain query and the new gain.
                Assert.True(waitFor(() => camera.sent.Length == 8));
                camera.gain = "09";
                he50.GainStepDown();
                Assert.True(waitFor(() => camera.sent.Length == 10));
                he50.stop();
                // FocusPosition 2000 goes as hex 7D0, Preset 3 as R02 and PresetSave 1 as M00, and
                // the gain steps from 0B and 09 send 0E and 08.
                Assert.Equal(new[] { ptz("O"), ptz("P75"), ptz("AXF7D0"), ptz("R02"), ptz("M00"), ptz("D11"),
                    cam("QGU"), cam("OGU:0E"), cam("QGU"), cam("OGU:08") }, camera.sent);
                Assert.Equal("admin:12345", camera.user);
            }
        }

        [Fact]
        public void Pan_values_set_while_the_worker_waits_are_sent_as_fewer_commands_ending_with_the_newest()
        {
            using (FakeCamera camera = new FakeCamera())
            {
                HE50 he50 = new HE50(camera.host, "admin", "12345", false);
                // Sixty values 5 ms apart, for which the test allows at most 20 pan requests.
                for (int i = 1; i <= 60; i++)
                {
                    he50.Pan = i;
                    Thread.Sleep(5);
                }
                Assert.True(waitFor(() => camera.sent.LastOrDefault() == ptz("P60")));
                // The pause lets any stale pan that might follow P60 arrive before the requests
                // are counted.
                Thread.Sleep(400);
                he50.stop();
                string[] pans = camera.sent.Where(c => c.Contains("%23P")).ToArray();
                Assert.InRange(pans.Length, 1, 20);
                Assert.Single(pans, ptz("P60"));
            }
        }

        [Fact]
        public void onConnect_fires_when_the_camera_answers_and_onDisconnect_when_it_stops()
        {
            FakeCamera camera = new FakeCamera();
            HE50 he50 = new HE50(camera.host, "admin", "12345", false);
            int connects = 0, disconnects = 0;
            he50.onConnect += () => connects++;
            he50.onDisconnect += () => disconnects++;
            Assert.True(waitFor(() => he50.connected));
            // Disposed by hand rather than through using, so the camera vanishes mid-test and the
            // next pan's request fails.
            camera.Dispose();
            he50.Pan = 60;
            Assert.True(waitFor(() => !he50.connected));
            he50.stop();
            // Exactly one event of each kind, however many requests fail.
            Assert.Equal(1, connects);
            Assert.Equal(1, disconnects);
        }

        [Fact]
        public void stop_returns_and_nothing_is_sent_after_it()
        {
            using (FakeCamera camera = new FakeCamera())
            {
                HE50 he50 = new HE50(camera.host, "admin", "12345", false);
                Assert.True(waitFor(() => he50.connected));
                he50.Pan = 70;
                he50.Tilt = 30;
                he50.Zoom = 40;
                // stop runs on its own thread, so a hang fails the five-second Join instead of
                // blocking the test.
                Thread stop = new Thread(he50.stop);
                stop.Start();
                Assert.True(stop.Join(5000));
                // Zoom, set last, is expected to be dropped because stop comes before its turn.
                Assert.DoesNotContain(ptz("Z40"), camera.sent);
                int sent = camera.sent.Length;
                he50.Pan = 20;
                Thread.Sleep(400);
                // A pan set after stop must not produce a request.
                Assert.Equal(sent, camera.sent.Length);
            }
        }
    }
}
