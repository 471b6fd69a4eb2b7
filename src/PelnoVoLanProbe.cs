using System;
using System.Net.NetworkInformation;

namespace PelnoVo
{
	/// <summary>
	/// Tells whether a network device (GPIO controller, DVRi encoder) answers before it is
	/// opened: one ICMP echo with a short timeout.
	/// </summary>
	public class PelnoVoLanProbe
	{
		public static bool ping(string host)
		{
			try
			{
				using (Ping lo_ping = new Ping())
				{
					return lo_ping.Send(host, 1000).Status == IPStatus.Success;
				}
			}
			catch
			{
				return false;
			}
		}
	}
}
