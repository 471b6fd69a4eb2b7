using System;
using System.Windows.Forms;
using PelnoVo.FenneNo;

namespace PelnoVo
{
	static class Program
	{
		const string usage = "usage: VideoPlayer logmap LOGFILE";

		[STAThread]
		static void Main(string[] args)
		{
			dvrOptions lo_options = new dvrOptions();
			lo_options.loadREG();

			switch (args.Length > 0 ? args[0] : "")
			{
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
