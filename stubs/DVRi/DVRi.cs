// Stand-in for the DVRi, the video recorder PelnoVoDVR drives: a device, so not rebuilt. It
// answers the UDP commands PelnoVoDVR sends, one datagram a command and one a reply, from its
// own state, and writes the files a recorder would (empty recordings, blank stills). Run alone:
//   mono stubs/DVRi/bin/Debug/net48/DVRi.exe [PORT]      (127.0.0.1, PORT 1259 by default)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PelnoVo.Stubs
{
    public class DVRi
    {
        private UdpClient m_udp;
        private bool m_log;
        private Dictionary<string, string> m_setup = new Dictionary<string, string>();
        private Dictionary<string, string> m_backup;
        private bool m_recording;
        private DateTime m_recordStart;
        private double m_recorded;
        private string m_recordFile = "";
        private int m_sequenceNo;
        private int m_bbNumber;

        public int port;
        public List<string> received = new List<string>();

        public DVRi(int aPort, bool aLog = false)
        {
            m_log = aLog;
            m_udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, aPort));
            port = ((IPEndPoint)m_udp.Client.LocalEndPoint).Port;
            Thread serving = new Thread(serve);
            serving.IsBackground = true;
            serving.Start();
        }

        private void serve()
        {
            while (true)
            {
                IPEndPoint from = null;
                string command = Encoding.ASCII.GetString(m_udp.Receive(ref from));
                string reply;
                lock (received)
                {
                    received.Add(command);
                    reply = answer(command);
                }
                if (m_log)
                    Console.WriteLine(command + "\n  " + reply);
                byte[] data = Encoding.ASCII.GetBytes(reply + "\r\n");
                m_udp.Send(data, data.Length, from);
            }
        }

        private string setting(string name)
        {
            string value;
            return m_setup.TryGetValue(name, out value) ? value : "";
        }

        private static void create(string file)
        {
            string dir = Path.GetDirectoryName(file);
            if (dir != "")
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(file, new byte[0]);
        }

        private string answer(string command)
        {
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string rest = space < 0 ? "" : command.Substring(space + 1);
            try
            {
                switch (verb)
                {
                    case "preview":
                        if (rest == "emulate") return "CINSP: set preview REMOTE OK";
                        if (rest == "0") return "CINSP: set preview OFF";
                        return "CINSP: set preview LOCAL OK";
                    case "set":
                        if (rest == "saveRegBackup")
                            m_backup = new Dictionary<string, string>(m_setup);
                        else if (rest == "loadRegBackup" && m_backup != null)
                            m_setup = new Dictionary<string, string>(m_backup);
                        else if (rest.StartsWith("setup "))
                            foreach (Match m in Regex.Matches(rest.Substring(6), "(\\w+)=(\"([^\"]*)\"|\\S*)"))
                                m_setup[m.Groups[1].Value] = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value;
                        return "CINSP: set " + rest.Split(' ')[0] + " OK";
                    case "signal":
                        m_setup["signal"] = rest;
                        return "CINSP: signal " + rest + " OK";
                    case "record":
                        if (m_recording) return "CINSP: ERR RECORD already recording";
                        m_recordFile = Path.Combine(setting("store_path"), setting("store_prefix")) + ".mp4";
                        create(m_recordFile);
                        m_recording = true;
                        m_recordStart = DateTime.Now;
                        return "CINSP: RECORD ok";
                    case "stop":
                        if (m_recording) m_recorded = (DateTime.Now - m_recordStart).TotalSeconds;
                        m_recording = false;
                        return "CINSP: STOP ok";
                    case "get":
                        if (rest == "sequence_no") return "CINSP: sequence_no " + m_sequenceNo;
                        if (rest != "store_now") break;
                        double timecode = m_recording ? (DateTime.Now - m_recordStart).TotalSeconds : m_recorded;
                        return "CINSP: timecode=" + timecode.ToString("0.000", CultureInfo.InvariantCulture) + " filename=\"" + m_recordFile + "\"";
                    case "still":
                        create(rest);
                        using (Bitmap blank = new Bitmap(64, 48))
                            blank.Save(rest, rest.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Jpeg : ImageFormat.Bmp);
                        m_sequenceNo++;
                        return "CINSP: STILL " + rest;
                    case "clipstart":
                        create(rest);
                        return "CINSP: CLIPSTART ok " + rest;
                    case "clipstop":
                        return "CINSP: CLIPSTOP ok";
                    case "bbstart":
                        string name = Path.Combine(setting("store_path"), "blackbox" + (++m_bbNumber).ToString("000") + ".mp4");
                        create(name);
                        return "CINSP: BBSTART ok" + name;
                    case "bbstop":
                        return "CINSP: BBSTOP ok";
                }
            }
            catch (Exception e)
            {
                return "CINSP: ERR " + verb.ToUpper() + " failed - " + e.Message;
            }
            return "CINSP: ERR unknown command";
        }

        static void Main(string[] args)
        {
            DVRi dvri = new DVRi(args.Length > 0 ? int.Parse(args[0]) : 1259, true);
            Console.WriteLine("DVRi stand-in on 127.0.0.1:" + dvri.port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
