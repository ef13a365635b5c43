/*
 * Merges camera commands so that only the newest value of each kind is sent. A setter writes its
 * command text into that kind's holder and puts the holder on the queue only if it is not already
 * waiting. The worker takes holders in order under the queue's lock and sends one request at a
 * time, sleeping 130 ms after each. Each request's outcome updates connected. A gain step is
 * turned into an absolute value when it is sent, by first reading the current gain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace Panasonic
{
    /// <summary>
    /// One network PTZ camera. Each kind of command has one CommandHolder; a worker thread sends
    /// the queued holders about 130 ms apart, each as one HTTP GET to the camera's CGI.
    /// </summary>
    public class HE50
    {
        /// <summary>
        /// Static, so every camera shares them: debug logs each URL and each failed request through
        /// onLog, and expandedDebug also logs each reply.
        /// </summary>
        public static bool debug, expandedDebug, cameraUpdates;

        public delegate void LogDelegate(String function, String message);
        /// <summary>
        /// Called from the worker thread; if it is null, nothing is logged.
        /// </summary>
        public LogDelegate onLog;

        public delegate void ConnectDelegate();
        /// <summary>
        /// Both events are raised on the worker thread, and only when the connection state flips,
        /// not on every request.
        /// </summary>
        public event ConnectDelegate onConnect;
        public event ConnectDelegate onDisconnect;

        /// <summary>True while the camera answers.</summary>
        public bool connected;

        string host;
        NetworkCredential credentials;
        Queue<CommandHolder> queue = new Queue<CommandHolder>();
        /// <summary>
        /// Each kind has its own holder, so values queued in a burst collapse per kind. For
        /// example, Pan 60, then Tilt 40, then Pan 70 before the worker wakes leaves pan (P70) then
        /// tilt (T40) on the queue.
        /// </summary>
        CommandHolder pan = new CommandHolder(), tilt = new CommandHolder(), zoom = new CommandHolder(),
            autoFocus = new CommandHolder(), focus = new CommandHolder(), iris = new CommandHolder(),
            preset = new CommandHolder(), presetSave = new CommandHolder(), gain = new CommandHolder();
        /// <summary>
        /// Read and written only under the queue's lock.
        /// </summary>
        bool running = true;
        Thread worker;

        /// <summary>updates is taken as the callers pass it; nothing uses it.</summary>
        public HE50(string host, string username, string password, bool updates)
        {
            this.host = host;
            credentials = new NetworkCredential(username, password);
            worker = new Thread(run);
            worker.Name = "HE50 " + host;
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>1 … 99, 50 stops.</summary>
        public int Pan { set { add(pan, ptz("P" + value.ToString("D2"))); } }
        /// <summary>
        /// D2 pads to two digits, so Tilt 7 is sent as T07.
        /// </summary>
        public int Tilt { set { add(tilt, ptz("T" + value.ToString("D2"))); } }
        public int Zoom { set { add(zoom, ptz("Z" + value.ToString("D2"))); } }
        /// <summary>1 on, 0 off.</summary>
        public int AutoFocus { set { add(autoFocus, ptz("D1" + value)); } }
        /// <summary>1365 … 4095.</summary>
        public int FocusPosition { set { add(focus, ptz("AXF" + value.ToString("X3"))); } }
        /// <summary>
        /// X3 writes three uppercase hex digits, so 4095 becomes FFF and 1365 becomes 555.
        /// </summary>
        public int IrisPosition { set { add(iris, ptz("AXI" + value.ToString("X3"))); } }
        /// <summary>1-based preset number.</summary>
        public int Preset { set { add(preset, ptz("R" + (value - 1).ToString("D2"))); } }
        /// <summary>
        /// Both preset setters subtract one, so preset 1 is recalled as R00 and saved as M00.
        /// </summary>
        public int PresetSave { set { add(presetSave, ptz("M" + (value - 1).ToString("D2"))); } }

        /// <summary>The gain holder's cmd is the step; the worker asks the gain and sets it.</summary>
        public void GainStepUp() { add(gain, "3"); }
        /// <summary>
        /// Two presses before the worker reaches the holder still move the gain only one step,
        /// because the holder keeps only its latest cmd.
        /// </summary>
        public void GainStepDown() { add(gain, "-3"); }

        /// <summary>Ends the worker thread and returns when it has ended.</summary>
        public void stop()
        {
            // running is cleared and the worker pulsed under the lock, so the worker cannot miss
            // the signal between testing running and calling Wait.
            lock (queue)
            {
                running = false;
                Monitor.Pulse(queue);
            }
            // Join can wait for a request in progress and the sleep after it. stop must not be
            // called from onLog, onConnect or onDisconnect handlers: they run on the worker, which
            // would then wait on itself.
            worker.Join();
        }

        static string ptz(string command) { return "aw_ptz?cmd=%23" + command + "&res=1"; }
        static string cam(string command) { return "aw_cam?cmd=" + command + "&res=1"; }

        void add(CommandHolder holder, string cmd)
        {
            lock (queue)
            {
                // If the holder is already queued, replacing cmd changes what will be sent without
                // moving the holder in the queue; Pulse is needed only when the holder is newly
                // enqueued.
                holder.cmd = cmd;
                if (!holder.inQueue)
                {
                    holder.inQueue = true;
                    queue.Enqueue(holder);
                    Monitor.Pulse(queue);
                }
            }
        }

        void run()
        {
            // Sent before any queued command, so a camera that answers raises onConnect at
            // startup.
            send(ptz("O"));
            while (true)
            {
                CommandHolder holder;
                string cmd;
                lock (queue)
                {
                    // Wait releases the lock while blocked, and the loop checks the condition
                    // again after every wake.
                    while (running && queue.Count == 0)
                        Monitor.Wait(queue);
                    if (!running)
                        return;
                    holder = queue.Dequeue();
                    // inQueue is cleared under the lock before the request goes out, so a setter
                    // called during the send queues the holder again with its new value.
                    holder.inQueue = false;
                    cmd = holder.cmd;
                }
                if (holder == gain)
                {
                    string reply = send(cam("QGU"));
                    Thread.Sleep(130);
                    // A failed query or an unexpected reply drops the step.
                    if (reply == null || !reply.StartsWith("OGU:"))
                        continue;
                    // Worked example: reply OGU:10 gives 0x10 = 16; with cmd 3 that is 19, which
                    // stays inside 0x08 … 0x1A and is sent as OGU:13.
                    int value = Convert.ToInt32(reply.Substring(4, 2), 16) + int.Parse(cmd);
                    cmd = cam("OGU:" + Math.Max(0x08, Math.Min(0x1A, value)).ToString("X2"));
                }
                send(cmd);
                Thread.Sleep(130);
            }
        }

        /// <summary>Sends one command; returns the reply, or null when the request failed.</summary>
        string send(string cmd)
        {
            // host is used exactly as given.
            string url = "http://" + host + "/cgi-bin/" + cmd;
            if (debug && onLog != null)
                onLog("send", url);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = credentials;
                // A camera that does not answer within 1500 ms counts as a failure, and null is
                // returned.
                request.Timeout = 1500;
                string reply;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    reply = reader.ReadToEnd();
                if (expandedDebug && onLog != null)
                    onLog("reply", reply);
                // connected flips only on a change, so onConnect fires once per reconnection.
                if (!connected)
                {
                    connected = true;
                    onConnect?.Invoke();
                }
                return reply;
            }
            catch (Exception e)
            {
                if (debug && onLog != null)
                    onLog("send", url + " failed: " + e.Message);
                if (connected)
                {
                    connected = false;
                    onDisconnect?.Invoke();
                }
                return null;
            }
        }
    }
}
