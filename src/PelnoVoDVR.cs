/*
 * Controls a video recorder over UDP text commands and implements the PelnoVoEncoder operations
 * for file, still, clip and black-box recording. Open pings the host, opens a UDP handle, claims
 * the preview, backs up the recorder's settings and points its output paths at the configured
 * templates. Close stops any file recording, restores that backup and releases the handle.
 * Commands go through SendMediaNET, which returns the reply with trailing line breaks removed, or
 * an empty string while no encoder handle is held; most operations match that reply against fixed
 * texts to set m_errCode and m_errMessage. Local paths are translated for the recorder with
 * m_localBasePath and m_remoteBasePath, and the recorder's still name is mapped back the same way.
 * State lives in base-class flags such as m_hSdk, m_encoderHandle and the ib_is...Recording
 * booleans, so Open must succeed before file, still and clip calls do anything.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;

using System.Runtime.InteropServices;
using System.Security;

namespace PelnoVo
{
    /// <summary>
    /// DVRIHD Encoder Class
    /// </summary>
    class PelnoVoDVR : PelnoVoEncoder
    {
        #region DLL Imports
        /// <summary>
        /// Native entry points used by this class are mnapi_udp_openEx, mnapi_udp_close,
        /// mnapi_send_udpcmdEx and mp4api_templateEval; the user32 window functions are declared
        /// alongside them.
        /// </summary>
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern string mnapi_version();
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_set_callback(int winHandle, int winEvent);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_shutdown();
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_getlasterror();

        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_getmsg_handle(int a_msgid);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_getmsg_event(int a_msgid);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_debugmode(int a_mode);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_sleep(int a_timeMilliSecs);

        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_time2str(int timeVal, StringBuilder buffer);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_tic2str(int timeVal, StringBuilder buffer);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_gettime();

        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_ping(string ipAddres, int port, int timeOut); // Encoder Recognition / Setup Stuff

        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_open_udplistener(int port, int hWnd, int msgId);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_udplisten_reply(int hTcp, string szMsg);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern string mnapi_udplisten_getdata(int hTcp);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_open_udpQlistener(int port, int hWnd, int msgId);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_udpQlisten_reply(int hTcp, int qIndex, string szMsg);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern string mnapi_udpQlisten_getdata(int hTcp, ref int pQindex);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_udp_open();
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_udp_openEx(string HostName, int PortNo);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_udp_close(int hSdk);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_udp_parse(int hSdk, string szCmdResult);
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_send_udpcmd(
            string HostName,
            string szCmd,
            int wTimeOut,
            StringBuilder szRval);
        /// <summary>
        /// SendMediaNETex calls this with m_encoderIP, m_encoderCmd as the port and a 4096-capacity
        /// builder for szRval. It reads only the builder's text and never the int result.
        /// </summary>
        [DllImport("mnetsdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mnapi_send_udpcmdEx(
            string HostName,
            int PortNo,
            string szCmd,
            int wTimeOut,
            StringBuilder szRval);

        /// <summary>
        /// The clip methods call this with a template, the extension "mpg", m_clipNumber and a
        /// 1024-capacity builder. They then use the builder's text as the full local clip file
        /// name.
        /// </summary>
        [DllImport("mp4sdk.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int mp4api_templateEval(
            string pTemplate,
            string pFileExtension,
            int fileNumber,
            StringBuilder pFileName);

        [DllImport("user32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, IntPtr windowTitle);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        #endregion
        #region  Member Vars
        /// <summary>
        /// Port number sent in the "signal udp" command at the end of Open. It is read only when
        /// m_encoderUseUdp is true; otherwise the constructor leaves it 0.
        /// </summary>
        private int m_encoderUdpPort = 0;
        /// <summary>
        /// True when the constructor was given useWinMsg 0. Open then registers this port and an
        /// address with the recorder through "signal udp".
        /// </summary>
        private bool m_encoderUseUdp = false;
        #endregion

        #region DVR 2 Encoder directory transiataion
        /// <summary>
        /// Base path as the recorder sees it. It is passed, together with m_localBasePath, to every
        /// local2remoteFileName and remote2localFileName call in the setup, still and clipstart
        /// commands.
        /// </summary>
        private string m_remoteBasePath = "";
        /// <summary>
        /// Local counterpart of m_remoteBasePath. Both are set only through SetProperty and stay
        /// empty until then.
        /// </summary>
        private string m_localBasePath = "";
        /// <summary>
        /// Cached result of the process scan; it is false when a window with one of the recorder's
        /// captions runs on this machine. The constructor sets it, and it is refreshed only when
        /// _isDVR_remote is called with true, as Open does.
        /// </summary>
        private bool m_isDVRremote = false;
        #endregion
        #region PelnoVoDVR Constructor/Destructor/PelnoVoEncoder Properties and Functions
        // useWinMsg: 0 => use UDP otherwise .NET Message

        public PelnoVoDVR(int appHandle, int msgID, int useWinMsg, int udpPort)
            : base(appHandle, msgID, 0, 0)
        {
            // The base constructor gets 0 for its last two arguments; host, port and transport are
            // set below instead.
            m_version = "PelnoVoDVRi,1.0";
            m_type = "DVRi";
            // m_encoderIP starts as the loopback address. m_encoderCmd is not a command code:
            // SendMediaNETex and Open pass it as the UDP port number.
            m_encoderIP = "127.0.0.1";
            m_encoderUser = "";
            m_encoderPwd = "";
            m_encoderCmd = 1259; // DVRi service port is 1259
            // The process scan runs once here so that m_isDVRremote has a value before Open. Open
            // runs it again, which picks up a recorder that was started or stopped in between.
            if (_check4DVR() == true)
            {
                m_isDVRremote = false; // DVRi running on the machine
            }
            else
            {                   // DVRi not running on the machine
                m_isDVRremote = true; // DVRi remote
            }
            // Any nonzero useWinMsg turns UDP signalling off and discards udpPort.
            if (useWinMsg == 0)
            {
                m_encoderUseUdp = true;
                m_encoderUdpPort = udpPort;
            }
            else
            {
                m_encoderUdpPort = 0;
                m_encoderUseUdp = false;
            }
        }

        /// <summary>
        /// If the object is collected while still open, the finalizer calls Close. Close sends the
        /// stop, restore and preview-off commands and closes the handle, and then m_hSdk is cleared
        /// here.
        /// </summary>
        ~PelnoVoDVR()
        {
            if (m_hSdk != 0)
            {
                // Close is called only while a handle is held; otherwise only the SDK flag is
                // reset.
                if (m_encoderHandle != 0) Close();
                m_hSdk = 0;
            }
        }

        /// <summary>
        /// Returns a fixed driver version text, separate from the m_version string set in the
        /// constructor.
        /// </summary>
        override public string Version	// Driver Version
        {
            get
            {
                return "1.0";
            }
        }

        /// <summary>
        /// LP__Shutdown
        /// </summary>
        /// <remarks>
        /// 1. Not part of Class Interface
        /// </remarks>
        override public void Shutdown()
        {
            // Unlike Close, this only closes the UDP handle and clears the flags. It sends no
            // stop, settings-restore or preview-off command, so the recorder keeps the setup Open
            // gave it.
            if (m_hSdk != 0)
            {
                if (m_encoderHandle != 0)
                {
                    PelnoVoDVR.mnapi_udp_close(m_encoderHandle);
                    m_encoderHandle = 0;
                }
                m_hSdk = 0;
            }
        }

        /// <summary>
        /// Every recorder command in this class passes through here with the fixed timeout. Callers
        /// compare the returned text with exact reply strings, so the trimming done in
        /// SendMediaNETex matters to every caller.
        /// </summary>
        private string SendMediaNET(string szCommand)
        {
            // The 1500 is passed as the wTimeOut argument of mnapi_send_udpcmdEx, in milliseconds.
            return SendMediaNETex(szCommand, 1500);
        }	// L__SendMediaNET

        /// <summary>
        /// Returns "" without sending anything when m_encoderHandle is 0. Callers that test reply
        /// prefixes or lengths therefore see a closed encoder as a failed or too-short reply.
        /// </summary>
        private string SendMediaNETex(string szCommand, int timeOutMilliseconds)
        {
            StringBuilder szResult = new StringBuilder(4096); // 4096 == maxBuffer;
            string retVal;

            if (m_encoderHandle != 0)
            {
                // The native int result is not read, so a timeout or send failure shows only
                // through the text left in the builder.
                PelnoVoDVR.mnapi_send_udpcmdEx(m_encoderIP, m_encoderCmd, szCommand, timeOutMilliseconds, szResult);
                retVal = szResult.ToString();
                // Only trailing CR and LF characters are removed, so "CINSP: RECORD ok\r\n"
                // becomes "CINSP: RECORD ok" and matches the literal tests exactly. Leading or
                // inner line breaks stay in the text.
                retVal = retVal.TrimEnd(new char[] { '\r', '\n' });
                return retVal;
            }
            return "";
        }	// L__SendMediaNETex

        /// <summary>
        /// With forceCheck false this returns the cached m_isDVRremote without scanning processes.
        /// Open passes true; previewHwnd and the UDP signal setup pass false and reuse that result.
        /// </summary>
        private bool _isDVR_remote(bool forceCheck)
        {
            if (forceCheck)
            {
                m_isDVRremote = !_check4DVR();
            }
            return m_isDVRremote;
        }

        /// <summary>
        /// Walks every running process and returns true as soon as one main window title starts
        /// with either caption. The test is an ordinal, case-sensitive comparison of the leading
        /// characters, made through Substring and ==.
        /// </summary>
        private bool _check4DVR()
        {
            string mainWindowTitle;
            string captionLookFor = "PelnoVo Marine - Digital Video Inspector"; // DVR
            string captionLookForHD = "PelnoVo Marine : DVRiHD";                // DVRi
            System.Diagnostics.Process[] compressRunning = System.Diagnostics.Process.GetProcesses();

            foreach (System.Diagnostics.Process p in compressRunning)
            {
                mainWindowTitle = p.MainWindowTitle;
                // The length test keeps Substring in range, and processes without a main window
                // have an empty title and are skipped. A title made of a caption followed by extra
                // text, for example " - 2", still matches, because only the leading characters are
                // compared.
                if (mainWindowTitle.Length >= captionLookFor.Length)
                {
                    if (mainWindowTitle.Substring(0, captionLookFor.Length) == captionLookFor)
                        return true;
                }
                if (mainWindowTitle.Length >= captionLookForHD.Length)
                {
                    if (mainWindowTitle.Substring(0, captionLookForHD.Length) == captionLookForHD)
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region PelnoVoEncoder Properties and Functions
        #region Files
        /// <summary>
        /// Queries "get store_now" when the current file time divided by c_FileTimeMultipler is
        /// past m_recLastQueryTime, or when no name is cached yet. Otherwise it returns m_fileName
        /// directly, so repeated reads within one such unit send nothing.
        /// </summary>
        override public string fileName							// Most recently recorded filename as filled in from template
        {
            get
            {
                // get fileName for last one recorded
                long lngNow = DateTime.Now.ToFileTime() / c_FileTimeMultipler;
                if ((lngNow > m_recLastQueryTime) || (m_fileName == ""))
                {
                    string szkey = "";
                    string szVal = "";
                    string szCmd;
                    string szRsp;

                    // The query stamp is set before sending, so a failed or short reply still
                    // blocks another query until the next unit. recTimecode, by contrast, sets the
                    // stamp only after a usable reply.
                    m_recLastQueryTime = lngNow;

                    szCmd = "get store_now";
                    szRsp = SendMediaNET(szCmd);
                    // Replies of 30 characters or fewer, including the empty reply of a closed
                    // encoder, leave both m_fileName and m_Timecode unchanged.
                    if (szRsp.Length > 30)
                    {
                        // Two f_getarg1 calls take successive pieces off the front of szRsp. The
                        // attribute popped from the second piece feeds m_Timecode, and the
                        // attribute then popped from what remains of szRsp gives the file name.
                        szCmd = qsrTools.f_getarg1(ref szRsp);  // CINSP: EL STORE now=[ status="idle" ...
                        szCmd = qsrTools.f_getarg1(ref szRsp);  // frame_time="2003/12/09-11:14:09.048123" timecode=1174.052042 timebase=29.970000 filename="d:\video\current.av2" />
                        qsrTools.f_pop_atrval(szCmd, ref szkey, ref szVal);
                        try { m_Timecode = Convert.ToDouble(szVal); }
                        catch { m_Timecode = 0; }
                        qsrTools.f_pop_atrval(szRsp, ref szkey, ref szVal);
                        // Only the base name is kept, so the directory reported by the recorder,
                        // which may be a remote path, is dropped.
                        m_fileName = qsrTools.basename(szVal);
                    }
                }
                return (m_fileName);
            }
        }

        /// <summary>
        /// Returns the template unchanged; no recorder query is made.
        /// </summary>
        public override string guessFilename(string asTemplate) // Query if check then guess latest media filename
        {
            return asTemplate;
        }

        /// <summary>
        /// Reads share the "get store_now" parsing with fileName and refresh m_fileName as well.
        /// The stamp is set only when the reply is longer than 30 characters, so while the recorder
        /// gives short or empty replies every read past the stamp queries again.
        /// </summary>
        override public double recTimecode						// latest recording Timecode
        {
            get	// check timecode if we are recording
            {
                long lngNow = DateTime.Now.ToFileTime() / c_FileTimeMultipler;
                if (lngNow > m_recLastQueryTime)
                {
                    string szkey = "";
                    string szVal = "";
                    string szCmd;
                    string szRsp;

                    szCmd = "get store_now";
                    szRsp = SendMediaNET(szCmd);
                    if (szRsp.Length > 30)
                    {
                        m_recLastQueryTime = lngNow;
                        szCmd = qsrTools.f_getarg1(ref szRsp);
                        szCmd = qsrTools.f_getarg1(ref szRsp);
                        qsrTools.f_pop_atrval(szCmd, ref szkey, ref szVal);
                        try { m_Timecode = Convert.ToDouble(szVal); }
                        catch { m_Timecode = 0; }
                        qsrTools.f_pop_atrval(szRsp, ref szkey, ref szVal);
                        m_fileName = qsrTools.basename(szVal);
                    }
                }
                return (m_Timecode);
            }
            set	// update timecode
            {
                // A value below the current timecode is stored without touching the query stamp,
                // so the next read may query the recorder at once. An equal or larger value sets
                // the stamp to now, so reads within the current unit return the value just set.
                if (m_Timecode > value)
                {	// new start of recording as timecode wound back?
                    m_Timecode = value;
                }
                else
                {	// allow i_still_gap to elapse before next query
                    m_recLastQueryTime =
                        (DateTime.Now.ToFileTime() / c_FileTimeMultipler);
                    m_Timecode = value;
                }
            }
        }

        /// <summary>
        /// Setting a timecode also opens the black box implicitly: when m_blackboxEncoderHandle is
        /// 0, it becomes 1 and ib_isBlackboxRecording becomes true. After that, BlackBoxRecord
        /// reports E_ALREADYRECORDING and BlackBoxStop will send "bbstop".
        /// </summary>
        override public double blackboxTimecode						// Update BlackBox Timecode property
        {
            set	// store
            {
                if (m_blackboxEncoderHandle == 0)
                {
                    m_blackboxEncoderHandle = 1;	// to indicate blackbox is open
                    ib_isBlackboxRecording = true;
                }
                // m_bbLastQueryTime uses the same file-time quotient as the recording query stamps
                // above.
                m_bbLastQueryTime =							// Set time of last timecode update
                    (DateTime.Now.ToFileTime() / c_FileTimeMultipler);
                m_bbTimecode = value;			// Save passed sunchronized timecode
                // m_bbStartTime is the current Unix-epoch time in seconds less the timecode; with
                // a timecode of 12.7 and a current time of 1000000 seconds it becomes 999988,
                // because the (int) cast drops the fraction.
                m_bbStartTime = (int)((DateTime.Now.ToFileTimeUtc() - c_UnixTimeOffset) / c_FileTimeMultipler)
                    - (int)m_bbTimecode;	// Save the filetime value that timecode 0 relates to
            }
        }
        #endregion
        #region Connection Management
        /// <summary>
        /// The getter returns the stored handle. The setter stores a new handle and, only while the
        /// encoder is open, asks the recorder to switch its preview to it.
        /// </summary>
        override public int previewHwnd							// Set the preview window handle
        {
            get { return (m_w1Hnd); }
            set
            {
                // Setting the same handle again sends nothing and reports E_SUCCESS as
                // "AlreadyOpen".
                if (m_w1Hnd != value)
                {	// change preview window
                    m_w1Hnd = value;
                    // While closed, the new handle is still stored and Not Open is reported; Open
                    // later sends it in its own preview command.
                    if (m_encoderHandle != 0)
                    {
                        string szRtn;
                        // Uses the cached remote flag. A remote recorder gets "preview emulate"
                        // instead of a window handle, because a window handle number only refers
                        // to a window on this machine.
                        if (_isDVR_remote(false))
                            szRtn = SendMediaNET(
                                "preview emulate");
                        else
                            szRtn = SendMediaNET(
                                "preview " + m_w1Hnd.ToString());
                        // Unlike Open, a LOCAL OK or FAILED reply here keeps the encoder open and
                        // only reports E_NOPREVIEW. An empty or unknown reply gives E_NOTOPEN,
                        // although m_encoderHandle stays set.
                        switch (szRtn)
                        {
                            case "CINSP: set preview REMOTE OK":
                                m_errMessage = "Encoder Open OK";
                                m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                                break;
                            case "CINSP: set preview LOCAL OK":
                                m_errMessage = "Encoder Open OK : PreviewDisabled";
                                m_errCode = PelnoVoEncoderErrorCode.E_NOPREVIEW;
                                break;
                            case "CINSP: set preview FAILED":
                                m_errMessage = "Encoder Open OK : PreviewFailed";
                                m_errCode = PelnoVoEncoderErrorCode.E_NOPREVIEW;
                                break;
                            default:
                                m_errMessage = "No Response";
                                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                                break;
                        }
                    }
                    else
                    {
                        m_errMessage = "Not Open";
                        m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                    }

                }
                else
                {
                    m_errMessage = "Encoder Preview AlreadyOpen";
                    m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                }
            }
        }

        /// <summary>
        /// Steps, in order: set the SDK flag, refuse a second open, ping the host, open the UDP
        /// handle and claim the preview. Then back up the recorder's settings, send the output
        /// paths and, when configured, register the UDP signal target. A preview failure after the
        /// handle is opened closes it again and returns false.
        /// </summary>
        override public bool Open()							// Open connections to the hardware encoder
        {
            string szCmd = "";
            string szRsp = "";
            string szPath;
            string szPrefix;
            string szRemPath;
            string szClipPath;
            string szClipPrefix;
            string szRemClipPath;
            string szStillPath;
            string szStillPrefix;
            string szRemStillPath;

            // m_hSdk is used only as a 0/1 flag. The first Open sets it and clears any stale
            // encoder handle.
            if (m_hSdk == 0)
            {
                m_hSdk = 1;
                m_encoderHandle = 0;
            }
            if (m_hSdk != 0)
            {
                if (m_encoderHandle != 0)
                {
                    m_errMessage = "Encoder Already Open";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYOPEN;
                    return false;
                }
                // A host that does not answer PelnoVoLanProbe.ping fails before any handle is
                // opened, so m_encoderHandle stays 0.
                if (PelnoVoLanProbe.ping(m_encoderIP) == false)
                {
                    m_errMessage = "Encoder NotResponding";
                    m_errCode = PelnoVoEncoderErrorCode.E_CONNECT;
                    return false;
                }

                m_encoderHandle = PelnoVoDVR.mnapi_udp_openEx(m_encoderIP, m_encoderCmd);
                if (m_encoderHandle == 0) m_encoderHandle = 1; // to stop repeated attempts
                if (m_encoderHandle != 0)
                {
                    // The process scan is forced here. Later calls to _isDVR_remote(false) reuse
                    // this result until the next Open.
                    if (_isDVR_remote(true))
                        szCmd = "preview emulate";	// Remote DVRi can't access local camera drivers
                    else
                        szCmd = "preview " + m_w1Hnd.ToString();
                    szRsp = SendMediaNET(szCmd);
                    // Only "CINSP: set preview REMOTE OK" lets Open continue. Every other reply,
                    // including an empty one, closes the handle and returns false with the reply
                    // text or an offline message.
                    switch (szRsp)
                    {
                        case "CINSP: set preview REMOTE OK":
                            m_errMessage = "Encoder Open OK";
                            m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                            break;
                        case "CINSP: set preview LOCAL OK":
                            m_errMessage = "DVRi GetPreview(" + m_w1Hnd.ToString() + ") Refused";
                            m_errCode = PelnoVoEncoderErrorCode.E_NOPREVIEW;
                            // The handle is closed and zeroed before returning, so a later Open
                            // starts again instead of reporting E_ALREADYOPEN.
                            PelnoVoDVR.mnapi_udp_close(m_encoderHandle);
                            m_encoderHandle = 0;
                            return false;
                        case "CINSP: set preview FAILED":
                            m_errMessage = "DVRi GetPreview Failed";
                            m_errCode = PelnoVoEncoderErrorCode.E_NOPREVIEW;
                            PelnoVoDVR.mnapi_udp_close(m_encoderHandle);
                            m_encoderHandle = 0;
                            return false;
                        default:
                            if (szRsp.Length > 0)
                                m_errMessage = "DVRi Not Responding [" + szRsp + "]";
                            else
                                m_errMessage = "DVRi OffLine";
                            m_errCode = PelnoVoEncoderErrorCode.E_CONNECT;
                            PelnoVoDVR.mnapi_udp_close(m_encoderHandle);
                            m_encoderHandle = 0;
                            return false;
                    }

                    // DVR2 uses base/relative directories to put file from device root
                    // DVRi allows for absolute directory specification for local files
                    // DVRi doesn't know whether DVR2 is local or remote

                    szPath = qsrTools.dirname(m_fileTemplate);
                    // Each of the three templates is split into a directory, which is translated
                    // to the recorder's path, and a base name, which becomes the prefix for store,
                    // clip or still output.
                    szPrefix = qsrTools.basename(m_fileTemplate);
                    szRemPath = qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath);
                    szClipPath = qsrTools.dirname(m_clipTemplate);
                    szClipPrefix = qsrTools.basename(m_clipTemplate);
                    szRemClipPath = qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szClipPath);
                    szStillPath = qsrTools.dirname(m_stillTemplate);
                    szStillPrefix = qsrTools.basename(m_stillTemplate);
                    szRemStillPath = qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szStillPath);

                    // The backup is taken before the setup changes below. Close restores it with
                    // "set loadRegBackup", so the recorder's previous settings come back when this
                    // connection closes through Close.
                    szCmd = "set saveRegBackup";															// Backup all parameters before harmful changes
                    szRsp = SendMediaNET(szCmd);
                    // The store, clip and still add_* options are all set to false in the same
                    // command that sets each path and prefix. The reply is not checked, so Open
                    // reports success even if the recorder refuses this setup.
                    szCmd = "set setup " +
                        "store_path=\"" + szRemPath + "\" store_prefix=\"" + szPrefix + "\"" +	                    // Now specify DVR2 output filenames and clear unused failes
                        " store_add_ssno=false store_add_seqno=false store_add_date=false store_add_time=false" +
                        " clip_path=\"" + szRemClipPath + "\" clip_prefix=\"" + szClipPrefix + "\"" +
                        " clip_add_seqno=false clip_add_date=false clip_add_time=false" +
                        " still_path=\"" + szRemStillPath + "\" still_prefix=\"" + szStillPrefix + "\"" +
                        " still_add_seqno=false still_add_date=false still_add_time=false";
                    szRsp = SendMediaNET(szCmd);
                    m_errMessage = "DVRi Ready";
                    m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                    // The recorder is given this port and an address where it can reach this
                    // machine. That is the local IP from PelnoVoMNET.GetLocalIPAddress when the
                    // recorder is remote, and the loopback address when it runs here. The reply is
                    // ignored.
                    if (m_encoderUseUdp)
                    {
                        if (_isDVR_remote(false))//to add support for more than one connection
                            szCmd = "signal udp " + m_encoderUdpPort.ToString() + " " + PelnoVoMNET.GetLocalIPAddress();
                        else
                            szCmd = "signal udp " + m_encoderUdpPort.ToString() + " 127.0.0.1";
                        szRsp = SendMediaNET(szCmd);
                    }
                    return true;
                }
                else
                {
                    m_errMessage = "Could not initialise UDP Port";
                    m_errCode = PelnoVoEncoderErrorCode.E_CONNECT;
                    return false;
                }
            }
            m_errMessage = "DVRi SDK Failed to Initialise";
            m_errCode = PelnoVoEncoderErrorCode.E_INITFAILED;
            return false;
        }

        /// <summary>
        /// Requires both flags to be set, and ignores every reply. It stops a running file
        /// recording first, then restores the settings saved by Open, turns the preview off and
        /// closes the handle.
        /// </summary>
        override public void Close()						// Close connections to the hardware encoders
        {
            string szCommand;
            string szResponse;
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isFileRecording)
                {
                    SendMediaNET("stop");
                    ib_isFileRecording = false;
                }
                szCommand = "set loadRegBackup";                                        // Restore original parameters
                szResponse = SendMediaNET(szCommand);
                szCommand = "preview 0";                                                // close local display
                szResponse = SendMediaNET(szCommand);
                PelnoVoDVR.mnapi_udp_close(m_encoderHandle);
                m_encoderHandle = 0;	// to indicate file is closed
                ib_isFileRecording = false;
                m_errMessage = "OK";
                m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
            }
        }
        #endregion
        #region File Recording
        /// <summary>
        /// Points the recorder's store, clip and still paths and prefixes at three example names
        /// without changing m_fileTemplate, m_clipTemplate or m_stillTemplate. While closed it does
        /// nothing and sets no error. The reply is ignored, and the add_* options set by Open stay
        /// as they are.
        /// </summary>
        public override void SyncFileTemplates(string a_fileExample, string a_clipExample, string a_stillExample)
        {
            if (m_encoderHandle != 0)
            {
                string a_szCmd;
                string a_fileExample_path = qsrTools.dirname(a_fileExample);
                string a_fileExample_prefix = qsrTools.basename(a_fileExample);
                string a_clipExample_path = qsrTools.dirname(a_clipExample);
                string a_clipExample_prefix = qsrTools.basename(a_clipExample);
                string a_stillExample_path = qsrTools.dirname(a_stillExample);
                string a_stillExample_prefix = qsrTools.basename(a_stillExample);
                a_szCmd =
                    "set setup " +
                    "store_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, a_fileExample_path) + "\" " +
                    "store_prefix=\"" + a_fileExample_prefix + "\" " +
                    "clip_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, a_clipExample_path) + "\" " +
                    "clip_prefix=\"" + a_clipExample_prefix + "\" " +
                    "still_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, a_stillExample_path) + "\" " +
                    "still_prefix=\"" + a_stillExample_prefix + "\"";
                SendMediaNET(a_szCmd);
            }
        }

        /// <summary>
        /// Each call resends the store path and prefix from m_fileTemplate before "record", so a
        /// template changed after Open applies here. The setup reply is overwritten without being
        /// read.
        /// </summary>
        override public bool Record()					// Start/Resume recording to using prevailing options
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isFileRecording)
                {
                    m_errMessage = "Record Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                string szCommand, szResponse;
                string szPath = qsrTools.dirname(m_fileTemplate);
                string szPrefix = qsrTools.basename(m_fileTemplate);
                string szRemPath = qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath);
                szCommand =
                    "set setup " +
                    "store_path=\"" + szRemPath + "\" store_prefix=\"" + szPrefix + "\"";
                szResponse = SendMediaNET(szCommand);
                //--------------------------------------------
                szCommand = "record";
                szResponse = SendMediaNET(szCommand);
                // Success needs the exact reply "CINSP: RECORD ok"; any other text, including an
                // empty one, becomes m_errMessage with E_RECORD_FAILED.
                if (szResponse != "CINSP: RECORD ok")
                {
                    m_errMessage = szResponse;
                    m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                    return false;
                }
                else
                {
                    // On success m_errMessage keeps the recorder's own reply text; the other
                    // Record overloads store "OK" instead.
                    ib_isFileRecording = true;
                    m_errMessage = szResponse;
                    m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                    return true;
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__Record

        /// <summary>
        /// Same sequence as Record(), except that the store path and prefix come from asFilename
        /// instead of m_fileTemplate.
        /// </summary>
        override public bool Record(string asFilename, int aDuration, int aFilenumber) // Recording with clip parameters (all parameters have to be supplied)
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isFileRecording)
                {
                    m_errMessage = "Record Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                else
                {
                    string szCommand, szResponse;
                    string szPath = qsrTools.dirname(asFilename);
                    string szPrefix = qsrTools.basename(asFilename);
                    string szRemPath = qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath);
                    szCommand =
                        "set setup " +
                        "store_path=\"" + szRemPath + "\" store_prefix=\"" + szPrefix + "\"";
                    szResponse = SendMediaNET(szCommand);
                    //--------------------------------------------
                    szCommand = "record";
                    szResponse = SendMediaNET(szCommand);
                    if (szResponse == "CINSP: RECORD ok")
                    {
                        ib_isFileRecording = true;
                        m_errMessage = "OK";
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        return true;
                    }
                    else
                    {
                        ib_isFileRecording = false;
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                        return false;

                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }

        }	// L__Record

        /// <summary>
        /// Same as Record(), except that "OK" is reported on success instead of the reply text.
        /// </summary>
        override public bool Record(int aDuration)
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isFileRecording)
                {
                    m_errMessage = "Record Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                else
                {
                    string szCommand, szResponse;
                    string szPath = qsrTools.dirname(m_fileTemplate);
                    string szPrefix = qsrTools.basename(m_fileTemplate);
                    string szRemPath = qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath);
                    szCommand =
                        "set setup " +
                        "store_path=\"" + szRemPath + "\" store_prefix=\"" + szPrefix + "\"";
                    szResponse = SendMediaNET(szCommand);
                    //--------------------------------------------
                    szResponse = SendMediaNET("record");
                    if (szResponse != "CINSP: RECORD ok")
                    {
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                        return false;
                    }
                    else
                    {
                        ib_isFileRecording = true;
                        m_errMessage = "OK";
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__Record

        /// <summary>
        /// Reports through the base class's unsupported(); no command is sent.
        /// </summary>
        override public bool Pause()// Switch temporarily between recording and NOT recording
        {   // or return an error
            return unsupported();
        }	// L__Pause

        /// <summary>
        /// The "stop" reply is not checked; once it is sent, the flag is cleared and success is
        /// reported. While not recording, nothing is sent.
        /// </summary>
        override public bool Stop()							// Stop recording files
        {   // or return an error 
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isFileRecording)
                {
                    SendMediaNET("stop");
                    ib_isFileRecording = false;
                    m_errMessage = "OK";
                    m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                    return true;
                }
                else
                {
                    m_errMessage = "Not Recording";
                    m_errCode = PelnoVoEncoderErrorCode.E_NOTRECORDING;
                    return false;
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__Stop

        /// <summary>
        /// Sets the recorder's still path and prefix from asFilename with all name additions turned
        /// off. It then requests a still of the translated full path and maps the reply back to a
        /// local name in m_stillName.
        /// </summary>
        override public bool Still(string asFilename)		// Record Still Image
        {   //
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                string szCommand, szPath, szPrefix, szResponse;
                {
                    szPath = qsrTools.dirname(asFilename);
                    szPrefix = qsrTools.basename(asFilename);

                    szCommand =
                        "set setup still_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath) + "\" " +
                        "still_prefix=\"" + szPrefix + "\" " +
                        "still_add_seqno=false still_add_date=false still_add_time=false";
                    szResponse = SendMediaNET(szCommand);
                    szResponse = SendMediaNET("still " + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, asFilename));
                    // Only this exact critical-failure reply is treated as an error, and it gets
                    // the numeric code 5. Any other reply, including an empty one, is reported as
                    // success.
                    if (szResponse == "CINSP: ERR STILL failed - Critical ENCODER failure. Please RESTART")
                    {
                        m_errMessage = szResponse;
                        m_errCode = 5;
                        return false;
                    }
                    else
                    {
                        // The first 13 characters of the reply are skipped, and the rest is taken
                        // as the recorder-side file name. A reply of 13 characters or fewer, such
                        // as the empty reply of a closed handle, leaves m_stillName empty.
                        if (szResponse.Length > 13)
                        {
                            m_stillName = qsrTools.remote2localFileName(m_localBasePath, m_remoteBasePath, szResponse.Substring(13));
                            // convert from bitmap to jpg when necessary
                            FileInfo fi_stillName = new FileInfo(m_stillName); // get details for source
                            // If the expected file is missing, the same name with every ".jpg"
                            // replaced by ".bmp" is tried, so "d:\s\dive.jpg" becomes
                            // "d:\s\dive.bmp". A bitmap found there is re-saved as JPEG under the
                            // original name.
                            if (!fi_stillName.Exists)
                            {
                                string bmp_stillName = m_stillName;
                                bmp_stillName = bmp_stillName.Replace(".jpg", ".bmp");
                                fi_stillName = new FileInfo(bmp_stillName); // get details for source
                                if (fi_stillName.Exists)
                                {
                                    Image i = Image.FromFile(bmp_stillName);
                                    i.Save(m_stillName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    // The image is disposed before the delete because
                                    // Image.FromFile keeps the bitmap file open until then.
                                    i.Dispose();  // Closing
                                    // If the delete fails, the bitmap stays beside the new JPEG
                                    // and the still is still reported as taken.
                                    try
                                    {
                                        System.IO.File.Delete(bmp_stillName);
                                    }
                                    catch (System.Exception)
                                    {
                                        //suppress it and move on
                                    }
                                }
                            }

                        }
                        else
                        {
                            m_stillName = "";
                        }
                        // m_errMessage keeps the still reply, not the sequence-number reply that
                        // follows.
                        m_errMessage = szResponse;
                        szCommand = "get sequence_no";
                        szResponse = SendMediaNET(szCommand);
                        // Everything after the first 19 characters of the "get sequence_no" reply
                        // is parsed as the still number. A reply of 19 characters or fewer gives
                        // 0.
                        if (szResponse.Length > 19)
                        {
                            m_stillNumber = Convert.ToInt32(szResponse.Substring(19));
                        }
                        else
                        {
                            m_stillNumber = 0;
                        }
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__Still

        /// <summary>
        /// Does the same as Still, except that the setup command sets only still_path and
        /// still_prefix. The still_add_* options are left as the recorder has them.
        /// </summary>
        override public bool StillRequest(string asFilename)// Record Still Image
        {   //
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                string szCommand, szPath, szPrefix, szResponse;
                {
                    szPath = qsrTools.dirname(asFilename);
                    szPrefix = qsrTools.basename(asFilename);
                    szCommand =
                        "set setup still_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath) + "\" " +
                        "still_prefix=\"" + szPrefix + "\"";
                    szResponse = SendMediaNET(szCommand);
                    szResponse = SendMediaNET("still " + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, asFilename));
                    if (szResponse == "CINSP: ERR STILL failed - Critical ENCODER failure. Please RESTART")
                    {
                        m_errMessage = szResponse;
                        m_errCode = 5;
                        return false;
                    }
                    else
                    {
                        // The reply-to-name mapping, the bitmap-to-JPEG conversion and the
                        // sequence-number read below follow Still step for step.
                        if (szResponse.Length > 13)
                        {
                            m_stillName = qsrTools.remote2localFileName(m_localBasePath, m_remoteBasePath, szResponse.Substring(13));
                            // convert from bitmap to jpg when necessary
                            FileInfo fi_stillName = new FileInfo(m_stillName); // get details for source
                            if (!fi_stillName.Exists)
                            {
                                string bmp_stillName = m_stillName;
                                bmp_stillName = bmp_stillName.Replace(".jpg", ".bmp");
                                fi_stillName = new FileInfo(bmp_stillName); // get details for source
                                if (fi_stillName.Exists)
                                {
                                    Image i = Image.FromFile(bmp_stillName);
                                    i.Save(m_stillName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    i.Dispose();  // Closing
                                    try
                                    {
                                        System.IO.File.Delete(bmp_stillName);
                                    }
                                    catch (System.Exception)
                                    {
                                        //suppress it and move on
                                    }
                                }
                            }

                        }
                        else
                        {
                            m_stillName = "";
                        }
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        m_errMessage = szResponse;
                        szCommand = "get sequence_no";
                        szResponse = SendMediaNET(szCommand);
                        if (szResponse.Length > 19)
                        {
                            m_stillNumber = Convert.ToInt32(szResponse.Substring(19));
                        }
                        else
                        {
                            m_stillNumber = 0;
                        }
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__StillRequest

        /// <summary>
        /// Moves the last still named in m_stillName by Still or StillRequest to asFilename. It
        /// needs no open encoder and sends no command.
        /// </summary>
        override public bool StillSave(string asFilename)
        {
            // The move is attempted only when the name differs; a failure such as a missing source
            // or an existing target is reported with its message.
            if (m_stillName != asFilename)
            {
                try
                {
                    System.IO.File.Move(m_stillName, asFilename);
                }
                catch (Exception ex)
                {
                    // An empty m_stillName, left by a short still reply, also ends here, because
                    // File.Move rejects an empty path.
                    m_errMessage = ex.Message;
                    m_errCode = PelnoVoEncoderErrorCode.E_UNKNOWN;			// Could not find specific code
                    return false;
                }
            }
            m_errMessage = "OK";
            m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
            return true;
        }
        #endregion
        #region Clips
        /// <summary>
        /// Sends nothing and only sets m_clipEncoderHandle to 1. The ClipRecord overloads do not
        /// test that flag, so a clip can start without ClipOpen.
        /// </summary>
        override public bool ClipOpen()									// Prepare to record clips
        {
            // You have already told encoder/s where to record context, mode params
            m_errMessage = "OK";
            m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
            // Succeeds only once; while m_clipEncoderHandle is already 1 it returns false.
            if ((m_hSdk != 0) && (m_encoderHandle != 0) && (m_clipEncoderHandle != 1))
            {
                m_clipEncoderHandle = 1;	// to indicate clip is open
                return true;
            }
            else if ((m_hSdk == 0) || (m_encoderHandle == 0))
            {
                // Reached when the first test failed because of a closed encoder; otherwise the
                // cause was a clip that is already open.
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
            else
            {
                m_errMessage = "Clip Already Open";
                m_errCode = PelnoVoEncoderErrorCode.E_ALREADYOPEN;
                return false;
            }
        }    // L__ClipOpen

        /// <summary>
        /// Builds the clip name from m_clipTemplate with mp4api_templateEval, sets the recorder's
        /// clip path and prefix from it, then sends "clipstart" with the translated full name.
        /// m_clipNumber is passed unchanged and is not advanced here.
        /// </summary>
        override public bool ClipRecord()								// Start/Resume recording Clip
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isClipRecording)
                {
                    m_errMessage = "Record Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                else
                {
                    string szCommand;
                    string szPath;
                    string szClipName;
                    string szPrefix;
                    string szResponse;
                    StringBuilder szBuf = new StringBuilder(1024);
                    mp4api_templateEval(m_clipTemplate, "mpg", m_clipNumber, szBuf);
                    szClipName = szBuf.ToString();
                    szPath = qsrTools.dirname(szClipName);
                    szPrefix = qsrTools.basename(szClipName);

                    szCommand =
                        "set setup " +
                        "clip_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath) + "\" " +
                        "clip_prefix=\"" + szPrefix + "\"";
                    szResponse = SendMediaNET(szCommand);
                    //--------------------------------------------
                    szCommand = "clipstart " + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szClipName);

                    szResponse = SendMediaNET(szCommand);

                    // Success is a prefix match, so text after "CINSP: CLIPSTART ok" is allowed.
                    // The empty reply of a closed handle fails this test.
                    if (!szResponse.StartsWith("CINSP: CLIPSTART ok", StringComparison.Ordinal))
                    {
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                        return false;
                    }
                    else
                    {
                        ib_isClipRecording = true;
                        // m_clipStartTime uses the same Unix-time formula as m_bbStartTime in
                        // blackboxTimecode. m_clipName keeps the local name, not the translated
                        // one.
                        m_clipStartTime = (int)((DateTime.Now.ToFileTimeUtc() - c_UnixTimeOffset) / c_FileTimeMultipler);
                        m_clipName = szClipName;

                        // This overload stores the recorder's reply as the message; the other two
                        // store "OK".
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__ClipRecord

        /// <summary>
        /// As ClipRecord(), but asFilename is the template given to mp4api_templateEval, still with
        /// m_clipNumber.
        /// </summary>
        override public bool ClipRecord(string asFilename, int aDuration, int aFilenumber) // Recording with clip parameters (all parameters have to be supplied)
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isClipRecording)
                {
                    m_errMessage = "Record Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                else
                {
                    string szCommand;
                    string szPath;
                    string szClipName;
                    string szPrefix;
                    string szResponse;
                    StringBuilder szBuf = new StringBuilder(1024);
                    mp4api_templateEval(asFilename, "mpg", m_clipNumber, szBuf);
                    szClipName = szBuf.ToString();
                    szPath = qsrTools.dirname(szClipName);
                    szPrefix = qsrTools.basename(szClipName);

                    szCommand =
                        "set setup " +
                        "clip_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath) + "\" " +
                        "clip_prefix=\"" + szPrefix + "\"";
                    szResponse = SendMediaNET(szCommand);
                    //--------------------------------------------
                    szCommand = "clipstart " + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szClipName);

                    szResponse = SendMediaNET(szCommand);
                    if (szResponse.StartsWith("CINSP: CLIPSTART ok", StringComparison.Ordinal))
                    {
                        ib_isClipRecording = true;
                        m_clipStartTime = (int)((DateTime.Now.ToFileTimeUtc() - c_UnixTimeOffset) / c_FileTimeMultipler);
                        m_clipName = szClipName;
                        m_errMessage = "OK";
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        return true;
                    }
                    else
                    {
                        ib_isClipRecording = false;
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                        return false;

                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }

        }	// L__ClipRecord

        /// <summary>
        /// As ClipRecord(), except that "OK" is reported on success instead of the reply text.
        /// </summary>
        override public bool ClipRecord(int aDuration)
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isClipRecording)
                {
                    m_errMessage = "Record Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                else
                {
                    string szCommand;
                    string szPath;
                    string szClipName;
                    string szPrefix;
                    string szResponse;
                    StringBuilder szBuf = new StringBuilder(1024);
                    mp4api_templateEval(m_clipTemplate, "mpg", m_clipNumber, szBuf);
                    szClipName = szBuf.ToString();
                    szPath = qsrTools.dirname(szClipName);
                    szPrefix = qsrTools.basename(szClipName);

                    szCommand =
                        "set setup " +
                        "clip_path=\"" + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szPath) + "\" " +
                        "clip_prefix=\"" + szPrefix + "\"";
                    szResponse = SendMediaNET(szCommand);
                    //--------------------------------------------
                    szCommand = "clipstart " + qsrTools.local2remoteFileName(m_localBasePath, m_remoteBasePath, szClipName);

                    szResponse = SendMediaNET(szCommand);
                    if (!szResponse.StartsWith("CINSP: CLIPSTART ok", StringComparison.Ordinal))
                    {
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                        return false;
                    }
                    else
                    {
                        ib_isClipRecording = true;
                        m_clipStartTime = (int)((DateTime.Now.ToFileTimeUtc() - c_UnixTimeOffset) / c_FileTimeMultipler);
                        m_clipName = szClipName;
                        m_errMessage = "OK";
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }

        }	// L__ClipRecord

        /// <summary>
        /// The "clipstop" reply is not checked; once it is sent, the flag is cleared and success is
        /// reported.
        /// </summary>
        override public bool ClipStop()									// Stop recording Clip
        {
            if ((m_hSdk != 0) && (m_encoderHandle != 0))
            {
                if (ib_isClipRecording)
                {
                    SendMediaNET("clipstop");
                    ib_isClipRecording = false;
                    m_errMessage = "OK";
                    m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                    return true;
                }
                else
                {
                    m_errMessage = "Not Recording";
                    m_errCode = PelnoVoEncoderErrorCode.E_NOTRECORDING;
                    return false;
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__ClipStop


        /// <summary>
        /// Always succeeds, sends nothing and clears m_clipEncoderHandle, so that ClipOpen can
        /// succeed again.
        /// </summary>
        override public bool ClipClose()								// Configure file output
        {
            m_errMessage = "OK";
            m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
            m_clipEncoderHandle = 0;	// to indicate file is closed
            return true;
        }   // L__ClipClose

        #endregion
        #region BlackBox
        /// <summary>
        /// Needs only m_hSdk, which Open sets, and not an open encoder handle. The later "bbstart"
        /// still needs the handle, because SendMediaNET sends nothing without one.
        /// </summary>
        override public bool BlackBoxOpen()							// Prepare to record BlackBox
        {
            // You have already told encoder/s where to record context, mode params
            if ((m_hSdk != 0) && (m_blackboxEncoderHandle == 0))
            {
                m_blackboxEncoderHandle = 1;	// to indicate blackbox is open
                m_errMessage = "OK";
                m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                return true;
            }
            else if (m_blackboxEncoderHandle != 0)
            {
                // This case is tested before the m_hSdk case, so an open black box is reported as
                // already open even after Shutdown clears the SDK flag.
                m_errMessage = "BlackBox Already Open";
                m_errCode = PelnoVoEncoderErrorCode.E_ALREADYOPEN;
                return false;
            }
            else
            {
                // Reached only when m_hSdk is 0 and no black box is open; this is reported as
                // unsupported, not as not open.
                m_errMessage = "Unsupported";
                m_errCode = PelnoVoEncoderErrorCode.E_UNSUPPORTED;
                return false;
            }
        }	// L__BlackBoxOpen

        /// <summary>
        /// Requires the black box to be opened by BlackBoxOpen or by the blackboxTimecode setter.
        /// The setter also sets ib_isBlackboxRecording, so after it this method returns
        /// E_ALREADYRECORDING without sending anything.
        /// </summary>
        override public bool BlackBoxRecord()							// Start/Resume recording to BlackBox files
        {
            if ((m_hSdk != 0) && (m_blackboxEncoderHandle != 0))
            {
                if (ib_isBlackboxRecording)
                {
                    m_errMessage = "BlackBox Already Active";
                    m_errCode = PelnoVoEncoderErrorCode.E_ALREADYRECORDING;
                    return false;
                }
                else
                {
                    string szCommand;
                    string szResponse;
                    szCommand = "bbstart";
                    szResponse = SendMediaNET(szCommand);
                    // With no encoder handle, the empty reply fails this test and is reported with
                    // E_RECORD_FAILED.
                    if (!szResponse.StartsWith("CINSP: BBSTART ok", StringComparison.Ordinal))
                    {
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_RECORD_FAILED;
                        return false;
                    }
                    else
                    {
                        ib_isBlackboxRecording = true;
                        // m_bbStartTime is reset to now, replacing any value derived from a
                        // timecode. m_bbName takes everything after the 17-character "CINSP:
                        // BBSTART ok", so it may start with a space or be empty.
                        m_bbStartTime = (int)((DateTime.Now.ToFileTimeUtc() - c_UnixTimeOffset) / c_FileTimeMultipler);
                        m_bbName = szResponse.Substring(17);
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        m_errMessage = szResponse;
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }

        }	// L__BlackBoxRecord

        /// <summary>
        /// Unlike Stop and ClipStop, this checks the reply. Without a "CINSP: BBSTOP ok" prefix it
        /// returns E_UNKNOWN and ib_isBlackboxRecording stays true, so the stop can be tried again.
        /// </summary>
        override public bool BlackBoxStop()								// Stop recording BlackBox
        {
            if ((m_hSdk != 0) && (m_blackboxEncoderHandle != 0))
            {
                if (ib_isBlackboxRecording == false)
                {
                    m_errMessage = "Not Recording";
                    m_errCode = PelnoVoEncoderErrorCode.E_NOTRECORDING;
                    return false;
                }
                else
                {
                    string szCommand;
                    string szResponse;
                    szCommand = "bbstop";
                    szResponse = SendMediaNET(szCommand);
                    if (!szResponse.StartsWith("CINSP: BBSTOP ok", StringComparison.Ordinal))
                    {
                        m_errMessage = szResponse;
                        m_errCode = PelnoVoEncoderErrorCode.E_UNKNOWN;			// Could not find specific code
                        return false;
                    }
                    else
                    {
                        ib_isBlackboxRecording = false;
                        m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
                        m_errMessage = "OK";
                        return true;
                    }
                }
            }
            else
            {
                m_errMessage = "Not Open";
                m_errCode = PelnoVoEncoderErrorCode.E_NOTOPEN;
                return false;
            }
        }	// L__BlackBoxStop

        /// <summary>
        /// Always succeeds and only clears m_blackboxEncoderHandle; no command is sent.
        /// </summary>
        override public bool BlackBoxClose()							// Configure BlackBox output
        {
            m_errMessage = "OK";
            m_errCode = PelnoVoEncoderErrorCode.E_SUCCESS;
            m_blackboxEncoderHandle = 0;	// to indicate blackbox is closed
            return true;
        }   // L__BlackBoxClose
        #endregion
        #region Properties
        /// <summary>
        /// Names the base class accepts are handled there and never reach the switch; only the two
        /// base paths are added here, stored as given. They are read on every path translation, so
        /// values set after Open apply to later Record, Still and Clip calls, but not to the setup
        /// Open has already sent.
        /// </summary>
        override public bool SetProperty(string aProperty, string aValue)
        {
            if (base.SetProperty(aProperty, aValue)) return true;
            switch (aProperty)
            {
                case "remoteBasePath":
                    m_remoteBasePath = aValue;
                    return true;
                case "localBasePath":
                    m_localBasePath = aValue;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Mirrors SetProperty: base names are tried first, then the two path values. For any other
        /// name this method assigns nothing to aValue and returns false.
        /// </summary>
        override public bool GetProperty(string aProperty, ref string aValue)
        {
            if (base.GetProperty(aProperty, ref aValue)) return true;
            switch (aProperty)
            {
                case "remoteBasePath":
                    aValue = m_remoteBasePath;
                    return true;
                case "localBasePath":
                    aValue = m_localBasePath;
                    return true;
                default:
                    return false;
            }
        }
        #endregion
        #endregion
    }	// L_PelnoVoDVR
}
