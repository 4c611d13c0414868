/*
 * Gathers the section and key names under which settings are read and written through ProfileInfo,
 * so that each reader and writer of a setting uses the same string. LastProjects, for instance,
 * writes CNT_PROJECTS and then the keys "0", "1" and so on into the section it is given, and reads
 * them back the same way. Changing a value here leaves entries already written under the old
 * string unread.
 */
namespace AppCore
{
    public class ProfileConst
    {
        public const string SETUP                   = "Setup";
        public const string LAST                    = "Last";

        public const string KNX_GATE_IMPORT_FILE_EG3= "KNXGateImportFileEG3";
        public const string KNX_GATE_IMPORT_FILE_EG2= "KNXGateImportFileEG2";
        public const string PROJECT_PATH            = "ProjectPath";
        public const string GATEWAY_PROTOCOL_TYPE   = "GatewayProtocolType";

        public const string APP_INTERFACE           = "AppInterface";          

        public const string START_WITH_LAST_PROJECT = "StartWithLastProject";               // Soll das letzte Projekt beim Starten verwendet werden oder nicht

        public const string LANGUAGE                = "Language";                           // Spracheinstellung
        public const string SELECTED                = "Selected";


        public const string MAX_LAST_PROJECTS       = "MaxLastProjects";                    // Max Anzahl von letzten Projekten
        public const string LAST_PROJECTS           = "LastProjects";

        
        // ##########################################################################################################################

        public const string N_MAX_LAST_PROJECTS = "nMaxLastProjects";
        
        // ##########################################################################################################################

        

        internal static string LOG = "Log";
        /// <summary>
        /// From LOG on, the names are static fields rather than const, so callers read them at run
        /// time instead of having the string compiled into their own code.
        /// </summary>
        internal static string LEVEL = "Level";
        internal static string DRUCKEN = "Drucken";
        internal static string NORMAL_FONT_NAME = "NormalFontName";
        internal static string NORMAL_FONT_SIZE = "NormalFontSize";
        internal static string HEADER_FONT_NAME = "HeaderFontName";
        internal static string HEADER_FONT_SIZE1 = "HeaderFontSize1";
        internal static string HEADER_FONT_SIZE2 = "HeaderFontSize2";
        internal static string HEADER_FONT_SIZE3 = "HeaderFontSize3";
        internal static string HEADER_FONT_SIZE4 = "HeaderFontSize4";
        /// <summary>
        /// Unlike its neighbours, this holds a font name, not a key.
        /// </summary>
        internal static string ARIAL = "Arial";
        internal static string DEBUG = "DEBUG";
        internal static string MENU_DEBUG = "menuDEBUG";
        internal static string STRING_TABS = "StringTabs";
        internal static string LAST_FILE = "LastFile";
        internal static string FILE_DIALOG_STRING = "FileDialogString";
        internal static string TITLE_OPEN = "TitleOpen";
        internal static string FILTER = "Filter";
        internal static string DEFAULT_EXT = "DefaultExt";
        internal static string TITLE_SAVE = "TitleSave";
        internal static string FILE_DIALOG_FIRMWARE = "FileDialogFirmware";
        internal static string DOWNLOAD = "Download";
        internal static string LAST_FIRMWARE = "LastFirmware";
        internal static string UPDATE_SERVICE = "UpdateService";
        internal static string PROXY = "Proxy";
        internal static string PROXY_PROTOCOL = "ProxyProtocol";
        /// <summary>
        /// Also a value rather than a key, written in lower case.
        /// </summary>
        internal static string HTTP = "http";
        internal static string PROXY_PORT = "ProxyPort";
        internal static string DOMAIN = "Domain";
        internal static string PASSWORD = "Password";
        internal static string USE_PROXY = "UseProxy";
        internal static string SAVE_PASSWORD = "SavePassword";
        internal static string USER = "User";
        internal static string ETS3_IMPORT = "ETS3Import";
        internal static string ETS3_EXPORT = "ETS3Export";
        internal static string ETS4_IMPORT = "ETS4Import";
        internal static string ETS4_EXPORT = "ETS4Export";
        internal static string KNX_GATE_IMPORT_EG2 = "KNXGateImportEG2";
        internal static string KNX_GATE_IMPORT_EG3 = "KNXGateImportEG3";
        internal static string FILE_DIALOG_PROJECT = "FileDialogProject";
        internal static string FORM_SELECT_EMAIL_ADDR = "FormSelectEMailAddr";
        internal static string LAST_GRP_ADDR = "LastGrpAddr";
        /// <summary>
        /// LastProjects.Save writes the list length under this key, and Load reads it with a
        /// default of 0, so a section without it loads no projects. Load stops at this count, which
        /// matters because Save never removes old index keys: saving 3 projects over 5 leaves keys
        /// "3" and "4" behind, yet Load reads only "0" to "2".
        /// </summary>
        internal static string CNT_PROJECTS = "cntProjects";
        /// <summary>
        /// The PC's link to the gateway, in section SETUP.
        /// </summary>
        internal static string PC_RS232_PORT_NAME = "PcRS232PortName";
        /// <summary>
        /// The IP counterparts to the serial port name above, kept in the same section.
        /// </summary>
        internal static string PC_IP_ADDRESS = "PcIPAddress";
        internal static string PC_IP_PORT = "PcIPPort";
        /// <summary>
        /// A dialog's place on the screen, in the dialog's own section.
        /// </summary>
        internal static string LEFT = "Left";
        /// <summary>
        /// The vertical partner of LEFT, in the same per-dialog section.
        /// </summary>
        internal static string TOP = "Top";
    }
}
