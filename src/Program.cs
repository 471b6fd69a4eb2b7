using System;
using System.Windows.Forms;
using PelnoVo.FenneNo;

namespace PelnoVo
{
	static class Program
	{
		const string usage = "usage: VideoPlayer [audit [MEDIAFOLDER [NAVFILE]]]\n"
			+ "       VideoPlayer nav NAVFILE INDEX [MEDIAFOLDER]\n"
			+ "       VideoPlayer logmap LOGFILE\n"
			+ "       VideoPlayer setup";

		[STAThread]
		static void Main(string[] args)
		{
			dvrOptions lo_options = new dvrOptions();
			lo_options.loadREG();

			switch (args.Length > 0 ? args[0] : "audit")
			{
				case "audit":
					w_mediaAudit lo_audit = new w_mediaAudit(args.Length > 1 ? args[1] : "",
						lo_options.lastMediaFile, args.Length > 2 ? args[2] : lo_options.lastNavFile);
					Application.Run(lo_audit);
					lo_options.lastMediaFile = lo_audit.lastMediaFile;
					lo_options.lastNavFile = lo_audit.lastNavFile;
					lo_options.saveOption("lastMediaFile");
					lo_options.saveOption("lastNavFile");
					Console.WriteLine("media group: " + lo_audit.selectedMediaGroupName);
					Console.WriteLine("nav file: " + (lo_audit.selectedNavFile != null ? lo_audit.selectedNavFile.filename : ""));
					break;
				case "nav":
					if (args.Length < 3) goto default;
					tbl_navRecord lo_record = new tbl_navFile(args[1], true).navRecords[Convert.ToInt32(args[2])];
					tbl_mediaFolder lo_folder = null;
					if (args.Length > 3)
					{
						lo_folder = new tbl_mediaFolder(args[3], true);
						tbl_mediaGroup lo_group = lo_record.mediaSegment;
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
