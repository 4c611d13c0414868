/*
 * Collects the constants and path builders that the setup classes share: file names, the host
 * serial baud rate, the limit on e-mail setups and the default per-second rates. Each file exists
 * in two path forms. The host form joins the user's local application-data folder, the platform's
 * directory separator and the file name. The device form is only "/" plus the same file name, so
 * the two forms cannot be swapped for each other.
 */
using System;
using System.IO;
using System.IO.Ports;


namespace KNXGate2Project.Define
{
    public static class Defines
    {
        // these are also used as "ProductName" in Application, Deployment and APT-Projects:
        public const string constAboutProductName = "KNX-Gate2";
        public const string constAboutCopyright = "Copyright © 2014";

        public const string constDataFileExt = "eg3";

        public const int constHostRS232Baudrate = 115200;		// we use this for our XCom-application!

        public const int constMaxEMailSetups = 3;

        public const int constDefaultTxToHostPerSec = 5;        // these must not be bigger then 10!
        public const int constDefaultRoRPerSec = 5;

        public const string constEMailFileName = "XPortProEMailData.txt";
        public const string constProjectFileName = "ProjectFile.eg3";
        public const string constSetupFileName = "xport_pro.xcr";
        public const string constDataVersion = "ZALNOVIO/ALBEZO/Gateway_KNX_RS232_RS485_IP/2011-05-26";

        public static string BuildXPortConfigPath(string _sIPAddr)
        {
            string aPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            char c = System.IO.Path.DirectorySeparatorChar;
            return (aPath + c + _sIPAddr + ".xml");
        }
        // these paths are different!
        // add this while building a config:
        public static string XPortProjectPath
        {
            // Returns the same string as BuildXPortProjectPath: a root path on the device that
            // always uses a forward slash, whatever the host platform is.
            get { return ("/" + constProjectFileName); }
        }
        public static string HostEMailPath
        {
            get
            {
                // Host-side path: the e-mail data file sits directly in the local application-data
                // folder, not in a subfolder.
                string aPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                char c = System.IO.Path.DirectorySeparatorChar;
                return (aPath + c + constEMailFileName);
            }
        }

        public static string XPortEMailPath
        {
            get { return ("/" + constEMailFileName); }
        }
        public static string BuildHostSetupPath()
        {
            // Host-side counterpart of BuildXPortSetupPath; both end in the same file name, but
            // only this one is a local file path.
            string aPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            char c = System.IO.Path.DirectorySeparatorChar;
            return (aPath + c + constSetupFileName);
        }

        public static string BuildXPortSetupPath()
        {
            // Device-side path, built the same way as XPortEMailPath and XPortProjectPath.
            return ("/" + constSetupFileName);
        }

        public static string BuildXPortProjectPath()
        {
            return ("/" + constProjectFileName);
        }
    }
}
