// Stand-in for the network PTZ cameras (a device) that Panasonic.HE50 drives, so the control
// window can be run and checked without a camera. Each address on the command line (port 80
// unless given as address:port) answers the camera's CGI from its own state, and each command
// is printed as: address, command, reply.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace CameraStandIn
{
    class Camera
    {
        string address;
        int pan = 50, tilt = 50, zoom = 50, autoFocus = 1, focus = 0x555, iris = 0x555, gain = 0x08, preset;
        /// <summary>Stored presets: number → focus and iris position.</summary>
        Dictionary<int, int[]> presets = new Dictionary<int, int[]>();

        static void Main(string[] args)
        {
            foreach (string address in args)
            {
                Camera camera = new Camera();
                camera.address = address.Contains(":") ? address : address + ":80";
                new Thread(camera.run).Start();
            }
        }

        void run()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string cmd = context.Request.QueryString["cmd"] ?? "", reply = null;
                try
                {
                    reply = answer(context.Request.Url.AbsolutePath, cmd);
                }
                catch (Exception)
                {
                }
                Console.WriteLine(address + " " + cmd + " " + reply);
                context.Response.StatusCode = reply == null ? 404 : 200;
                byte[] body = System.Text.Encoding.ASCII.GetBytes(reply ?? "");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>Applies one command to the state and returns the reply, or null when unknown.</summary>
        string answer(string path, string cmd)
        {
            if (path == "/cgi-bin/aw_cam" && cmd == "QGU")
                return "OGU:" + gain.ToString("X2");
            if (path == "/cgi-bin/aw_cam" && cmd.StartsWith("OGU:"))
                return "OGU:" + (gain = Convert.ToInt32(cmd.Substring(4), 16)).ToString("X2");
            if (path != "/cgi-bin/aw_ptz")
                return null;
            string value = cmd.Substring(cmd.StartsWith("#AX") ? 4 : 2);
            switch (cmd.Substring(0, cmd.Length - value.Length))
            {
                case "#O":
                    return "p1";
                case "#P":
                    return "pS" + (pan = int.Parse(value)).ToString("D2");
                case "#T":
                    return "tS" + (tilt = int.Parse(value)).ToString("D2");
                case "#Z":
                    return "zS" + (zoom = int.Parse(value)).ToString("D2");
                case "#D":
                    return "d1" + (autoFocus = int.Parse(value) - 10);
                case "#AXF":
                    return "axf" + (focus = Convert.ToInt32(value, 16)).ToString("X3");
                case "#AXI":
                    return "axi" + (iris = Convert.ToInt32(value, 16)).ToString("X3");
                case "#M":
                    presets[int.Parse(value)] = new int[] { focus, iris };
                    return "s" + value;
                case "#R":
                    preset = int.Parse(value);
                    if (presets.ContainsKey(preset))
                    {
                        focus = presets[preset][0];
                        iris = presets[preset][1];
                    }
                    return "s" + preset.ToString("D2");
            }
            return null;
        }
    }
}
