namespace PelnoVo.FenneNo
{
    // one nav (position) record of a nav file
    public class tbl_navRecord
    {
        public int idx;                     // row of the record in its file, from 0
        public string date;                 // dd/mm/yyyy
        public string time;                 // hh:mm:ss
        public double KP;
        public double DCC;
        public double E;
        public double N;
        public int segmentId;               // linear segment (KP direction) from 0
        public long timestamp;              // seconds since 1970 of date and time
        public string eventCode = "";
        public string eventType = "";
        public string eventComment = "";
        public tbl_mediaGroup mediaSegment; // linked media, or null
        public int mediaSegmentId = -1;     // index of that group in its folder, -1 when none
        public double mediaInPoint;         // seconds into the media
    }
}
