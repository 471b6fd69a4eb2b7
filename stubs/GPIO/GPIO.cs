// Stand-in for the network GPIO controller PelnoVoGPIO talks to: a device, so not rebuilt. It
// keeps the state of each port letter (0 at first) and answers over TCP, one line a command:
// "P=?" with "P=<state>", and "P=v" by setting the port and answering "P=v". Run alone:
//   mono stubs/GPIO/bin/Debug/net48/GPIO.exe [PORT]      (127.0.0.1; a free port by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PelnoVo.Stubs
{
    public class GPIO
    {
        private TcpListener m_listener;
        private Dictionary<char, char> m_ports = new Dictionary<char, char>();

        public int port;

        public GPIO(int aPort)
        {
            m_listener = new TcpListener(IPAddress.Loopback, aPort);
            m_listener.Start();
            port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            Thread serving = new Thread(serve);
            serving.IsBackground = true;
            serving.Start();
        }

        private void serve()
        {
            while (true)
            {
                using (TcpClient client = m_listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Length != 3 || line[1] != '=')
                            continue;
                        lock (m_ports)
                        {
                            if (line[2] != '?')
                                m_ports[line[0]] = line[2];
                            char state;
                            writer.Write(line[0] + "=" + (m_ports.TryGetValue(line[0], out state) ? state : '0') + "\n");
                        }
                        writer.Flush();
                    }
                }
            }
        }

        static void Main(string[] args)
        {
            GPIO gpio = new GPIO(args.Length > 0 ? int.Parse(args[0]) : 0);
            Console.WriteLine("GPIO stand-in on 127.0.0.1:" + gpio.port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
