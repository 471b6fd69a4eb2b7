/*
 * Holds the video player's settings in memory and copies them to and from the Windows registry,
 * through the QSRRegistry helper, or to and from an XML file. The constructor fixes the registry
 * location, and the two-argument loadREG can change it. loadREG reads every value, writes some
 * back, and calls fixRegistry when the stored options version is older than gl_optionsVersion.
 * Most property setters change only the field. A value reaches storage only through saveOption,
 * saveREG or saveXML. The XML routines use reflection over the xmlValueNames list, so adding a
 * stored field means extending that list and the registry code.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using QSRRegistry = PelnoVo.ZENMEREXRegistry;

namespace PelnoVo {
    /// <summary>
    /// Every setting is an instance field. Which entries get written depends on which load or save
    /// method a caller uses, not on the properties.
    /// </summary>
    public class dvrOptions {

    // ------------------------------------------------------------------
    // These values define the product version, date and identifier
    // ------------------------------------------------------------------
        public const string productVersion   = "1.1.7";
        public const string productDate      = "16 Apr 2025";
        /// <summary>
        /// saveXML uses this as the root element name. loadXML reads the children of whatever root
        /// element the file has and never checks its name.
        /// </summary>
        public const string productCode      = "VideoPlayer";
        public const string productName      = "PelnoVo Marine VideoPlayer";

        /// <summary>
        /// saveToRegistry writes this first. loadFromRegistry compares the stored copy with it to
        /// decide whether fixRegistry runs. Because the field is public, writable and listed in
        /// xmlValueNames, loadXML can overwrite it from a file. That changes both the comparison
        /// and what is saved next.
        /// </summary>
        public int gl_optionsVersion         = 0x0000297C;  // Save to registry changes 
        public readonly string CONST_REGISTRY_KEY  = "HKCU";  
        /// <summary>
        /// The constructor uses this as gs_registry_base when no subkey is given, or appends a
        /// backslash and the subkey to it.
        /// </summary>
        public readonly string CONST_REGISTRY_BASE = @"Software\PelnoVo\DMRi2\VideoPlayer";
        public readonly string CONST_REGISTRY_DVR2 = @"Software\PelnoVo\DMRi2";
        /// <summary>
        /// The runFlag property's setter calls saveOption("runFlag"), which writes nothing. This
        /// field reaches the registry only through saveToRegistry.
        /// </summary>
        public int gl_runFlag                = 1;
        /// <summary>
        /// Registration key and code are written to the registry as soon as their properties are
        /// set, through saveOption.
        /// </summary>
        private string gs_registrationKey    = "";
        private string gs_registrationCode   = "";
        public string  gs_module_name        = productCode;
        public string  gs_module_version     = productVersion;
        public string  gs_module_date        = productDate;
        public string  gs_licensed_to        = "PelnoVo Marine";

        /// <summary>
        /// Window position and size are int fields but are stored with setLong. The getInt calls in
        /// loadFromRegistry read them back, with 0 as the default.
        /// </summary>
        public int gl_startX                 = 0;
        public int gl_startY                 = 0;
        public int gl_startHeight            = 0;
        public int gl_startWidth             = 0;
        /// <summary>
        /// loadFromRegistry passes this same literal as the fallback for "gl_lastRun". In XML the
        /// element is named "gl_lastRun", which reaches this field only because xmlField matches
        /// names with IgnoreCase.
        /// </summary>
        private int gl_lastrun               = 0x00016065;
        public int  thisRun {
            get {
                // ToFileTimeUtc counts 100-nanosecond ticks, so dividing by 100,000,000 gives
                // whole 10-second units. For example, 1,000,000,000 ticks (100 seconds) becomes
                // 10. The result is then narrowed to int.
                Int64 l_thisrun    = System.DateTime.Now.ToFileTimeUtc() / 100000000;
                return (int)l_thisrun;
            }
        }
        /// <summary>
        /// The setter does not persist anything. Call saveOption("lastRun") to write gl_lastRun,
        /// which always goes to the stored registry location.
        /// </summary>
        public int lastRun {
            get {
                return gl_lastrun;
            }
            set {
                gl_lastrun            = value;
            }
        }

        /// <summary>
        /// These counters are written by saveOption("smart"), which writes all four, by their own
        /// saveOption names, or by saveToRegistry. loadFromRegistry reloads them with getLong.
        /// </summary>
        public long gl_powerOnHours          = 0;
        public long gl_powerCycleCount       = 0;
        public long gl_serviceInterval       = 1; // minimum sensible service interval is one hour
        public long gl_lastService           = 0;

        /// <summary>
        /// loadFromRegistry reloads these three window flags with literal defaults (false, true,
        /// true), not with their current values.
        /// </summary>
        public bool gb_alwaysOnTop           = false;
        public bool gb_enableRemote          = true;
        public bool gb_allowResize           = true;
        /// <summary>
        /// The string and aspect fields are reloaded with their current value as the fallback. A
        /// missing registry entry therefore keeps whatever the field held, such as a value set by
        /// loadXML.
        /// </summary>
        private string gs_lastMediaFile      = "";
        private string gs_lastNavFile        = "";
        private string gs_brandingLogo       = "";
        private string gs_clientLogo         = "";
        private string gs_clientUrl          = "";
        private bool   gb_preserveVideoAspect = false;
        private bool   gb_videoAspect4x3     = true;   // 16x9 when false
        private bool gb_viewSingle_clickExit = false;
        private bool gb_viewMulti_escSwap    = true;
        private bool gb_viewMulti_spacePlay  = false;

        /// <summary>
        /// These navigation flags are read in loadFromRegistry and immediately written back. The
        /// navigation flags from gb_navShowSelectedMiddle down are also in saveToRegistry and
        /// xmlValueNames; the first two are not.
        /// </summary>
        private bool gb_navClickAutoLoad     = true;
        private bool gb_navDblClickAutoPlay  = true;
        private bool gb_navShowSelectedMiddle= true;
        private bool gb_navShowSummary       = false;
        private bool gb_navShowSummaryWhenMinimised = true;
        private bool gb_navUseCNavEditor     = true;

        /// <summary>
        /// The skin visibility flags are not in saveToRegistry, saveOption or xmlValueNames. They
        /// reach the registry only through the write-back in loadFromRegistry.
        /// </summary>
        private bool gb_skin_showPlay        = false;
        private bool gb_skin_showFrame       = false;
        private bool gb_skin_showPause       = false;
        private bool gb_skin_showStop        = false;
        private bool gb_skin_showEject       = false;
        private bool gb_skin_showSearch      = true;
        private bool gb_skin_showSearchAll   = false;
        private bool gb_skin_showSearchEvent = true;
        private bool gb_skin_showStartAndEnd = true;
        private bool gb_skin_showSegStartAndEnd = true;
        /// <summary>
        /// These initialisers are the colours used until a registry string is parsed by
        /// f_getColour. They also serve as f_getColour's fallback when a stored string is empty or
        /// unrecognised.
        /// </summary>
        private Color gc_skin_navListBackColour       = SystemColors.Window;
        private Color gc_skin_navListForeColour       = SystemColors.WindowText;
        private Color gc_skin_navListHighBackColour   = SystemColors.Highlight;
        private Color gc_skin_navListHighForeColour   = SystemColors.HighlightText;
        private Color gc_skin_navSummaryBackColour    = Color.Aquamarine;
        private Color gc_skin_navSummaryForeColour    = SystemColors.ControlText;
        private Color gc_skin_navSummaryLabelBackColour = Color.LightSalmon;
        private Color gc_skin_navSummaryLabelForeColour = SystemColors.ControlText;
        private Color gc_skin_StartAndEndBackColour   = Color.Aquamarine;
        private Color gc_skin_StartAndEndForeColour   = SystemColors.ControlText;
        private Color gc_skin_SegStartAndEndBackColour = Color.LightSalmon;
        private Color gc_skin_SegStartAndEndForeColour = SystemColors.ControlText;

        /// <summary>
        /// Both are set by the constructor and replaced by the two-argument loadREG. saveOption,
        /// the one-argument saveREG, fixRegistry and loadOptions all use them. saveToRegistry also
        /// writes gl_runFlag here whatever path it is given.
        /// </summary>
        private string gs_registry_key   = null;  // Key variables 
        private string gs_registry_base  = null;  // Key path

        #region Options

        /// <summary>
        /// The setters in this region assign the field only. To persist a change, call saveOption
        /// with the property name, where a case exists, or call saveREG.
        /// </summary>
        public bool viewSingle_clickExit {
            get {
                return gb_viewSingle_clickExit;
            }
            set {
                gb_viewSingle_clickExit = value;
            }
        }
        /// <summary>
        /// viewMulti_escSwap, viewMulti_spacePlay, navClickAutoLoad and navDblClickAutoPlay have no
        /// case in saveOption. Passing their names falls through to the message box in the default
        /// branch.
        /// </summary>
        public bool viewMulti_escSwap {
            get {
                return gb_viewMulti_escSwap;
            }
            set {
                gb_viewMulti_escSwap  = value;
            }
        }
        public bool navClickAutoLoad {
            get {
                return gb_navClickAutoLoad;
            }
            set {
                gb_navClickAutoLoad = value;
            }
        }
        public bool navDblClickAutoPlay {
            get {
                return gb_navDblClickAutoPlay;
            }
            set {
                gb_navDblClickAutoPlay = value;
            }
        }
        public bool viewMulti_spacePlay {
            get {
                return gb_viewMulti_spacePlay;
            }
            set {
                gb_viewMulti_spacePlay = value;
            }
        }
        public bool navShowSelectedMiddle {
            get {
                return gb_navShowSelectedMiddle;
            }
            set {
                gb_navShowSelectedMiddle = value;
            }
        }
        public bool navShowSummary {
            get {
                return gb_navShowSummary;
            }
            set {
                gb_navShowSummary = value;
            }
        }
        public bool navShowSummaryWhenMinimised {
            get {
                return gb_navShowSummaryWhenMinimised;
            }
            set {
                gb_navShowSummaryWhenMinimised = value;
            }
        }
        public bool navUseCNavEditor {
            get {
                return gb_navUseCNavEditor;
            }
            set {
                gb_navUseCNavEditor = value;
            }
        }
        public int runFlag {
            get {               
                return gl_runFlag;
            }
            set {
                gl_runFlag            = value;
                // saveOption routes "runFlag" to an empty case, so this call writes nothing to the
                // registry.
                saveOption("runFlag");
            }
        }
        public string registrationKey {
            get {
                return gs_registrationKey;
            }
            set {
                gs_registrationKey    = value;   
                // This writes gs_registrationKey straight away to the location held in
                // gs_registry_key and gs_registry_base.
                saveOption("registrationKey");    
            }
        }
        public string registrationCode {
            get {
                return gs_registrationCode;
            }
            set {
                gs_registrationCode    = value;   
                // As with the key, the code is written to the stored registry location every time
                // the property is set.
                saveOption("registrationCode");    
            }
        }
        /// <summary>
        /// The four start-geometry setters only assign. saveOption("startX") and the matching names
        /// write them to the location passed in, which is the stored one when called through the
        /// one-argument saveOption.
        /// </summary>
        public int startX {
            get {
                return gl_startX;
            }
            set {
                gl_startX           = value;
            }
        }
        public int startY {
            get {
                return gl_startY;
            }
            set {
                gl_startY           = value;
            }
        }
        public int startHeight {
            get {
                return gl_startHeight;
            }
            set {
                gl_startHeight           = value;
            }
        }
        public int startWidth {
            get {               
                return gl_startWidth;
            }
            set {
                gl_startWidth        = value;
            }
        }
        public bool alwaysOnTop {
            get {               
                return gb_alwaysOnTop;
            }
            set {
                gb_alwaysOnTop        = value;
            }
        }
        public bool enableRemote {
            get {               
                return gb_enableRemote;
            }
            set {
                gb_enableRemote        = value;
            }
        }
        public bool allowResize {
            // Whether to allow resize of the main window
            get {               
                return gb_allowResize;
            }
            set {
                gb_allowResize        = value;
            }
        }

        /// <summary>
        /// Saved only by saveOption("lastMediaFile") or saveToRegistry. loadFromRegistry falls back
        /// to the current value when the entry is absent.
        /// </summary>
        public String lastMediaFile {
            get {               
                return gs_lastMediaFile;
            }
            set {
                gs_lastMediaFile        = value;
            }
        }
        public String lastNavFile {
            get {               
                return gs_lastNavFile;
            }
            set {
                gs_lastNavFile        = value;
            }
        }
        /// <summary>
        /// saveOption("brandingLogo") writes this value. saveToRegistry does not.
        /// </summary>
        public String brandingLogo {
            get {               
                return gs_brandingLogo;
            }
            set {
                gs_brandingLogo        = value;
            }
        }

        /// <summary>
        /// saveOption has empty cases for "clientLogo" and "clientUrl", so these two values are
        /// read from the registry but never written by this class.
        /// </summary>
        public String clientLogo {
            get {               
                return gs_clientLogo;
            }
            set {
                gs_clientLogo        = value;
            }
        }

        public String clientUrl {
            get {               
                return gs_clientUrl;
            }
            set {
                gs_clientUrl        = value;
            }
        }

        public bool preserveVideoAspect {
            // Whether to preserve the video aspect
            get {               
                return gb_preserveVideoAspect;
            }
            set {
                gb_preserveVideoAspect        = value;
            }
        }
        public bool videoAspect4x3 {
            // Whether video playout assumes 4x3 (as opposed to 16x9 when false)
            get {               
                return gb_videoAspect4x3;
            }
            set {
                gb_videoAspect4x3        = value;
            }
        }
        #endregion Options

        /// Skin have both show|hide and also font colour preferences
        public bool skin_showPlay {
            get {
                return gb_skin_showPlay;
            }
            set {
                gb_skin_showPlay = value;
            }
        }
        /// <summary>
        /// Like skin_showPlay, setting this changes only the in-memory flag. No save method here
        /// writes it, and the next loadFromRegistry or loadOptions replaces it with the stored
        /// value.
        /// </summary>
        public bool skin_showFrame {
            get {
                return gb_skin_showFrame;
            }
            set {
                gb_skin_showFrame = value;
            }
        }
        public bool skin_showPause {
            get {
                return gb_skin_showPause;
            }
            set {
                gb_skin_showPause = value;
            }
        }
        public bool skin_showStop {
            get {
                return gb_skin_showStop;
            }
            set {
                gb_skin_showStop = value;
            }
        }
        public bool skin_showEject {
            get {
                return gb_skin_showEject;
            }
            set {
                gb_skin_showEject = value;
            }
        }
        public bool skin_showSearch {
            get {
                return gb_skin_showSearch;
            }
            set {
                gb_skin_showSearch = value;
            }
        }
        public bool skin_showSearchAll {
            get {
                return gb_skin_showSearchAll;
            }
            set {
                gb_skin_showSearchAll = value;
            }
        }
        public bool skin_showSearchEvent {
            get {
                return gb_skin_showSearchEvent;
            }
            set {
                gb_skin_showSearchEvent = value;
            }
        }
        public bool skin_showStartAndEnd {
            get {
                return gb_skin_showStartAndEnd;
            }
            set {
                gb_skin_showStartAndEnd = value;
            }
        }
        public bool skin_showSegStartAndEnd {
            get {
                return gb_skin_showSegStartAndEnd;
            }
            set {
                gb_skin_showSegStartAndEnd = value;
            }
        }


        /// <summary>
        /// Read-only. These colours change only when loadFromRegistry or loadOptions parses a
        /// stored string through f_getColour.
        /// </summary>
        public Color skin_navListBackColour {
            get {
                return gc_skin_navListBackColour;
            }
        }
        public Color skin_navListForeColour {
            get {
                return gc_skin_navListForeColour;
            }
        }
        /// <summary>
        /// The two highlight colours can be set, but no method in this class writes a colour field
        /// to storage. A value set here lasts only until the next registry load.
        /// </summary>
        public Color skin_navListHighBackColour {
            get {
                return gc_skin_navListHighBackColour;
            }
            set {
                gc_skin_navListHighBackColour = value;
            }
        }
        public Color skin_navListHighForeColour {
            get {
                return gc_skin_navListHighForeColour;
            }
            set {
                gc_skin_navListHighForeColour = value;
            }
        }
        public Color skin_navSummaryBackColour {
            get {
                return gc_skin_navSummaryBackColour;
            }
        }
        public Color skin_navSummaryForeColour {
            get {
                return gc_skin_navSummaryForeColour;
            }
        }
        public Color skin_navSummaryLabelBackColour {
            get {
                return gc_skin_navSummaryLabelBackColour;
            }
        }
        public Color skin_navSummaryLabelForeColour {
            get {
                return gc_skin_navSummaryLabelForeColour;
            }
        }
        public Color skin_StartAndEndBackColour {
            get {
                return gc_skin_StartAndEndBackColour;
            }
        }
        public Color skin_StartAndEndForeColour {
            get {
                return gc_skin_StartAndEndForeColour;
            }
        }
        public Color skin_SegStartAndEndBackColour {
            get {
                return gc_skin_SegStartAndEndBackColour;
            }
        }
        public Color skin_SegStartAndEndForeColour {
            get {
                return gc_skin_SegStartAndEndForeColour;
            }
        }
        
        #region Constructor
        /// <summary>
        /// Sets only the registry location. Nothing is read until loadREG or loadXML is called. For
        /// example, a_subkey "Cam1" gives the base "Software\PelnoVo\DMRi2\VideoPlayer\Cam1" under
        /// HKCU.
        /// </summary>
        public dvrOptions(int a_noStreams=-1, string a_subkey="") {
            gs_registry_key     = CONST_REGISTRY_KEY;
            // An empty subkey keeps the plain base path. Any other value, null included, takes the
            // concatenation branch.
            if (a_subkey != "") {
                gs_registry_base  = CONST_REGISTRY_BASE + "\\" + a_subkey;
            } else {
               gs_registry_base   = CONST_REGISTRY_BASE;
            }
        }
        #endregion Constructor

        // -------------------
        // XML
        // -------------------
        #region XML
  
        /// Load options from an XML file
        /// -----------------------------
    public bool loadXML(string fileName) {
        // Values from a file overwrite fields one by one. An exception part-way leaves the earlier
        // fields already changed while the method reports false.
        XmlDocument lx_doc = new XmlDocument();
        try {
            lx_doc.Load(fileName);
            foreach (string ls_name in xmlValueNames) {
                // A plain name as the XPath selects a direct child of the root element with that
                // name. An absent element leaves the field untouched.
                XmlNode lx_node = lx_doc.DocumentElement.SelectSingleNode(ls_name);
                if (lx_node != null) {
                    // xmlField matches names case-insensitively, which is how "gl_lastRun" finds
                    // gl_lastrun.
                    FieldInfo lx_field = xmlField(ls_name);
                    // The text is converted to the field's own type under the invariant culture.
                    // For example, "True" becomes a bool and "12" an int or long. That mirrors the
                    // invariant-culture ToString in saveXML, so files round-trip regardless of
                    // locale.
                    lx_field.SetValue(this, Convert.ChangeType(lx_node.InnerText, lx_field.FieldType, CultureInfo.InvariantCulture));
                }
            }
        } catch {
            // Any failure gives false without detail. That includes a missing or malformed file,
            // an empty document, a name with no matching field, or text that does not convert.
            return false;
        }
        return true;
    }

        /// The values saveREG writes, under their registry names
        private static readonly string[] xmlValueNames = {
            "gl_optionsVersion", "gl_runFlag", "gs_registrationKey", "gs_registrationCode",
            "gl_startX", "gl_startY", "gl_startHeight", "gl_startWidth", "gl_lastRun",
            "gl_powerOnHours", "gl_powerCycleCount", "gl_serviceInterval", "gl_lastService",
            "gb_alwaysOnTop", "gb_enableRemote", "gb_allowResize", "gb_preserveVideoAspect", "gb_videoAspect4x3",
            "gs_lastMediaFile", "gs_lastNavFile", "gb_navShowSelectedMiddle", "gb_navShowSummary",
            "gb_navShowSummaryWhenMinimised", "gb_navUseCNavEditor" };

        /// <summary>
        /// Looks up a public or private instance field by name, ignoring case. It returns null if
        /// nothing matches, and callers then fail on GetValue or SetValue.
        /// </summary>
        private static FieldInfo xmlField(string a_name) {
            return typeof(dvrOptions).GetField(a_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
        #endregion XML

        #region Registry
        // ------------------------
        // Registry
        // ------------------------

        /// Load options from registry
        /// --------------------------
        public void loadREG() {
            // Reads from the location set in the constructor or by the last two-argument loadREG.
            loadFromRegistry(gs_registry_key, gs_registry_base);
        }
        //
        public void loadREG(string a_regKey, string a_registryBase) {
            // The new location is stored first, so any fixRegistry triggered during the load, and
            // later saves, go to the same place.
            gs_registry_key     = a_regKey;
            gs_registry_base    = a_registryBase;
            loadFromRegistry(a_regKey, a_registryBase);
        }
        /// <summary>
        /// Only called from loadFromRegistry when the stored version is older. Below 0x0000297C it
        /// writes colour names as strings. Then it always calls saveREG, so the stored
        /// gl_optionsVersion matches and this does not run again on the next load.
        /// </summary>
        private void fixRegistry(int regVersion, int gl_optionsVersion) {
            // These strings are written after loadFromRegistry has already parsed the colours.
            // They take effect on the next loadREG or loadOptions, not in this load.
            if (regVersion < 0x0000297C) {
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navListBackColour", "Window");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navListForeColour", "WindowText");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navListHighBackColour", "Highlight");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navListHighForeColour", "HighlightText");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navSummaryBackColour", "Aquamarine");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navSummaryForeColour", "ControlText");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navSummaryLabelBackColour", "LightSalmon");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_navSummaryLabelForeColour", "ControlText");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_StartAndEndBackColour", "Aquamarine");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_StartAndEndForeColour", "ControlText");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_SegStartAndEndBackColour", "LightSalmon");
                QSRRegistry.setString(gs_registry_key, gs_registry_base, "gc_skin_SegStartAndEndForeColour", "ControlText");
            }

            // Rewrites every value in saveToRegistry's list from the fields just loaded, including
            // the current gl_optionsVersion, at the stored location.
            saveREG();
        }

        /// <summary>
        /// Converts a stored colour string, either "RGB(r,g,b)" or a Color or SystemColors property
        /// name, and returns defaultColour for an empty string or anything it cannot parse.
        /// </summary>
        public Color f_getColour(string colorName, Color defaultColour) {
            // Check if the name is empty or null
            if (colorName == "") { return defaultColour; }

            // The prefix test is case-insensitive, so "rgb(", "RGB(" and "Rgb(" all qualify.
            if (colorName.ToLower().StartsWith("rgb(")) {
                // Convert a string such as RGB(255,0,0) to Color.FromArgb(255,0,0)

                String[] l_parts = colorName.Substring(4, colorName.Length-5).Split(',');
                // Substring drops the four prefix characters and the final character.
                // "RGB(255,128,0)" has length 14, so Substring(4, 9) is "255,128,0", which splits
                // into three parts. Each part is parsed with int.TryParse, which also accepts
                // surrounding spaces.
                int red;
                int green;
                int blue;
                // All three parts must parse and lie within 0 to 255, or the default is returned.
                // For example, "RGB(256,0,0)" or "RGB(1,2)" both yield defaultColour. A valid
                // triple gives an opaque colour, because FromArgb with three arguments sets alpha
                // to 255.
                if (l_parts.Length == 3 && int.TryParse(l_parts[0], out red) && int.TryParse(l_parts[1], out green) && int.TryParse(l_parts[2], out blue)
                    && 0 <= red && red <= 255 && 0 <= green && green <= 255 && 0 <= blue && blue <= 255) {
                    return Color.FromArgb(red, green, blue);
                } else { return defaultColour;  }
            } else {
                // Try to get the color from the Color struct (System.Drawing.Color = "Aquamarine", etc.)
                var property = typeof(Color).GetProperty(colorName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                // GetProperty without IgnoreCase is case-sensitive, so "Aquamarine" matches but
                // "aquamarine" does not and falls through to SystemColors.
                if (property != null && property.PropertyType == typeof(Color)) {
                    return (Color)property.GetValue(null, null);
                }
                // Try to get the color from SystemColors
                var property2 = typeof(SystemColors).GetProperty(colorName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                // System colours such as "Window" or "HighlightText", the names fixRegistry
                // writes, are resolved here. Anything still unmatched drops to the default below.
                if (property2 != null && property2.PropertyType == typeof(Color)) {
                    return (Color)property2.GetValue(null, null);
                }
            }
            // Return the default
            return defaultColour;
        }



        /// Load options from registry for the specified key and key path 
        /// --------------------------------------------------------------
        private bool loadFromRegistry(string a_regKey, string a_registryBase) {
            // The stored version is read before anything else, with 0 when absent. So a location
            // with no version entry always counts as older and triggers fixRegistry at the end.
            int regVersion = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_optionsVersion", 0);
            // This value and the other literal defaults here match the field initialisers. A
            // missing entry therefore resets the field to its initial value rather than keeping
            // what it held.
            gl_runFlag               = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_runFlag", 0x00000001);

            gl_lastrun               = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_lastRun", 0x00016065);

            gl_powerOnHours          = QSRRegistry.getLong(a_regKey, a_registryBase, "gl_powerOnHours", 0);
            gl_powerCycleCount       = QSRRegistry.getLong(a_regKey, a_registryBase, "gl_powerCycleCount", 0);
            gl_serviceInterval       = QSRRegistry.getLong(a_regKey, a_registryBase, "gl_serviceInterval", 1);
            gl_lastService           = QSRRegistry.getLong(a_regKey, a_registryBase, "gl_lastService", 0);

            // Registration values use the current field as the fallback, so an absent entry keeps
            // whatever was set earlier, for example by loadXML.
            gs_registrationKey       = QSRRegistry.getString(a_regKey, a_registryBase, "gs_registrationKey", gs_registrationKey);
            gs_registrationCode      = QSRRegistry.getString(a_regKey, a_registryBase, "gs_registrationCode", gs_registrationCode);

            gl_startX                = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_startX", 0);
            gl_startY                = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_startY", 0);
            gl_startHeight           = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_startHeight", 0);
            gl_startWidth            = QSRRegistry.getInt(a_regKey, a_registryBase, "gl_startWidth", 0);
            gb_alwaysOnTop           = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_alwaysOnTop", false);
            
            gb_enableRemote          = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_enableRemote", true);
            gb_allowResize           = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_allowResize", true);
            // The two aspect flags also fall back to their current values, unlike the three window
            // flags just above, which use literals.
            gb_preserveVideoAspect   = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_preserveVideoAspect", gb_preserveVideoAspect);
            gb_videoAspect4x3        = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_videoAspect4x3", gb_videoAspect4x3);

            gs_lastMediaFile         = QSRRegistry.getString(a_regKey, a_registryBase, "gs_lastMediaFile", gs_lastMediaFile);
            gs_lastNavFile           = QSRRegistry.getString(a_regKey, a_registryBase, "gs_lastNavFile", gs_lastNavFile);
            gs_brandingLogo          = QSRRegistry.getString(a_regKey, a_registryBase, "gs_brandingLogo", gs_brandingLogo);
            gs_clientLogo            = QSRRegistry.getString(a_regKey, a_registryBase, "gs_clientLogo", gs_clientLogo);
            gs_clientUrl             = QSRRegistry.getString(a_regKey, a_registryBase, "gs_clientUrl", gs_clientUrl);

            // Each view, navigation and skin flag is read and then written back unchanged. After
            // one load every one of these entries exists in the registry, even where it was
            // missing before.
            gb_viewSingle_clickExit  = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_viewSingle_clickExit", gb_viewSingle_clickExit);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_viewSingle_clickExit", gb_viewSingle_clickExit);

            gb_viewMulti_escSwap     = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_viewMulti_escSwap", gb_viewMulti_escSwap);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_viewMulti_escSwap", gb_viewMulti_escSwap);

            gb_viewMulti_spacePlay   = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_viewMulti_spacePlay", gb_viewMulti_spacePlay);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_viewMulti_spacePlay", gb_viewMulti_spacePlay);

            gb_navClickAutoLoad      = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_navClickAutoLoad", gb_navClickAutoLoad);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_navClickAutoLoad",  gb_navClickAutoLoad);

            gb_navDblClickAutoPlay      = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_navDblClickAutoPlay", gb_navDblClickAutoPlay);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_navDblClickAutoPlay",  gb_navDblClickAutoPlay);

            gb_navShowSelectedMiddle = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_navShowSelectedMiddle", gb_navShowSelectedMiddle);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_navShowSelectedMiddle",  gb_navShowSelectedMiddle);

            gb_navShowSummary        = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_navShowSummary", gb_navShowSummary);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_navShowSummary",  gb_navShowSummary);

            gb_navShowSummaryWhenMinimised = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_navShowSummaryWhenMinimised", gb_navShowSummaryWhenMinimised);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_navShowSummaryWhenMinimised",  gb_navShowSummaryWhenMinimised);

            gb_navUseCNavEditor      = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_navUseCNavEditor", gb_navUseCNavEditor);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_navUseCNavEditor",  gb_navUseCNavEditor);

            gb_skin_showPlay         = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showPlay", gb_skin_showPlay);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showPlay",  gb_skin_showPlay);

            gb_skin_showFrame        = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showFrame", gb_skin_showFrame);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showFrame",  gb_skin_showFrame);

            gb_skin_showPause        = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showPause", gb_skin_showPause);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showPause",  gb_skin_showPause);

            gb_skin_showStop         = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showStop", gb_skin_showStop);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showStop",  gb_skin_showStop);

            gb_skin_showEject        = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showEject", gb_skin_showEject);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showEject",  gb_skin_showEject);

            gb_skin_showSearch       = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showSearch", gb_skin_showSearch);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showSearch",  gb_skin_showSearch);

            gb_skin_showSearchAll    = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showSearchAll", gb_skin_showSearchAll);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showSearchAll",  gb_skin_showSearchAll);

            gb_skin_showSearchEvent  = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showSearchEvent", gb_skin_showSearchEvent);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showSearchEvent",  gb_skin_showSearchEvent);

            gb_skin_showStartAndEnd  = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showStartAndEnd", gb_skin_showStartAndEnd);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showStartAndEnd",  gb_skin_showStartAndEnd);

            gb_skin_showSegStartAndEnd  = QSRRegistry.getBool(a_regKey, a_registryBase, "gb_skin_showSegStartAndEnd", gb_skin_showSegStartAndEnd);
            QSRRegistry.setBool(a_regKey, a_registryBase, "gb_skin_showSegStartAndEnd",  gb_skin_showSegStartAndEnd);

            // The colour fallback is an empty string, which f_getColour turns into the current
            // field value. An unset or unparseable entry therefore keeps the existing colour.
            gc_skin_navListBackColour       = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navListBackColour", ""), gc_skin_navListBackColour);
            gc_skin_navListForeColour       = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navListForeColour", ""), gc_skin_navListForeColour);
            gc_skin_navListHighBackColour   = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navListHighBackColour", ""), gc_skin_navListHighBackColour);
            gc_skin_navListHighForeColour   = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navListHighForeColour", ""), gc_skin_navListHighForeColour);
            gc_skin_navSummaryBackColour    = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navSummaryBackColour", ""), gc_skin_navSummaryBackColour);
            gc_skin_navSummaryForeColour    = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navSummaryForeColour", ""), gc_skin_navSummaryForeColour);
            gc_skin_navSummaryLabelBackColour = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navSummaryLabelBackColour", ""), gc_skin_navSummaryLabelBackColour);
            gc_skin_navSummaryLabelForeColour = f_getColour(QSRRegistry.getString(a_regKey, a_registryBase, "gc_skin_navSummaryLabelForeColour", ""), gc_skin_navSummaryLabelForeColour);

            // Check options version
            if ( regVersion < gl_optionsVersion ) {
                // The stored version is older than the in-memory gl_optionsVersion, including the
                // case of no version entry. fixRegistry then writes the colour strings if needed
                // and saves everything back at the stored location.
                fixRegistry( regVersion, gl_optionsVersion );
            }

            // Always true. Errors from the registry helper are not caught here.
            return true;
        }
        #endregion Registry

       #region Save
        // -------------------
        // Save options 
        // -------------------

        /// Save options to an XML file
        /// ---------------------------
    public bool saveXML(string fileName) {
        // The whole document is built before the try. Only the file write is guarded, so only a
        // Save failure returns false.
        XmlDocument lx_doc = new XmlDocument();
        // The root element is named from productCode, with one child per xmlValueNames entry, in
        // list order.
        XmlNode lx_root = lx_doc.AppendChild(lx_doc.CreateElement(productCode));
        // Each field is read by reflection and written as invariant-culture text. Bools become
        // "True" or "False" and numbers have no grouping, so loadXML can convert them back.
        foreach (string ls_name in xmlValueNames) {
            lx_root.AppendChild(lx_doc.CreateElement(ls_name)).InnerText
                = Convert.ToString(xmlField(ls_name).GetValue(this), CultureInfo.InvariantCulture);
        }
        try {
            lx_doc.Save(fileName);
            return true;
        } catch {
            return false;
        }
    }


        // -------------------------------
        // Load options from registry
        // -------------------------------

        public void loadOptions() {
            // Reads only the view, navigation and skin flags and the eight navigation colours from
            // the stored location. Unlike loadFromRegistry, it does not write back, check the
            // version, or touch window, counter or file values.
            String l_key  = gs_registry_key;
            string l_path = gs_registry_base;

            // Every fallback is the current field, so values that are not stored leave the
            // in-memory settings unchanged.
            gb_viewSingle_clickExit  = QSRRegistry.getBool(l_key, l_path, "gb_viewSingle_clickExit", gb_viewSingle_clickExit);
            gb_viewMulti_escSwap     = QSRRegistry.getBool(l_key, l_path, "gb_viewMulti_escSwap", gb_viewMulti_escSwap);
            gb_viewMulti_spacePlay   = QSRRegistry.getBool(l_key, l_path, "gb_viewMulti_spacePlay", gb_viewMulti_spacePlay);

            gb_navClickAutoLoad      = QSRRegistry.getBool(l_key, l_path, "gb_navClickAutoLoad", gb_navClickAutoLoad);
            gb_navDblClickAutoPlay   = QSRRegistry.getBool(l_key, l_path, "gb_navDblClickAutoPlay", gb_navDblClickAutoPlay);
            gb_navShowSelectedMiddle = QSRRegistry.getBool(l_key, l_path, "gb_navShowSelectedMiddle", gb_navShowSelectedMiddle);
            gb_navShowSummary        = QSRRegistry.getBool(l_key, l_path, "gb_navShowSummary", gb_navShowSummary);
            gb_navShowSummaryWhenMinimised   = QSRRegistry.getBool(l_key, l_path, "gb_navShowSummaryWhenMinimised", gb_navShowSummaryWhenMinimised);
            gb_navUseCNavEditor      = QSRRegistry.getBool(l_key, l_path, "gb_navUseCNavEditor", gb_navUseCNavEditor);

            gb_skin_showPlay         = QSRRegistry.getBool(l_key, l_path, "gb_skin_showPlay", gb_skin_showPlay);
            gb_skin_showFrame        = QSRRegistry.getBool(l_key, l_path, "gb_skin_showFrame", gb_skin_showFrame);
            gb_skin_showPause        = QSRRegistry.getBool(l_key, l_path, "gb_skin_showPause", gb_skin_showPause);
            gb_skin_showStop         = QSRRegistry.getBool(l_key, l_path, "gb_skin_showStop", gb_skin_showStop);
            gb_skin_showEject        = QSRRegistry.getBool(l_key, l_path, "gb_skin_showEject", gb_skin_showEject);
            gb_skin_showSearch       = QSRRegistry.getBool(l_key, l_path, "gb_skin_showSearch", gb_skin_showSearch);
            gb_skin_showSearchAll    = QSRRegistry.getBool(l_key, l_path, "gb_skin_showSearchAll", gb_skin_showSearchAll);
            gb_skin_showSearchEvent  = QSRRegistry.getBool(l_key, l_path, "gb_skin_showSearchEvent", gb_skin_showSearchEvent);
            gb_skin_showStartAndEnd  = QSRRegistry.getBool(l_key, l_path, "gb_skin_showStartAndEnd", gb_skin_showStartAndEnd);
            gb_skin_showSegStartAndEnd  = QSRRegistry.getBool(l_key, l_path, "gb_skin_showSegStartAndEnd", gb_skin_showSegStartAndEnd);

            // Colours go through f_getColour with the current colour as the default, as in
            // loadFromRegistry.
            gc_skin_navListBackColour       = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navListBackColour", ""), gc_skin_navListBackColour);
            gc_skin_navListForeColour       = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navListForeColour", ""), gc_skin_navListForeColour);
            gc_skin_navListHighBackColour   = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navListHighBackColour", ""), gc_skin_navListHighBackColour);
            gc_skin_navListHighForeColour   = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navListHighForeColour", ""), gc_skin_navListHighForeColour);
            gc_skin_navSummaryBackColour    = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navSummaryBackColour", ""), gc_skin_navSummaryBackColour);
            gc_skin_navSummaryForeColour    = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navSummaryForeColour", ""), gc_skin_navSummaryForeColour);
            gc_skin_navSummaryLabelBackColour = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navSummaryLabelBackColour", ""), gc_skin_navSummaryLabelBackColour);
            gc_skin_navSummaryLabelForeColour = f_getColour(QSRRegistry.getString(l_key, l_path, "gc_skin_navSummaryLabelForeColour", ""), gc_skin_navSummaryLabelForeColour);
        }

        // -------------------------------
        // Save a specified option
        // -------------------------------

        public void saveOption(string a_option) {
            // Handles the names whose values live only at the stored location. Everything else is
            // passed on with gs_registry_key and gs_registry_base as the target.
            switch (a_option) {
                // "runFlag" and "encoderIdent" are accepted but write nothing.
                case "runFlag":
                    break;
                case "encoderIdent":
                    break;
                // Registration values are written to the stored location here rather than through
                // the three-argument overload, which has no case for them.
                case "registrationKey":
                    QSRRegistry.setString(gs_registry_key, gs_registry_base, "gs_registrationKey", gs_registrationKey);
                    break;
                case "registrationCode":
                    QSRRegistry.setString(gs_registry_key, gs_registry_base, "gs_registrationCode", gs_registrationCode);
                    break;
                default:
                    // Names without a case in the three-argument overload, such as
                    // "viewMulti_escSwap", reach its default branch and show a message box.
                    saveOption(gs_registry_key, gs_registry_base, a_option);
                    break;
            }
            return;
        }

    /// <summary>
    /// Writes one value named by its property name. a_key and a_keyPath are honoured for the
    /// geometry, resize, file, logo and navigation cases. lastRun and the counter cases always
    /// write to the stored location instead.
    /// </summary>
    public void saveOption(string a_key, string a_keyPath, string a_option) {
            switch (a_option) {
                // Window geometry is stored with setLong, matching saveToRegistry, although the
                // fields are int.
                case "startWidth":
                    QSRRegistry.setLong(a_key, a_keyPath, "gl_startWidth", gl_startWidth);
                    break;
                case "startHeight":
                    QSRRegistry.setLong(a_key, a_keyPath, "gl_startHeight", gl_startHeight);
                    break;
                case "startX":
                    QSRRegistry.setLong(a_key, a_keyPath, "gl_startX", gl_startX);
                    break;
                case "startY":
                    QSRRegistry.setLong(a_key, a_keyPath, "gl_startY", gl_startY);
                    break;
                // This uses gs_registry_key and gs_registry_base, not the a_key and a_keyPath
                // arguments, so a caller passing another path still updates the stored location.
                case "lastRun":
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_lastRun", gl_lastrun);
                    break;
                // "smart" writes all four counters at once to the stored location. The names below
                // write one counter each, under either the field name or the property name.
                case "smart":
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_powerCycleCount", gl_powerCycleCount);
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_lastService", gl_lastService);
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_powerOnHours", gl_powerOnHours);
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_serviceInterval", gl_serviceInterval);
                    break;
                case "gl_powerCycleCount":
                case "powerCycleCount":
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_powerCycleCount", gl_powerCycleCount);
                    break;
                case "gl_lastService":
                case "lastService":
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_lastService", gl_lastService);
                    break;
                case "gl_powerOnHours":
                case "powerOnHours":
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_powerOnHours", gl_powerOnHours);
                    break;
                case "gl_serviceInterval":
                case "serviceInterval":
                    QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_serviceInterval", gl_serviceInterval);
                    break;
                // Persists the resize flag on its own. The other window flags, alwaysOnTop and
                // enableRemote, have no case and are written only by saveToRegistry.
                case "allowResize":
                    QSRRegistry.setBool(a_key, a_keyPath, "gb_allowResize", gb_allowResize);
                    break;
                case "lastMediaFile":
                    QSRRegistry.setString(a_key, a_keyPath, "gs_lastMediaFile", gs_lastMediaFile);
                    break;
                case "lastNavFile":
                    QSRRegistry.setString(a_key, a_keyPath, "gs_lastNavFile", gs_lastNavFile);
                    break;
                case "brandingLogo":
                    QSRRegistry.setString(a_key, a_keyPath, "gs_brandingLogo", gs_brandingLogo);
                    break;
                // clientLogo, clientUrl and runFlag are recognised so that they avoid the message
                // box, but nothing is written for them.
                case "clientLogo":
                    break;
                case "clientUrl":
                    break;
                case "runFlag":
                    break;
                case "navShowSelectedMiddle":
                    QSRRegistry.setBool(a_key, a_keyPath, "gb_navShowSelectedMiddle", gb_navShowSelectedMiddle);
                    break;
                case "navShowSummary":
                    QSRRegistry.setBool(a_key, a_keyPath, "gb_navShowSummary", gb_navShowSummary);
                    break;
                case "navShowSummaryWhenMinimised":
                    QSRRegistry.setBool(a_key, a_keyPath, "gb_navShowSummaryWhenMinimised", gb_navShowSummaryWhenMinimised);
                    break;
                case "navUseCNavEditor":
                    QSRRegistry.setBool(a_key, a_keyPath, "gb_navUseCNavEditor", gb_navUseCNavEditor);
                    break;
                default:
                    // An unknown name shows a modal message box on the calling thread and writes
                    // nothing.
                    MessageBox.Show("Unknown Option '" + a_option);
                    break;
            }
        }
        // -------------------------------
        // Save all options to REGISTRY 
        // -------------------------------

        public void saveREG() {
            // Writes every value in saveToRegistry's list to the stored location.
            saveToRegistry(gs_registry_key, gs_registry_base);
        }
        public void saveREG(string a_subKey) {
            // Writes to a child of the stored path. For example, a subkey "Cam1" targets
            // gs_registry_base + "\Cam1", except gl_runFlag, which saveToRegistry always writes to
            // the stored location.
            saveToRegistry(gs_registry_key, gs_registry_base + "\\" + a_subKey);
        }

        /// <summary>
        /// Writes to any key and path given, without changing the stored location used by later
        /// saveOption calls.
        /// </summary>
        public void saveREG(string a_regKey, string a_registryBase) {
            saveToRegistry(a_regKey, a_registryBase);
        }
        /// <summary>
        /// Writes the same 24 values that xmlValueNames lists, starting with the options version.
        /// Skin flags and colours are not among them.
        /// </summary>
        private Boolean saveToRegistry(string a_key, string a_keyPath) {
            // Writing the version first records that this location is now at gl_optionsVersion.
            // The next loadFromRegistry then finds it current and skips fixRegistry.
            QSRRegistry.setLong(a_key, a_keyPath, "gl_optionsVersion", gl_optionsVersion);

            // Unlike the other writes here, this one ignores a_key and a_keyPath and targets the
            // stored location.
            QSRRegistry.setLong(gs_registry_key, gs_registry_base, "gl_runFlag", gl_runFlag);
            QSRRegistry.setString(a_key, a_keyPath, "gs_registrationKey", gs_registrationKey);
            QSRRegistry.setString(a_key, a_keyPath, "gs_registrationCode", gs_registrationCode);

            QSRRegistry.setLong(a_key, a_keyPath, "gl_startX", gl_startX);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_startY", gl_startY);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_startHeight", gl_startHeight);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_startWidth", gl_startWidth);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_lastRun", gl_lastrun);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_powerOnHours", gl_powerOnHours);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_powerCycleCount", gl_powerCycleCount);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_serviceInterval", gl_serviceInterval);
            QSRRegistry.setLong(a_key, a_keyPath, "gl_lastService", gl_lastService);

            QSRRegistry.setBool(a_key, a_keyPath, "gb_alwaysOnTop", gb_alwaysOnTop);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_enableRemote", gb_enableRemote);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_allowResize", gb_allowResize);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_preserveVideoAspect", gb_preserveVideoAspect);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_videoAspect4x3", gb_videoAspect4x3);

            QSRRegistry.setString(a_key, a_keyPath, "gs_lastMediaFile", gs_lastMediaFile);
            QSRRegistry.setString(a_key, a_keyPath, "gs_lastNavFile", gs_lastNavFile);
            
            QSRRegistry.setBool(a_key, a_keyPath, "gb_navShowSelectedMiddle", gb_navShowSelectedMiddle);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_navShowSummary", gb_navShowSummary);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_navShowSummaryWhenMinimised", gb_navShowSummaryWhenMinimised);
            QSRRegistry.setBool(a_key, a_keyPath, "gb_navUseCNavEditor", gb_navUseCNavEditor);

            // Always true. Registry errors are not caught here.
            return true;
        }
        #endregion Save
    }
}
