using System.Net;
using System.Net.Sockets;

namespace PelnoVo
{
    public class PelnoVoMNET
    {
        /// <summary>
        /// This machine's first IPv4 address, the one a remote DVRi signals back to.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            foreach (IPAddress lx_address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (lx_address.AddressFamily == AddressFamily.InterNetwork)
                    return lx_address.ToString();
            }
            return "";
        }
    }
}
