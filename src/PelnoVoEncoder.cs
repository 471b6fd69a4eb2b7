/*
 * Keeps the encoder's settings, counters, handles and recording flags in protected fields that a
 * driver fills, and reads them back through plain properties. SetProperty and GetProperty work by
 * name: the string and int overloads call each other, and the virtual string forms let a driver
 * add names and fall back to these. Status comes from the fields alone. isOpen needs a driver to
 * set both the SDK handle and the encoder handle, and getEncoderStatus builds on isOpen. Every
 * operation here records the "Not Supported" error through unsupported() and returns false.
 */
using System;
using System.Collections.Generic;

namespace PelnoVo
{
    /// <summary>
    /// Base of the encoder drivers: the state every driver shares and the INETmcEncoder members
    /// that only read or set it. A driver overrides the operations its device supports; the
    /// others answer false with E_UNSUPPORTED.
    /// </summary>
    public class PelnoVoEncoder : INETmcEncoder
    {
        /// <summary>
        /// A FILETIME counts 100-nanosecond ticks, so one second is 10,000,000 ticks.
        /// </summary>
        protected const long c_FileTimeMultipler = 10000000;            // FILETIME ticks a second
        /// <summary>
        /// FILETIME counts from 1601-01-01 UTC. Subtracting this value and dividing by
        /// c_FileTimeMultipler gives whole seconds since 1970.
        /// </summary>
        protected const long c_UnixTimeOffset = 116444736000000000;     // FILETIME of 1970-01-01

        // Names handled by SetProperty/GetProperty here; a driver adds its own
        private static readonly string[] c_properties = {
            "encoderIP", "encoderCmd", "encoderUser", "encoderPwd",
            "fileTemplate", "clipTemplate", "stillTemplate", "blackboxTemplate",
            "fileNumber", "clipNumber", "stillNumber", "blackboxNumber" };

        protected string m_version = "PelnoVoEncoder,1.0";
        protected string m_type = "";
        protected string m_encoderIP = "";
        protected string m_encoderUser = "";
        protected string m_encoderPwd = "";
        protected int m_encoderCmd = 0;                 // command port
        /// <summary>
        /// isOpen is true only when both this handle and m_encoderHandle are nonzero.
        /// </summary>
        protected int m_hSdk = 0;
        protected int m_encoderHandle = 0;
        /// <summary>
        /// isClipOpen and isBlackBoxOpen test these two handles against zero.
        /// </summary>
        protected int m_clipEncoderHandle = 0;
        protected int m_blackboxEncoderHandle = 0;
        protected int m_w1Hnd = 0;                      // preview window
        protected string m_errMessage = "";
        /// <summary>
        /// These hold the last error written. In this class only unsupported() writes them, and
        /// getErrorMessage and getErrorCode return them as they stand.
        /// </summary>
        protected int m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;

        protected string m_fileTemplate = "";
        protected string m_clipTemplate = "";
        protected string m_stillTemplate = "";
        protected string m_blackboxTemplate = "";
        protected string m_overlayDevice = "";
        protected string m_overlayConfig = "";

        protected string m_fileName = "";
        protected int m_fileNumber = 0;
        protected double m_fileMaxDuration = 0;
        protected int m_fileMaxSize = 0;
        protected double m_Timecode = 0;
        protected long m_recLastQueryTime = 0;          // seconds (FILETIME / c_FileTimeMultipler)

        protected long m_bbLastQueryTime = 0;
        protected double m_bbTimecode = 0;
        protected long m_bbStartTime = 0;               // seconds since 1970
        protected string m_bbName = "";
        protected int m_blackboxNumber = 0;
        protected double m_blackboxMaxDuration = 0;
        protected int m_blackboxMaxSize = 0;

        protected int m_clipNumber = 0;
        protected long m_clipStartTime = 0;             // seconds since 1970
        protected string m_clipName = "";
        protected string m_stillName = "";
        protected int m_stillNumber = 0;

        protected bool ib_isFileRecording = false;
        protected bool ib_isClipRecording = false;
        protected bool ib_isBlackboxRecording = false;

        public PelnoVoEncoder(int appHandle, int msgID, int useWinMsg, int udpPort)
        {
        }

        /// <summary>
        /// Returns false so that the bool operations can return its result directly. The void ones,
        /// such as Close and Shutdown, ignore the result.
        /// </summary>
        protected bool unsupported()
        {
            m_errMessage = "Not Supported";
            m_errCode = PelnoVoEncoderErrorCode.E_UNSUPPORTED;
            return false;
        }

        virtual public string Version
        {
            get { return m_version; }
        }

        virtual public void Shutdown()
        {
            unsupported();
        }

        #region Status
        public string getErrorMessage() { return m_errMessage; }
        public int getErrorCode() { return m_errCode; }
        /// <summary>
        /// Joins the version, a space, the IP, a colon and the command port. With the defaults this
        /// gives "PelnoVoEncoder,1.0 :0".
        /// </summary>
        public string getEncoderInfo() { return m_version + " " + m_encoderIP + ":" + m_encoderCmd; }
        public string getEncoderType() { return m_type; }
        /// <summary>
        /// Only file recording shows as RECORDING, so an open encoder that is recording only a clip
        /// or a blackbox reports OPEN.
        /// </summary>
        public string getEncoderStatus()
        {
            if (!isOpen()) return "CLOSED";
            return ib_isFileRecording ? "RECORDING" : "OPEN";
        }
        #endregion

        #region Properties
        virtual public int previewHwnd
        {
            get { return m_w1Hnd; }
            set { m_w1Hnd = value; }
        }
        public string overlayDevice
        {
            get { return m_overlayDevice; }
            set { m_overlayDevice = value; }
        }
        public string overlayConfig
        {
            get { return m_overlayConfig; }
            set { m_overlayConfig = value; }
        }

        public string fileTemplate
        {
            get { return m_fileTemplate; }
            set { m_fileTemplate = value; }
        }
        public int fileNumber
        {
            get { return m_fileNumber; }
            set { m_fileNumber = value; }
        }
        public double fileMaxDuration
        {
            get { return m_fileMaxDuration; }
            set { m_fileMaxDuration = value; }
        }
        public int fileMaxSize
        {
            get { return m_fileMaxSize; }
            set { m_fileMaxSize = value; }
        }
        virtual public string fileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }
        /// <summary>
        /// The base returns the template unchanged.
        /// </summary>
        virtual public string guessFilename(string asFileTemplate)
        {
            return asFileTemplate;
        }
        virtual public double recTimecode
        {
            get { return m_Timecode; }
            set { m_Timecode = value; }
        }

        public string clipTemplate
        {
            get { return m_clipTemplate; }
            set { m_clipTemplate = value; }
        }
        public int clipNumber
        {
            get { return m_clipNumber; }
            set { m_clipNumber = value; }
        }
        /// <summary>Seconds since the clip started, 0 when no clip is recording.</summary>
        public double clipRecTimecode
        {
            get
            {
                if (!ib_isClipRecording) return 0;
                // Subtracting the 1970 offset from the current FILETIME and dividing by 10,000,000
                // truncates to whole Unix seconds, and m_clipStartTime must be in the same unit.
                // Example: a clip started at second 1000 reads 0 until 1001.0 seconds, then 1.
                return (DateTime.Now.ToFileTimeUtc() - c_UnixTimeOffset) / c_FileTimeMultipler - m_clipStartTime;
            }
        }
        public string clipName
        {
            get { return m_clipName; }
        }

        public string blackboxTemplate
        {
            get { return m_blackboxTemplate; }
            set { m_blackboxTemplate = value; }
        }
        public int blackboxNumber
        {
            get { return m_blackboxNumber; }
            set { m_blackboxNumber = value; }
        }
        public double blackboxMaxDuration
        {
            get { return m_blackboxMaxDuration; }
            set { m_blackboxMaxDuration = value; }
        }
        public int blackboxMaxSize
        {
            get { return m_blackboxMaxSize; }
            set { m_blackboxMaxSize = value; }
        }
        public string blackboxName
        {
            get { return m_bbName; }
            set { m_bbName = value; }
        }
        virtual public double blackboxTimecode
        {
            get { return m_bbTimecode; }
            set { m_bbTimecode = value; }
        }

        public string stillTemplate
        {
            get { return m_stillTemplate; }
            set { m_stillTemplate = value; }
        }
        public int stillNumber
        {
            get { return m_stillNumber; }
            set { m_stillNumber = value; }
        }
        public string stillName
        {
            get { return m_stillName; }
        }

        /// <summary>
        /// Text properties are stored exactly as given. The five numeric names go through
        /// int.TryParse, so text that is not an integer returns false and leaves the field
        /// unchanged. An unknown name returns false.
        /// </summary>
        virtual public bool SetProperty(string aProperty, string aValue)
        {
            int li_value;
            switch (aProperty)
            {
                case "encoderIP": m_encoderIP = aValue; return true;
                case "encoderUser": m_encoderUser = aValue; return true;
                case "encoderPwd": m_encoderPwd = aValue; return true;
                case "fileTemplate": m_fileTemplate = aValue; return true;
                case "clipTemplate": m_clipTemplate = aValue; return true;
                case "stillTemplate": m_stillTemplate = aValue; return true;
                case "blackboxTemplate": m_blackboxTemplate = aValue; return true;
                case "encoderCmd":
                case "fileNumber":
                case "clipNumber":
                case "stillNumber":
                case "blackboxNumber":
                    // Short-circuit: the int overload runs only when the parse succeeds.
                    return int.TryParse(aValue, out li_value) && SetProperty(aProperty, li_value);
                default: return false;
            }
        }
        /// <summary>
        /// Numeric names are stored directly. Any other name is turned into text and handled by the
        /// string overload, so SetProperty("encoderIP", 5) stores "5".
        /// </summary>
        public bool SetProperty(string aProperty, int aValue)
        {
            switch (aProperty)
            {
                case "encoderCmd": m_encoderCmd = aValue; return true;
                case "fileNumber": m_fileNumber = aValue; return true;
                case "clipNumber": m_clipNumber = aValue; return true;
                case "stillNumber": m_stillNumber = aValue; return true;
                case "blackboxNumber": m_blackboxNumber = aValue; return true;
                // This does not loop back: the string overload calls this overload only for the
                // five names handled above.
                default: return SetProperty(aProperty, aValue.ToString());
            }
        }
        /// <summary>
        /// An unknown name returns false and leaves aValue as it was.
        /// </summary>
        virtual public bool GetProperty(string aProperty, ref string aValue)
        {
            switch (aProperty)
            {
                case "encoderIP": aValue = m_encoderIP; return true;
                case "encoderCmd": aValue = m_encoderCmd.ToString(); return true;
                case "encoderUser": aValue = m_encoderUser; return true;
                case "encoderPwd": aValue = m_encoderPwd; return true;
                case "fileTemplate": aValue = m_fileTemplate; return true;
                case "clipTemplate": aValue = m_clipTemplate; return true;
                case "stillTemplate": aValue = m_stillTemplate; return true;
                case "blackboxTemplate": aValue = m_blackboxTemplate; return true;
                case "fileNumber": aValue = m_fileNumber.ToString(); return true;
                case "clipNumber": aValue = m_clipNumber.ToString(); return true;
                case "stillNumber": aValue = m_stillNumber.ToString(); return true;
                case "blackboxNumber": aValue = m_blackboxNumber.ToString(); return true;
                default: return false;
            }
        }
        /// <summary>
        /// Works through the virtual string overload, so a driver's own names also work here when
        /// their text is an integer. On any failure aValue is left unchanged. Example: fileTemplate
        /// holding "clip" gives false.
        /// </summary>
        public bool GetProperty(string aProperty, ref int aValue)
        {
            string ls_value = "";
            int li_value;
            if (!GetProperty(aProperty, ref ls_value) || !int.TryParse(ls_value, out li_value))
                return false;
            aValue = li_value;
            return true;
        }
        /// <summary>
        /// An unknown name and a property set to "" both give "", so callers cannot tell them apart
        /// here.
        /// </summary>
        public string GetProperty(string aProperty)
        {
            string ls_value = "";
            GetProperty(aProperty, ref ls_value);
            return ls_value;
        }
        /// <summary>
        /// Lists only the names in c_properties, in that order, but reads each value through the
        /// virtual GetProperty, so a driver's override supplies the values. Names a driver adds are
        /// not listed.
        /// </summary>
        public List<string[]> ListProperties()
        {
            List<string[]> lx_list = new List<string[]>();
            foreach (string ls_name in c_properties)
                lx_list.Add(new string[] { ls_name, GetProperty(ls_name) });
            return lx_list;
        }
        #endregion

        #region Operations
        virtual public bool Open() { return unsupported(); }
        virtual public void Close() { unsupported(); }
        public bool isOpen() { return m_hSdk != 0 && m_encoderHandle != 0; }

        /// <summary>
        /// Passes the current file, clip and still templates. The blackbox template is not part of
        /// this call.
        /// </summary>
        public void SyncFileTemplates()
        {
            SyncFileTemplates(m_fileTemplate, m_clipTemplate, m_stillTemplate);
        }
        virtual public void SyncFileTemplates(string fileTemplate, string clipTemplate, string stillTemplate)
        {
            unsupported();
        }
        /// <summary>
        /// The overloads share one fallback. A driver has to override each overload it supports,
        /// because an override of one overload does not change the others.
        /// </summary>
        virtual public bool Record() { return unsupported(); }
        virtual public bool Record(string fileTemplate, int durationSeconds, int fileNumber) { return unsupported(); }
        virtual public bool Record(int durationSeconds) { return unsupported(); }
        /// <summary>
        /// isFileRecording and fileRecording read the same flag. Only a driver sets it.
        /// </summary>
        public bool isFileRecording() { return ib_isFileRecording; }
        public bool fileRecording
        {
            get { return ib_isFileRecording; }
        }
        virtual public bool Pause() { return unsupported(); }
        virtual public bool Stop() { return unsupported(); }

        virtual public bool Still(string asFilename) { return unsupported(); }
        virtual public bool StillRequest(string asFilename) { return unsupported(); }
        virtual public bool StillSave(string asFilename) { return unsupported(); }

        virtual public bool ClipOpen() { return unsupported(); }
        virtual public bool ClipClose() { return unsupported(); }
        /// <summary>
        /// True once a driver's ClipOpen has stored a nonzero clip handle.
        /// </summary>
        public bool isClipOpen() { return m_clipEncoderHandle != 0; }
        public bool isClipRecording() { return ib_isClipRecording; }
        virtual public bool ClipRecord() { return unsupported(); }
        virtual public bool ClipRecord(string asFilename, int aDuration, int aFilenumber) { return unsupported(); }
        virtual public bool ClipRecord(int aDuration) { return unsupported(); }
        virtual public bool ClipStop() { return unsupported(); }

        virtual public bool BlackBoxOpen() { return unsupported(); }
        virtual public bool BlackBoxClose() { return unsupported(); }
        /// <summary>
        /// Mirrors isClipOpen, using the blackbox handle.
        /// </summary>
        public bool isBlackBoxOpen() { return m_blackboxEncoderHandle != 0; }
        public bool isBlackBoxRecording() { return ib_isBlackboxRecording; }
        virtual public bool BlackBoxRecord() { return unsupported(); }
        virtual public bool BlackBoxStop() { return unsupported(); }
        #endregion
    }
}
