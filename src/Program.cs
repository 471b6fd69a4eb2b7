/*
 * Picks a mode from the first argument, or audit when there is none, after loading the saved
 * options with loadREG. Most modes run one window and then print what the window left behind. The
 * dvr mode instead runs its steps in order on one PelnoVoDVR, printing each result next to the
 * encoder's error message. A mode given too few arguments, or an unknown mode, prints the usage
 * text.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PelnoVo.FenneNo;

namespace PelnoVo
{
	static class Program
	{
		const string usage = "usage: VideoPlayer [audit [MEDIAFOLDER [NAVFILE]]]\n"
			+ "       VideoPlayer nav NAVFILE INDEX [MEDIAFOLDER]\n"
			+ "       VideoPlayer logmap LOGFILE\n"
			+ "       VideoPlayer setup\n"
			+ "       VideoPlayer gpio HOST PORT LETTER [0|1]\n"
			+ "       VideoPlayer dvr STEP...   (set:NAME=VALUE get:NAME open record stop pause still:FILE\n"
			+ "           stillrequest:FILE stillsave:FILE clipopen cliprecord clipstop clipclose bbopen\n"
			+ "           bbrecord bbstop bbclose filename timecode wait:SECONDS close)";

		/// <summary>
		/// Windows Forms windows and common dialogs need a single-threaded apartment on the UI
		/// thread.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			dvrOptions lo_options = new dvrOptions();
			lo_options.loadREG();

			switch (args.Length > 0 ? args[0] : "audit")
			{
				case "audit":
					// The media folder is args[1] or "". The nav file is args[2], or the one saved
					// from the last run.
					w_mediaAudit lo_audit = new w_mediaAudit(args.Length > 1 ? args[1] : "",
						lo_options.lastMediaFile, args.Length > 2 ? args[2] : lo_options.lastNavFile);
					Application.Run(lo_audit);
					// Read after the window has closed, so the next run starts from the files
					// chosen in this one.
					lo_options.lastMediaFile = lo_audit.lastMediaFile;
					lo_options.lastNavFile = lo_audit.lastNavFile;
					lo_options.saveOption("lastMediaFile");
					lo_options.saveOption("lastNavFile");
					Console.WriteLine("media group: " + lo_audit.selectedMediaGroupName);
					Console.WriteLine("nav file: " + (lo_audit.selectedNavFile != null ? lo_audit.selectedNavFile.filename : ""));
					break;
				case "nav":
					if (args.Length < 3) goto default;
					// INDEX is a position in navRecords, which counts only the lines that parsed.
					// A non-number throws FormatException and an index out of range throws
					// ArgumentOutOfRangeException.
					tbl_navRecord lo_record = new tbl_navFile(args[1], true).navRecords[Convert.ToInt32(args[2])];
					tbl_mediaFolder lo_folder = null;
					if (args.Length > 3)
					{
						lo_folder = new tbl_mediaFolder(args[3], true);
						tbl_mediaGroup lo_group = lo_record.mediaSegment;
						// Passed by ref so the window can replace the record, folder or group. The
						// lines printed below read lo_record after the window closes.
						Application.Run(new w_navEditAssign(ref lo_record, ref lo_folder, ref lo_group));
					}
					else
						Application.Run(new w_navEditEvent(ref lo_record));
					Console.WriteLine("event: " + lo_record.eventCode + " | " + lo_record.eventType + " | " + lo_record.eventComment);
					Console.WriteLine("media group: " + (lo_record.mediaSegment != null
						? lo_folder.findMediaGroupId(lo_record.mediaSegment) + " " + lo_record.mediaSegment.baseName : "none"));
					Console.WriteLine("in-point: " + lo_record.mediaInPoint);
					break;
				case "setup":
					PelnoVoLicenseInfo lo_info = new PelnoVoLicenseInfo();
					new PelnoVoLicense().getSerialNumber(ref lo_info, "", "");
					Application.Run(new setup(ref lo_options, ref lo_info, null));
					break;
				case "dvr":
					INETmcEncoder lo_dvr = new PelnoVoDVR(0, 0, 1, 0);
					for (int i = 1; i < args.Length; i++)
					{
						// Splits at the first colon only, so "still:C:\a.jpg" keeps "C:\a.jpg" as
						// the argument.
						string[] lo_step = args[i].Split(new char[] { ':' }, 2);
						string ls_arg = lo_step.Length > 1 ? lo_step[1] : "";
						object lo_result;
						switch (lo_step[0])
						{
							// The name is the text before the first '=' and the value is
							// everything after it, so "set:fileTemplate=a=b" sets fileTemplate to
							// "a=b".
							case "set": lo_result = lo_dvr.SetProperty(ls_arg.Split('=')[0], ls_arg.Substring(ls_arg.IndexOf('=') + 1)); break;
							case "get": lo_result = lo_dvr.GetProperty(ls_arg); break;
							case "open": lo_result = lo_dvr.Open(); break;
							case "record": lo_result = lo_dvr.Record(); break;
							case "stop": lo_result = lo_dvr.Stop(); break;
							case "pause": lo_result = lo_dvr.Pause(); break;
							case "still": lo_result = lo_dvr.Still(ls_arg); break;
							case "stillrequest": lo_result = lo_dvr.StillRequest(ls_arg); break;
							case "stillsave": lo_result = lo_dvr.StillSave(ls_arg); break;
							case "clipopen": lo_result = lo_dvr.ClipOpen(); break;
							case "cliprecord": lo_result = lo_dvr.ClipRecord(); break;
							case "clipstop": lo_result = lo_dvr.ClipStop(); break;
							case "clipclose": lo_result = lo_dvr.ClipClose(); break;
							case "bbopen": lo_result = lo_dvr.BlackBoxOpen(); break;
							case "bbrecord": lo_result = lo_dvr.BlackBoxRecord(); break;
							case "bbstop": lo_result = lo_dvr.BlackBoxStop(); break;
							case "bbclose": lo_result = lo_dvr.BlackBoxClose(); break;
							case "filename": lo_result = lo_dvr.fileName; break;
							case "timecode": lo_result = lo_dvr.recTimecode; break;
							// Fractional seconds work, so "wait:0.5" sleeps 500 ms. The number is
							// read in the current culture.
							case "wait": Thread.Sleep((int)(Convert.ToDouble(ls_arg) * 1000)); lo_result = true; break;
							case "close": lo_dvr.Close(); lo_result = ""; break;
							default: lo_result = "unknown step"; break;
						}
						// The error message is printed after every step, whatever the step
						// returned.
						Console.WriteLine(args[i] + ": " + lo_result + " | " + lo_dvr.getErrorMessage());
					}
					break;
				case "gpio":
					if (args.Length < 4) goto default;
					// A fifth argument sets the line: "1" means true and any other value means
					// false. With no fifth argument the line is read.
					Console.WriteLine(args.Length > 4
						? PelnoVoGPIO.setGPIO(args[1], Convert.ToInt32(args[2]), args[3], args[4] == "1")
						: PelnoVoGPIO.getGPIO(args[1], Convert.ToInt32(args[2]), args[3]));
					break;
				case "logmap":
					if (args.Length < 2) goto default;
					Application.Run(new w_logmapper(args[1], new tbl_logMapFile(args[1])));
					break;
				default:
					Console.WriteLine(usage);
					break;
			}
		}
	}
}
