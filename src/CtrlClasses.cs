/*
 * Small helpers for a desktop program. PelnoVoGPIO reads or sets one port on a networked
 * controller through a one-line ASCII exchange over TCP, and only after PelnoVoLanProbe.ping
 * reports the host reachable. ZENMEREXRegistry maps a hive, given as an enum or a name, onto a
 * Windows registry root and stores every value as a string, so its typed getters parse that text
 * back. zenmerexPropertyBag is a fixed-capacity name/value list whose lookups accept a
 * "name:format" padding suffix. mnetTemplateEval fills such a bag with file, group and time
 * fields, passes it to zenmerexTools.parseTemplate and appends the extension to build a file name.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using zenmerexTools = PelnoVo.qsrTools;

namespace PelnoVo
{
	public class PelnoVoGPIO
	{
		/// <summary>
		/// Returns true only when the controller reports the port as 1. An unreachable host, a
		/// failed connection, a timeout or any other exception all yield false. For a_gpioPort "B"
		/// it sends "B=?\n" and checks that the reply begins with "B=1".
		/// </summary>
		public static bool getGPIO(string a_ipAddress, int a_ipPort, string a_gpioPort)
		{
			bool retval = false;
			// Receive buffer; a single Read of at most 1024 bytes is taken as the whole reply.
			byte[] data = new byte[1024];
                            	
   			if(PelnoVoLanProbe.ping(a_ipAddress))
			{
				TcpClient tcpc = null;
				try
				{
					ASCIIEncoding asen = new ASCIIEncoding();

					tcpc = new TcpClient(a_ipAddress, a_ipPort);						
					NetworkStream ns = tcpc.GetStream();

					// Only the first character of a_gpioPort names the port; an empty string makes
					// Substring throw, which the catch turns into false.
					char gpioPort = a_gpioPort.Substring(0,1)[0];

					String cmdStr       = gpioPort.ToString() + "=?" + "\n";
					Byte[] cmdBytes   = Encoding.ASCII.GetBytes(cmdStr);
					// Four bytes cover the whole query: the letter, "=", "?" and the newline.
					int retCount = 4;
					String retString    = gpioPort.ToString() + "=1" ;

                    ns.Write(cmdBytes,0, retCount);

					// Read waits at most 500 ms; a timeout raises an IOException that lands in the
					// catch and leaves retval false.
					ns.ReadTimeout = 500;
					int bytesRead = ns.Read(data, 0, data.Length);
					if(bytesRead > 0)
					{
						string returnData = asen.GetString(data, 0, bytesRead);
						// A reply shorter than retString makes Substring throw, so that case also
						// ends as false through the catch.
						if(returnData.Substring(0, retString.Length) == retString)
						{
							retval = true;
						}
						else
                        {
							retval = false;
                        }
					}

					ns.Close();
					tcpc.Close();						
				}
				catch
				{ 
					// catch all
					if (tcpc != null) tcpc.Close();
				}
			}
			else
				retval = false;

			return retval;
		}

		/// <summary>
		/// Writes 1 or 0 to the port and returns true only when the reply starts with the port
		/// letter, "=" and the value written. For example, it expects "C=0" after sending "C=0\n"
		/// when a_value is false. Reachability, connection and read failures return false, as in
		/// getGPIO.
		/// </summary>
		public static bool setGPIO(string a_ipAddress, int a_ipPort, string a_gpioPort, bool a_value)
		{
			bool retval = false;
			byte[] data = new byte[1024];
                            
   			if(PelnoVoLanProbe.ping(a_ipAddress))
			{
				TcpClient tcpc = null;
				try
				{
					ASCIIEncoding asen = new ASCIIEncoding();

					tcpc = new TcpClient(a_ipAddress, a_ipPort);						
					NetworkStream ns = tcpc.GetStream();

					// Only the first character is used, as in getGPIO.
					char gpioPort = a_gpioPort.Substring(0,1)[0];

					String cmdStr      = gpioPort.ToString() + "=" + (a_value ? "1":"0") + "\n";
					Byte[] cmdBytes   = Encoding.ASCII.GetBytes(cmdStr);
					// Four bytes cover the whole command: the letter, "=", the digit and the
					// newline.
					int retCount = 4;
					String retString    = gpioPort.ToString() + "=" + (a_value ? "1":"0");

					ns.Write(cmdBytes,0, retCount);
					// Same 500 ms reply limit as getGPIO.
					ns.ReadTimeout = 500;
					int bytesRead = ns.Read(data, 0, data.Length);
					if(bytesRead > 0)
					{
						string returnData = asen.GetString(data, 0, bytesRead);
						// True only when the controller echoes the port letter and the state written.
						if(returnData.Substring(0, retString.Length) == retString)
						{
							retval = true;
						}
						else
						{
							retval = false;
						}
					}

					ns.Close();
					tcpc.Close();						
				}
				catch
				{ 
					retval = false;
					if (tcpc != null) tcpc.Close();
				}
			}
			else
				retval = false;

			return retval;
		}
	}
}

namespace PelnoVo.FenneNo.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        /// <summary>
        /// One process-wide instance wrapped by ApplicationSettingsBase.Synchronized so that access
        /// to its properties is thread-safe; Default returns this same object every time.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}

namespace PelnoVo
{
	/// <summary>
	/// Access Windows registry from C#
	/// </summary>
	class ZENMEREXRegistry
	{
		/// <summary>
		/// Hive selector for the enum overloads; the switches below treat any value outside these
		/// three as HKCU.
		/// </summary>
		public enum ZENMEREX_REGKEY { HKCR=1, HKLM=2, HKCU=3 };

		public static string getString(ZENMEREX_REGKEY regKey, string a_keyPath, string a_keyName, string a_default)
		{
			Microsoft.Win32.RegistryKey lx_regKey;

			switch(regKey)
			{
				case ZENMEREX_REGKEY.HKCR:
					lx_regKey = Registry.ClassesRoot;
				break;

				case ZENMEREX_REGKEY.HKLM:
					lx_regKey = Registry.LocalMachine;
				break;

				default:
				case ZENMEREX_REGKEY.HKCU:
					lx_regKey = Registry.CurrentUser;
				break;
			}

			return getString(lx_regKey, a_keyPath, a_keyName, a_default);
		}

		/// <summary>
		/// Name-based variant of the enum overload. "HKCR" and "HKLM" choose those roots, while
		/// "HKCU" or any other text, including a different case such as "hklm", falls back to the
		/// current user hive.
		/// </summary>
		public static string getString(string a_regKey, string a_keyPath, string a_keyName, string a_default)
		{
			Microsoft.Win32.RegistryKey lx_regKey;

			switch(a_regKey)
			{
				case "HKCU":
				default:
					lx_regKey = Registry.CurrentUser;
				break;
				case "HKCR":
					lx_regKey = Registry.ClassesRoot;
				break;
				case "HKLM":
					lx_regKey = Registry.LocalMachine;
				break;
			}

			return getString(lx_regKey, a_keyPath, a_keyName, a_default);
		}

		/// <summary>
		/// Overloads without a default return an empty string when the key or the value is missing.
		/// </summary>
		public static string getString(ZENMEREX_REGKEY a_regKey, string a_keyPath, string a_keyName)
		{
			return getString(a_regKey, a_keyPath, a_keyName, "");
		}

		public static string getString(string a_regKey, string a_keyPath, string a_keyName)
		{
			return getString(a_regKey, a_keyPath, a_keyName, "");
		}

		/// <summary>
		/// The default is passed as "True" or "False" text so that a missing value parses back to
		/// it. A stored value that is not one of those words makes Convert.ToBoolean throw to the
		/// caller.
		/// </summary>
		public static bool getBool(string a_regKey, string a_keyPath, string a_keyName, bool a_default)
		{
			string tmpString = getString(a_regKey, a_keyPath, a_keyName, a_default.ToString());
			return Convert.ToBoolean(tmpString);
		}

		/// <summary>
		/// Unlike getLong, a value that does not parse as a 32-bit integer is reported in a message
		/// box and 0 is returned, not a_default. A long default outside the int range also ends
		/// this way when the value is missing.
		/// </summary>
		public static int getInt(string a_regKey, string a_keyPath, string a_keyName, long a_default)
		{
			string tmpString = getString(a_regKey, a_keyPath, a_keyName, a_default.ToString());
			try
			{
				return Convert.ToInt32(tmpString);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR getInt(" + a_keyPath + "/" + a_regKey + ")");
				return 0;
			}
		}

		/// <summary>
		/// Missing values fall back to a_default; unparsable text throws FormatException or
		/// OverflowException to the caller.
		/// </summary>
		public static long getLong(string a_regKey, string a_keyPath, string a_keyName, long a_default)
		{
			string tmpString = getString(a_regKey, a_keyPath, a_keyName, a_default.ToString());
			return Convert.ToInt64(tmpString);
		}

		/// <summary>
		/// Opens the subkey read-only and returns a_default when either the subkey or the named
		/// value is missing. Otherwise it returns the stored object's ToString, so a DWORD of 5
		/// comes back as "5". Every path that opened the handle closes it.
		/// </summary>
		private static string getString(RegistryKey lx_regKey, string a_keyPath, string a_keyName, string a_default)
		{
			Microsoft.Win32.RegistryKey lx_registry;
			string retval = null;

			lx_registry = lx_regKey.OpenSubKey(a_keyPath, false);
			if (lx_registry == null)
				return a_default;

			object rval = lx_registry.GetValue(a_keyName);
			if(rval == null)
			{
				lx_registry.Close();
				return a_default;
			}

			retval = rval.ToString();

			lx_registry.Close();
			return retval;
		}

		/// <summary>
		/// Opens the path writable and first tries to remove a_keyName as a whole subkey tree; if
		/// that throws, it retries it as a value of that name. Only when both attempts fail are
		/// both messages shown and false returned. A missing path leaves lx_registry null, so both
		/// attempts throw and end in that report.
		/// </summary>
		private static bool deleteKey(RegistryKey lx_regKey, string a_keyPath, string a_keyName)
		{
			Microsoft.Win32.RegistryKey lx_registry;

			try
			{
				lx_registry = lx_regKey.OpenSubKey(a_keyPath, true);
			}
			catch (Exception ex)
			{
				MessageBox.Show("deleteKey(" + a_keyPath + ", " + a_keyName + ")\n" +
					"Error " + ex.Message, ex.Source);
				return false;
			}

			try
			{
				lx_registry.DeleteSubKeyTree(a_keyName);
				lx_registry.Close();
				return true;
			}
			catch (Exception ex)
			{
				try
				{
					lx_registry.DeleteValue(a_keyName);
					lx_registry.Close();
					return true;
				}
				catch (Exception ex1)
				{
					if (lx_registry != null) lx_registry.Close();
					MessageBox.Show("deleteKey(" + a_keyPath + ", " + a_keyName + ")\n" +
						"Error 1: " + ex.Message+ "\n" +
						"Error 2: " + ex1.Message, ex1.Source);
					return false;
				}
			}
		}

		public static bool deleteKey(ZENMEREX_REGKEY regKey, string a_keyPath, string a_keyName)
		{
			Microsoft.Win32.RegistryKey lx_regKey;

			switch(regKey)
			{
				case ZENMEREX_REGKEY.HKCR:
					lx_regKey = Registry.ClassesRoot;
				break;

				case ZENMEREX_REGKEY.HKLM:
					lx_regKey = Registry.LocalMachine;
				break;

				default:
				case ZENMEREX_REGKEY.HKCU:
					lx_regKey = Registry.CurrentUser;
				break;
			}

			return deleteKey(lx_regKey, a_keyPath, a_keyName);
		}

		public static bool deleteKey(string a_regKey, string a_keyPath, string a_keyName)
		{
			Microsoft.Win32.RegistryKey lx_regKey;

			switch(a_regKey)
			{
				case "HKCU":
				default:
					lx_regKey = Registry.CurrentUser;
				break;
				case "HKCR":
					lx_regKey = Registry.ClassesRoot;
				break;
				case "HKLM":
					lx_regKey = Registry.LocalMachine;
				break;
			}

			return deleteKey(lx_regKey, a_keyPath, a_keyName);
		}

		/// <summary>
		/// Writes through the private setString below; unknown enum values go to HKCU.
		/// </summary>
		public static bool setString(ZENMEREX_REGKEY a_regKey, string a_keyPath, string a_keyName, object a_keyValue)
		{
			Microsoft.Win32.RegistryKey lx_regKey;

			switch(a_regKey)
			{
				case ZENMEREX_REGKEY.HKCR:
					lx_regKey = Registry.ClassesRoot;
				break;

				case ZENMEREX_REGKEY.HKLM:
					lx_regKey = Registry.LocalMachine;
				break;

				default:
				case ZENMEREX_REGKEY.HKCU:
					lx_regKey = Registry.CurrentUser;
				break;
			}

			return setString(lx_regKey, a_keyPath, a_keyName, a_keyValue);
		}

		/// <summary>
		/// Uses the same name mapping as getString(string, ...), so unrecognised names write under
		/// HKCU.
		/// </summary>
		public static bool setString(string a_regKey, string a_keyPath, string a_keyName, object a_keyValue)
		{
			Microsoft.Win32.RegistryKey lx_regKey;

			switch(a_regKey)
			{
				case "HKCU":
				default:
					lx_regKey = Registry.CurrentUser;
				break;
				case "HKCR":
					lx_regKey = Registry.ClassesRoot;
				break;
				case "HKLM":
					lx_regKey = Registry.LocalMachine;
				break;
			}

			return setString(lx_regKey, a_keyPath, a_keyName, a_keyValue);
		}

		/// <summary>
		/// Stores the value's text, so true becomes "True", which getBool reads back with
		/// Convert.ToBoolean.
		/// </summary>
		public static bool setBool(string a_regKey, string a_keyPath, string a_keyName, object a_keyValue)
		{
			return setString(a_regKey, a_keyPath, a_keyName, a_keyValue);
		}

		/// <summary>
		/// Also stored as text, which getLong parses with Convert.ToInt64.
		/// </summary>
		public static bool setLong(string a_regKey, string a_keyPath, string a_keyName, object a_keyValue)
		{
			return setString(a_regKey, a_keyPath, a_keyName, a_keyValue);
		}

		/// <summary>
		/// Opens the path writable, creates it when absent, and stores a_keyValue.ToString() as a
		/// string value. Returns false if the key can't be obtained or SetValue throws. A null
		/// a_keyValue throws in ToString and also returns false through the catch.
		/// </summary>
		private static bool setString(RegistryKey lx_regKey, string a_keyPath, string a_keyName, object a_keyValue)
		{
			Microsoft.Win32.RegistryKey lx_registry = lx_regKey.OpenSubKey(a_keyPath, true);
			if (lx_registry == null)
				lx_registry = lx_regKey.CreateSubKey(a_keyPath);
			if (lx_registry == null)
				return false;
			
			try
			{
				lx_registry.SetValue(a_keyName, a_keyValue.ToString());
				lx_registry.Close();
				return true;
			}
			catch
			{
				lx_registry.Close();
				return false;
			}
		}

		/// <summary>
		/// The text read is parsed with Convert.ToUInt32 and widened to UInt64, so only 0 to
		/// 4294967295 parse. A negative a_default such as -1 becomes "-1", which throws when the
		/// value is missing.
		/// </summary>
		public static UInt64 getDWORD(ZENMEREX_REGKEY regKey, string a_keyPath, string a_keyName, long a_default)
		{
			UInt64 retval;

			string ro = getString(regKey, a_keyPath, a_keyName, a_default.ToString());

			retval = Convert.ToUInt32(ro);

			return retval;
		}

		public static UInt64 getDWORD(string regKey, string a_keyPath, string a_keyName, long a_default)
		{
			UInt64 retval;

			string ro = getString(regKey, a_keyPath, a_keyName, a_default.ToString());
			retval = Convert.ToUInt32(ro);

			return retval;
		}

		/// <summary>
		/// Missing values read as "0".
		/// </summary>
		public static UInt64 getDWORD(ZENMEREX_REGKEY regKey, string a_keyPath, string a_keyName)
		{
			UInt64 retval;

			string ro = getString(regKey, a_keyPath, a_keyName, "0");
			retval = Convert.ToUInt32(ro);

			return retval;
		}

		public static UInt64 getDWORD(string regKey, string a_keyPath, string a_keyName)
		{
			UInt64 retval;

			string ro = getString(regKey, a_keyPath, a_keyName, "0");
			retval = Convert.ToUInt32(ro);

			return retval;
		}
	}

	/// <summary>
	/// Parallel arrays hold the names and values. Entries 0 to m_nProperties-1 are live, and
	/// capacity is fixed at construction, 100 by default.
	/// </summary>
	public class zenmerexPropertyBag
	{
		string[] m_property;
		string[] m_value;
		int m_nProperties;
		int m_maxProperties;

		#region public methods
		public zenmerexPropertyBag()
		{
			m_maxProperties = 100;
			m_nProperties = 0;
			m_property = new string[m_maxProperties];
			m_value = new string[m_maxProperties];
		}

		public zenmerexPropertyBag(int nProperties)
		{
			m_maxProperties = nProperties;
			m_nProperties = 0;
			m_property = new string[m_maxProperties];
			m_value = new string[m_maxProperties];
		}

		public int size
		{
			get { return m_nProperties; }
		}

		/// <summary>
		/// An exact, case-sensitive name match replaces the value in place; otherwise the pair is
		/// appended. Returns false only when the name is new and the bag is full. Because query and
		/// update match without regard to case, "Gid" and "gid" can both be stored, and lookups
		/// find whichever comes first.
		/// </summary>
		public bool add(string a_property, string a_value)
		{
			int i;

			for (i=0; i<m_nProperties; i++)
			{
				if (a_property == m_property[i])
				{
					m_value[i] = a_value;
					return true;
				}
			}

			if (m_nProperties >= m_maxProperties) return false;
			lock(this)
			{
				m_property[m_nProperties] = a_property;
				m_value[m_nProperties] = a_value;
				m_nProperties++;
			}
			return true;
		}

		/// <summary>
		/// Fills the freed slot with the last entry, so order is not preserved: removing "a" from
		/// [a,b,c] leaves [c,b]. Returns true whether or not the name was present.
		/// </summary>
		public bool remove(string a_property)
		{
			int i;

			lock(this)
			{
				for (i=0; i<m_nProperties; i++)
				{
					if (a_property == m_property[i])
					{
						if (i+1 == m_nProperties)
						{
							m_nProperties--;
							break;
						}
						m_nProperties--;
						m_property[i] = m_property[m_nProperties];
						m_value[i] = m_value[m_nProperties];
						break;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Case-sensitive, like add.
		/// </summary>
		public bool exists(string a_property)
		{
			lock(this)
			{
				for (int i=0; i<m_nProperties; i++)
				{
					if (a_property == m_property[i])
					{
						return (true);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Names may carry a format suffix: "fileno:z4" looks up "fileno" without regard to case
		/// and zero-pads the value to width 4, so "7" becomes "0007". When no entry matches, the
		/// default is formatted the same way.
		/// </summary>
		public string query(string a_property, string a_default)
		{
			string strFmt="";
			string prop = stripFormatting(a_property, ref strFmt);

			for (int i=0; i<m_nProperties; i++)
			{
				if (string.Compare(prop, m_property[i],true) == 0)
				{
					return formatValue(m_value[i], strFmt);
				}
			}

			return formatValue(a_default, strFmt);
		}

		/// <summary>
		/// The format suffix is stripped but not applied; a stored value that isn't an integer
		/// makes Convert.ToInt32 throw.
		/// </summary>
		public int query(string a_property, int a_default)
		{
			string strFmt="";
			string prop = stripFormatting(a_property, ref strFmt);

			for (int i=0; i<m_nProperties; i++)
			{
				if (string.Compare(prop, m_property[i],true) == 0)
				{
					return Convert.ToInt32(m_value[i]);
				}
			}

			return a_default;
		}

		public bool query(string a_property, bool a_default)
		{
			string strFmt="";
			string prop = stripFormatting(a_property, ref strFmt);

			for (int i=0; i<m_nProperties; i++)
			{
				if (string.Compare(prop, m_property[i],true) == 0)
				{
					return Convert.ToBoolean(m_value[i]);
				}
			}

			return a_default;
		}

		/// <summary>
		/// Matches without regard to case; unlike add, it never appends and returns false when the
		/// name is absent.
		/// </summary>
		public bool update(string a_property, string a_value)
		{
			for (int i=0; i<m_nProperties; i++)
			{
				if (0 == string.Compare(a_property, m_property[i], true))
				{
					m_value[i] = a_value;
					return true;
				}
			}
			return false;
		}

		public bool update(string a_property, int a_value)
		{
			for (int i=0; i<m_nProperties; i++)
			{
				if (0 == string.Compare(a_property, m_property[i], true))
				{
					m_value[i] = a_value.ToString();
					return true;
				}
			}
			return false;
		}

		public bool update(string a_property, bool a_value)
		{
			for (int i=0; i<m_nProperties; i++)
			{
				if (0 == string.Compare(a_property, m_property[i], true))
				{
					m_value[i] = a_value.ToString();
					return true;
				}
			}
			return false;
		}
		#endregion public methods

		#region private methods
		/// <summary>
		/// Splits at the first colon: "time:l10" returns "time" and sets a_formatting to "l10".
		/// With no colon the formatting is empty.
		/// </summary>
		private string stripFormatting(string a_property, ref string a_formatting)
		{
			int pos = a_property.IndexOf(":");

			if (pos == -1)
			{
				a_formatting="";
				return a_property;
			}

			a_formatting = a_property.Substring(pos + 1, a_property.Length - pos - 1);
			return a_property.Substring(0, pos);
		}

		/// <summary>
		/// The first format character picks the padding and the rest is the width, read by
		/// safeStringToInt with 0 as fallback. Formats shorter than two characters, and widths
		/// below the value's length, return the value unchanged. "z" pads zeros on the left, "l"
		/// spaces on the right, and "r" or any other letter spaces on the left, so "ab" with "l4"
		/// gives "ab  ".
		/// </summary>
		private string formatValue(string a_property, string a_formatting)
		{
			string retval;

			if (a_formatting.Length < 2)
			{
				return a_property;
			}

			int s = zenmerexTools.safeStringToInt(a_formatting.Substring(1, a_formatting.Length - 1), 0);
			if (s < a_property.Length)
				return a_property;

			switch (a_formatting.Substring(0, 1).ToLower())
			{
				case "z":
					retval = (a_property.PadLeft(s, '0'));
					break;
				case "l":
					retval = (a_property.PadRight(s, ' '));
					break;
				case "r":
					retval = (a_property.PadLeft(s, ' '));
					break;
				default:
					retval = (a_property.PadLeft(s, ' '));
					break;
			}
			return retval;
		}
		#endregion private methods
	}

	/// <summary>
	/// Summary description for mnetTemplateEval.
	/// </summary>
	public class mnetTemplateEval
	{
		/// <summary>
		/// ltime is a Windows file time converted to local time. Each field is added to avb,
		/// replacing any entry with the same exact name, and the template is then expanded by
		/// parseTemplate with "." and file_extn appended. "mon", "date" and "time" are zero-padded
		/// while "day", "hr", "min" and "sec" are not: at 9:07:03 "hr" is "9" but "time" is
		/// "09-07-03". "wday" holds the weekday name from DayOfWeek.ToString, such as "Monday".
		/// </summary>
		public static string template_evalWt(ref zenmerexPropertyBag avb, string ftemplate,
			string file_extn, int fileno, int groupid,int sid, long ltime)
		{
			DateTime dt = DateTime.FromFileTime(ltime);
			string s = "";

			avb.add("extn", file_extn);
			avb.add("fileno", fileno.ToString());
			avb.add("gid", groupid.ToString());
			avb.add("sid", sid.ToString());
			avb.add("yday", dt.DayOfYear.ToString());
			avb.add("day", dt.Day.ToString());
			avb.add("wday", dt.DayOfWeek.ToString());
			avb.add("mon", dt.Month.ToString().PadLeft(2, '0'));
			avb.add("year", dt.Year.ToString());
			avb.add("hr", dt.Hour.ToString());
			avb.add("min", dt.Minute.ToString());
			avb.add("sec", dt.Second.ToString());
			// Day 5 of month 3 gives "05-03-" followed by the four-digit year.
			avb.add("date", dt.Day.ToString().PadLeft(2, '0') + "-" +
				dt.Month.ToString().PadLeft(2, '0') + "-" + dt.Year.ToString());
			avb.add("time", dt.Hour.ToString().PadLeft(2, '0') + "-" +
				dt.Minute.ToString().PadLeft(2, '0') + "-" + dt.Second.ToString().PadLeft(2, '0'));

			s = zenmerexTools.parseTemplate(ftemplate, avb);
			s = s + "." + file_extn;
			return s;
		}

		/// <summary>
		/// Stamps the name with the current local time; the Wt variant lets callers pass a fixed
		/// time instead.
		/// </summary>
		public static string template_eval(ref zenmerexPropertyBag avb, string ftemplate,
			string file_extn, int fileno, int groupid, int sid)
		{
			long ltime = System.DateTime.Now.ToFileTime();
			return template_evalWt(ref avb, ftemplate, file_extn, fileno, groupid, sid, ltime);
		}

		/// <summary>
		/// Also adds a "suffix" field: the entry pChannelSuffix[groupid] when both the array and
		/// that entry are non-null, otherwise groupid as text. Whenever the array is given, groupid
		/// must be a valid index into it.
		/// </summary>
		public static string template_evalExWt(ref zenmerexPropertyBag avb, string ftemplate,
			string[] pChannelSuffix, string file_extn, int fileno, int groupid, int sid, long ltime)
		{
			DateTime dt = DateTime.FromFileTime(ltime);
			avb.add("extn", file_extn);
			avb.add("fileno", fileno.ToString());
			avb.add("gid", groupid.ToString());
			avb.add("sid", sid.ToString());
			avb.add("yday", dt.DayOfYear.ToString());
			avb.add("day", dt.Day.ToString());
			avb.add("wday", dt.DayOfWeek.ToString());
			avb.add("mon", dt.Month.ToString().PadLeft(2,'0'));
			avb.add("year", dt.Year.ToString());
			avb.add("hr", dt.Hour.ToString());
			avb.add("min", dt.Minute.ToString());
			avb.add("sec", dt.Second.ToString());
			avb.add("date", dt.Day.ToString().PadLeft(2, '0') + "-" +
				dt.Month.ToString().PadLeft(2, '0') + "-" + dt.Year.ToString());
			avb.add("time", dt.Hour.ToString().PadLeft(2, '0') + "-" +
				dt.Minute.ToString().PadLeft(2, '0') + "-" + dt.Second.ToString().PadLeft(2, '0'));
			if (pChannelSuffix != null)
			{
				if (pChannelSuffix[groupid] != null)
					avb.add("suffix", pChannelSuffix[groupid]);
				else
					avb.add("suffix", groupid.ToString());
			}
			else
				avb.add("suffix", groupid.ToString());
			string s;
			s = zenmerexTools.parseTemplate(ftemplate, avb);
			// Only a non-null array entry is also appended after the expanded template, before the
			// extension; with groupid 2 and entry "L" the result ends in "L." plus file_extn. The
			// numeric fallback goes only into the bag.
			if (pChannelSuffix != null)
			{
				if (pChannelSuffix[groupid] != null)
					s = s + pChannelSuffix[groupid] + "." + file_extn;
				else
					s = s + "." + file_extn;
			}
			else
				s = s + "." + file_extn;
			return s;
		}

		/// <summary>
		/// Current-time counterpart of template_evalExWt.
		/// </summary>
		public static string template_evalEx(ref zenmerexPropertyBag avb, string ftemplate,
			string[] ChannelSuffix, string file_extn, int fileno, int groupid, int sid)
		{
			long ltime = System.DateTime.Now.ToFileTime();
			return template_evalExWt(ref avb, ftemplate, ChannelSuffix, file_extn, fileno,
				groupid, sid, ltime);
		}
	}
}
