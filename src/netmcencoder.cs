/*
 * Declares the contract for a video encoder that records MP4 files, short clips and blackbox
 * segments and saves JPEG stills, plus the constant tables and data holders that go with it. The
 * interface groups its members by output kind: each kind has a name template, a running number and
 * a resulting name. Anything else is reached through generic property access by name, with string
 * or int values. Beside it, constant structs and enums give numeric codes for player states,
 * window style bits, window messages, queue commands, still-capture states, error codes and
 * callback kinds. Three plain structs hold version numbers and licence or option data as fields,
 * with no behaviour.
 */
using System.Collections.Generic;

#pragma warning disable 169
#pragma warning disable 1591

namespace PelnoVo
{
    public interface INETmcEncoder
    {
        string getErrorMessage();
        int getErrorCode();
        string getEncoderInfo();
        string getEncoderType();
        string getEncoderStatus();

        /// <summary>
        /// The preview window handle is held as an int rather than IntPtr, so it carries only 32
        /// bits.
        /// </summary>
        int previewHwnd { get; set; }
        string overlayDevice { get; set; }
        string overlayConfig {  get; set; }

        //
        // Properties for recording to MP4 file
        //
        string fileTemplate { get; set; }
        int fileNumber { get; set; }
        /// <summary>
        /// This limit is a double, while the Record overload below takes its duration as whole
        /// seconds in an int.
        /// </summary>
        double fileMaxDuration { get; set; }
        int fileMaxSize { get; set; }
        string fileName { get; set; }
        string guessFilename(string asFileTemplate);
        double recTimecode { get; set; }

        //
        // Properties for capturing MP4 video clip
        //
        string clipTemplate { get; set; }
        int clipNumber { get; set; }
        /// <summary>
        /// Unlike the file properties, the clip timecode and name are get-only, so callers can read
        /// them but only the implementer sets them.
        /// </summary>
        double clipRecTimecode { get; }
        string clipName { get; }

        //
        // Properties for recording MP4 segments into blackbox buffer.
        // Blackbox records until instructed to save a file.
        //
        string blackboxTemplate { get; set; }
        int blackboxNumber { get; set; }
        double blackboxMaxDuration { get; set; }
        int blackboxMaxSize { get; set; }
        string blackboxName { get; set; }
        double blackboxTimecode { get; set; }

        //
        // Properties for saving still JPEG images
        //
        string stillTemplate { get; set; }
        int stillNumber { get; set; }
        string stillName { get; }

        //
        // Access encoder properties
        //
        bool SetProperty(string aProperty, string aValue);
        bool SetProperty(string aProperty, int aValue);
        /// <summary>
        /// The ref overloads report success through the bool result and pass the value back through
        /// the argument; C# requires that argument to be assigned before the call.
        /// </summary>
        bool GetProperty(string aProperty, ref string aValue);
        bool GetProperty(string aProperty, ref int aValue);
        /// <summary>
        /// This overload returns the value directly, so it has no separate way to report that the
        /// lookup failed.
        /// </summary>
        string GetProperty(string aProperty);
        List<string[]> ListProperties();

        bool Open();
        /// <summary>
        /// Close returns nothing, unlike Open, so its outcome is not reported through a return
        /// value.
        /// </summary>
        void Close();
        bool isOpen();

        //
        // Encoder basic operations
        //
        void SyncFileTemplates();
        void SyncFileTemplates(string fileTemplate, string clipTemplate, string stillTemplate);
        bool Record();
        bool Record(string fileTemplate, int durationSeconds, int fileNumber);
        bool Record(int durationSeconds);
        bool isFileRecording();
        /// <summary>
        /// Gives the same question as isFileRecording() in property form.
        /// </summary>
        bool fileRecording { get; }
        bool Pause();
        bool Stop();

        //
        // Encoder command operations
        //

        /// <summary>
        /// Synchronous capture of JPEG image to asFilename
        /// </summary>
        bool Still(string asFilename);
        bool StillRequest(string asFilename);
        bool StillSave(string asFilename);
        bool ClipOpen();
        bool ClipClose();
        bool isClipOpen();
        bool isClipRecording();
        bool ClipRecord();
        bool ClipStop();
        bool BlackBoxOpen();
        bool BlackBoxClose();
        bool isBlackBoxOpen();
        bool isBlackBoxRecording();
        bool BlackBoxRecord();
        bool BlackBoxStop();
    }


    public struct THPSTATE
	{
        public const int ERROR = -1;
        public const int CLOSED = 0;
        /// <summary>
        /// IDLE and CLOSED share the value 0, so a state of 0 cannot tell them apart; ERROR is the
        /// only negative value.
        /// </summary>
        public const int IDLE = 0;
        public const int PLAY = 1;
        public const int STOP = 2;
        public const int PAUSE = 3;
    };


    public struct THPWINSTYLE
    {
        public const int DEFAULT = -1;
	    /// <summary>
	    /// The nonzero styles are distinct bits and can be ORed together, e.g. WS_CHILD |
	    /// WS_CLIPCHILDREN = 1 | 4 = 5; DEFAULT is -1, which has every bit set.
	    /// </summary>
	    public const int NOSTYLE = (0);
	    public const int WS_CHILD = (1);
	    public const int WS_CLIPSIBLINGS = (2);
        public const int WS_CLIPCHILDREN = (4);
    };


    public struct WINPROC
    {
        /* windows System message */
        public const int WM_USER       = 0x400;	/* User-up message */
        /// <summary>
        /// 0x463 is 1123, so the range from WM_USER spans 100 values; the highest custom message
        /// defined here, PB_CUSTOM89 = 0x400 + 88 = 0x458, stays inside it.
        /// </summary>
        public const int WM_USER_MAX   = 0x463;	/* User-up message */
        public const int WM_NOTIFY     = 0x4e;		/* WM_NOTIFY message */

        /* Common Message
         */
        public const uint WM_SETTEXT      = ( 12 );   /* 0x00c */
        public const uint WM_GETTEXT      = ( 13 );   /* 0x00d */
        public const uint EM_SETSEL       = ( 177 );  /* 0x0b1 */
        public const uint WM_GETTEXTLENGTH= ( 14 );   /* 0x00e */
        /// <summary>
        /// In Win32 this is a SendMessageTimeout flag, not a message, even though it is listed with
        /// the messages.
        /// </summary>
        public const uint SMTO_ABORTIFHUNG= 0x0002;
        public const int BM_CLICK           = 0x00f5;

        /* Control Message
        */
        public const int PB_CUSTOM1     = (WM_USER +  0);
        public const int PB_CUSTOM2     = (WM_USER +  1);
        public const int PB_CUSTOM3     = (WM_USER +  2);
        public const int PB_CUSTOM4     = (WM_USER +  3);
        public const int PB_CUSTOM5     = (WM_USER +  4);
        public const int PB_CUSTOM6     = (WM_USER +  5);
        public const int PB_CUSTOM7     = (WM_USER +  6);
        public const int PB_CUSTOM8     = (WM_USER +  7);
        public const int PB_CUSTOM9     = (WM_USER +  8);
        public const int PB_CUSTOM10    = (WM_USER +  9);
        public const int PB_CUSTOM11    = (WM_USER + 10);
        public const int PB_CUSTOM12    = (WM_USER + 11);
        public const int PB_CUSTOM13    = (WM_USER + 12);
        public const int PB_CUSTOM14    = (WM_USER + 13);
        public const int PB_CUSTOM15    = (WM_USER + 14);
        public const int PB_CUSTOM16    = (WM_USER + 15);

        /// <summary>
        /// The numbering jumps from 16 to 60 here, but the same n - 1 offset holds: PB_CUSTOM60 =
        /// 0x400 + 59 = 0x43B.
        /// </summary>
        public const int PB_CUSTOM60    = (WM_USER + 59);
        public const int PB_CUSTOM61    = (WM_USER + 60);
        public const int PB_CUSTOM62    = (WM_USER + 61);
        public const int PB_CUSTOM63    = (WM_USER + 62);
        public const int PB_CUSTOM64    = (WM_USER + 63);
        public const int PB_CUSTOM65    = (WM_USER + 64);
        public const int PB_CUSTOM66    = (WM_USER + 65);
        public const int PB_CUSTOM67    = (WM_USER + 66);
        public const int PB_CUSTOM68    = (WM_USER + 67);
        public const int PB_CUSTOM69    = (WM_USER + 68);
        public const int PB_CUSTOM70    = (WM_USER + 69);
        public const int PB_CUSTOM71    = (WM_USER + 70);
        public const int PB_CUSTOM72    = (WM_USER + 71);
        public const int PB_CUSTOM73    = (WM_USER + 72);
        public const int PB_CUSTOM74    = (WM_USER + 73);
        public const int PB_CUSTOM75    = (WM_USER + 74);
        public const int PB_CUSTOM76    = (WM_USER + 75);
        public const int PB_CUSTOM77    = (WM_USER + 76);
        public const int PB_CUSTOM78    = (WM_USER + 77);
        public const int PB_CUSTOM79    = (WM_USER + 78);
        public const int PB_CUSTOM80    = (WM_USER + 79);
        public const int PB_CUSTOM81    = (WM_USER + 80);
        public const int PB_CUSTOM82    = (WM_USER + 81);
        public const int PB_CUSTOM83    = (WM_USER + 82);
        public const int PB_CUSTOM84    = (WM_USER + 83);
        public const int PB_CUSTOM85    = (WM_USER + 84);
        public const int PB_CUSTOM86    = (WM_USER + 85);
        public const int PB_CUSTOM87    = (WM_USER + 86);
        public const int PB_CUSTOM88    = (WM_USER + 87);
        public const int PB_CUSTOM89    = (WM_USER + 88);
    };


    public enum MnetQueueCommand
    {
        /*
        * encoder queue commands
        */
        MNQ_NONE            = 0,
        /// <summary>
        /// QUIT is derived from NONE, so it is 1.
        /// </summary>
        MNQ_QUIT            = (MNQ_NONE + 1),

        /// <summary>
        /// Commands are grouped by hundreds (1xx record, 2xx clip, 6xx audio), and within each
        /// group the stop command has the lower value.
        /// </summary>
        MNQ_REC_STOP        = 100,
        MNQ_REC_START       = 101,

        MNQ_CLIP_STOP       = 200,
        MNQ_CLIP_START      = 201,

        MNQ_AUDIO_STOP      = 600,
        MNQ_AUDIO_REOPEN    = 601
    }


    /********************************************************
     *  STILL_STATE features
     ********************************************************/
    public enum MnetStillState
    {
        /// <summary>
        /// FALSE and EMPTY share 0, and TRUE and FULL share 1. For such duplicate values,
        /// Enum.ToString may return either name, so code should compare values rather than names.
        /// </summary>
        FALSE_MSS = 0,
        EMPTY_MSS = 0,
        TRUE_MSS = 1,
        FULL_MSS = 1,
        INPROGRESS_MSS = 2,
        BUSY_MSS = 3
    }


    //
    // Error code
    //
    public struct PelnoVoEncoderErrorCode
    {
        /// <summary>
        /// The codes are grouped by range: 1 to 6 for low-numbered failures, 0x01xx for open state,
        /// 0x02xx for recording state, 0x1000 and up for unsupported features, and 0xFFFF for an
        /// unknown error.
        /// </summary>
        public const int E_SUCCESS = 0;
        public const int E_NOHANDLE = 1;
        public const int E_OPENINTERFACE = 2;
        public const int E_CONNECT = 3;
        public const int E_STREAMSTART = 4;
        public const int E_VIDEOLOSS = 5;
        public const int E_INITFAILED = 6;
        public const int E_NOTOPEN  = 0x0100;
        public const int E_ALREADYOPEN = 0x0101;
        public const int E_RECORD_FAILED = 0x0200;
        public const int E_ALREADYRECORDING  = 0x0201;
        public const int E_NOTRECORDING = 0x0202;
        public const int E_UNSUPPORTED  = 0x1000;
        public const int E_NOPREVIEW   = 0x1001;
        public const int E_UNKNOWN  = 0xFFFF;
    };


    //
    // Status callback
    //
    public struct PelnoVoEncoderCallback
    {
        /// <summary>
        /// The callback kinds run without gaps from 0 to 13, so there are 14 of them.
        /// </summary>
        public const int MP4_CALLBACK_ASYNC_OPEN    = 0;
        public const int MP4_CALLBACK_TIMECODE      = 1;
        public const int MP4_CALLBACK_NETWORKLOSS   = 2;
        public const int MP4_CALLBACK_VIDEOLOSS     = 3;
        public const int MP4_CALLBACK_VIDEORECOVERY = 4;
        public const int MP4_CALLBACK_IMAGE         = 5;
        public const int MP4_CALLBACK_MOTION        = 6;
        public const int MP4_CALLBACK_DIGITALINPUT  = 7;
        public const int MP4_CALLBACK_RESOLUTION    = 8;
        public const int MP4_CALLBACK_RECORDEND     = 9;
        public const int MP4_CALLBACK_RECORDSTART   = 10;
        public const int MP4_CALLBACK_SCHEDULEEND   = 11;
        public const int MP4_CALLBACK_SCHEDULESTART = 12;
        public const int MP4_CALLBACK_RECORDPROGRESS = 13;
    };


    //
    // PelnoVoEncoder version structure
    //
    public struct PelnoVoEncoder_versionInfo
    {
        /// <summary>
        /// Plain fields with no validation; a default instance reads 0.0.0.
        /// </summary>
        public int major;
        public int minor;
        public int build;
    };


    //
    // License file import container
    //
    public struct PelnoVoOptionInfo
    {
        public string sourceLicenseFile;
        public string optName;
        /// <summary>
        /// The requirement and installed state are held as text rather than booleans, so any
        /// comparison or parsing is left to whoever reads them.
        /// </summary>
        public string optRequires;
        public string optInstalled;
    };


    //
    // License file import container
    //
    public struct PelnoVoFeatureLicense
    {
        /// <summary>
        /// The source file type is an int, while every other field is a string.
        /// </summary>
        public int sourceFileType;
        public string sourceLicenseFile;
        public string featureName;
        /// <summary>
        /// Start and end are kept as strings with no date parsing here; the key is likewise held as
        /// text.
        /// </summary>
        public string featureStart;
        public string featureEnd;
        public string featureKey;
    };
}
