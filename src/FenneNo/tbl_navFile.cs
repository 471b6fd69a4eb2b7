/*
 * Reads a comma-separated nav file into navRecords, making one tbl_navRecord for each line whose
 * date, time and four numbers parse, and numbers the records by linear segment as it goes. Passing
 * false for bLoadFileData keeps only the file name, so navRecords stays empty and noSegments stays
 * 0. Segments are found in one pass: each kept record is compared with the kept record before it.
 * noSegments counts KP reversals until the end, where it becomes the number of segments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PelnoVo.FenneNo
{
    // a nav file: CSV with the columns of tbl_logMapFile.csvFieldNames, in that order
    // DATE dd/mm/yyyy, TIME hh:mm:ss, KP, DCC, EASTINGS, NORTHINGS, evtCode, evtType, evtComment
    public class tbl_navFile
    {
        public string filename;
        public List<tbl_navRecord> navRecords = new List<tbl_navRecord>();
        public int noSegments;
        // ctor
        public tbl_navFile(string aFilename, bool bLoadFileData)
        {
            filename = aFilename;
            if (!bLoadFileData)
                return;
            //
            int direction = 0;
            foreach (string line in File.ReadAllLines(aFilename))
            {
                // The limit of 9 fields keeps any commas inside the ninth column as part of the
                // comment.
                string[] f = line.Split(new char[] { ',' }, 9);
                DateTime dt;
                double[] v = new double[4];
                // a header line and lines that do not parse are skipped
                if (f.Length < 6 || !DateTime.TryParseExact(f[0].Trim() + " " + f[1].Trim(), "dd/MM/yyyy HH:mm:ss",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    continue;
                // KP, DCC, EASTINGS, NORTHINGS
                if (!Enumerable.Range(0, 4).All(i => double.TryParse(f[i + 2], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])))
                    continue;
                //
                tbl_navRecord r = new tbl_navRecord();
                // This is the position in navRecords, not the line in the file, so skipped lines
                // leave no gaps.
                r.idx = navRecords.Count;
                r.date = f[0].Trim();
                r.time = f[1].Trim();
                r.KP = v[0];
                r.DCC = v[1];
                r.E = v[2];
                r.N = v[3];
                r.timestamp = Epoch.Epoch.ToUnix(dt);
                r.eventCode = f.Length > 6 ? f[6].Trim() : "";
                r.eventType = f.Length > 7 ? f[7].Trim() : "";
                r.eventComment = f.Length > 8 ? f[8].Trim() : "";
                // a new linear segment starts where KP reverses direction
                if (navRecords.Count > 0)
                {
                    // A repeated KP gives dKP 0 and keeps the current direction. Example: KP 1, 2,
                    // 2, 1 sets direction +1, skips the repeat, and the drop to 1 starts segment
                    // 1, so the segmentIds are 0, 0, 0, 1.
                    double dKP = r.KP - navRecords[navRecords.Count - 1].KP;
                    if (dKP != 0)
                    {
                        if (direction != 0 && Math.Sign(dKP) != direction)
                            noSegments++;
                        direction = Math.Sign(dKP);
                    }
                }
                r.segmentId = noSegments;
                navRecords.Add(r);
            }
            // Turns the reversal count into a segment count, so the example above ends with
            // noSegments 2.
            if (navRecords.Count > 0)
                noSegments++;
        }
    }
}
