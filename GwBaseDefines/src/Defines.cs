/*
 * Holds shared constants for the gateway tool and builds paths for its setup, e-mail, project and
 * per-address config files. Host paths join the user's local application data folder, the platform
 * directory separator and a file name. XPort paths are fixed strings that start with a forward
 * slash on every platform. Nothing keeps state, so members can be used in any order.
 */
using System;

namespace GwBaseDefines
{
    public static class Defines
    {
        public const string constDataFileExt = "eg4";

        public const int constHostRS232Baudrate = 115200;

        public const int constMaxEMailSetups = 3;
        public const int constDefaultTxToHostPerSec = 5;
        public const int constDefaultRoRPerSec = 5;

        public const string constEMailFileName    = "XPortProEMailData.txt";
        public const string constProjectFileName  = "ProjectFile.eg4";
        public const string constSetupFileName  = "xport_pro.xcr";

        public const string constDataVersionEG4 = "Dratalix/Gateway_KNX_RS232_RS485_IP/2017-01-17";
        public const string constDataVersionEG4alt = "ZALNOVIO/ALBEZO/Gateway_KNX_RS232_RS485_IP/2017-01-17";
        public const string constDataVersionEG3 = "ZALNOVIO/ALBEZO/Gateway_KNX_RS232_RS485_IP/2011-05-26";

        public const int PORT_UDP_SERVER = 43435;
        public const int PORT_UDP_CLIENT = 43436;
        public const int PORT_TCP_SERVER = 43437;

        public const int constManufacturerID = 10;
        public const int constAppNumber = 49185;
        public const int constAppVersion = 0x00;

        public const string constBaseDataProjectName = "KNX Gateway RS232/485-IP";
        public const string constBaseDataDescription = "KNX Gateway RS232/485-IP";
        public const string constBaseDataName = "";
        public const string constUnaryDeviceID = "";
        public const string constSyncTimeStamp ="";

        #region Build Configuration Path
        /// <summary>
        /// Das Verzeichnis, in welchem die Anwendung die Benutzereinstellungen der lokalen Anwendung speichert.
        /// </summary>
        /// <param name="_sIPAddr"></param>
        /// <returns></returns>
        public static string BuildXPortConfigPath(string _sIPAddr)
        {
            string sPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            char cTrenner = System.IO.Path.DirectorySeparatorChar;      // '\\'; aber portabler.
            return (sPath + cTrenner.ToString() + _sIPAddr + ".xml");
        }
        #endregion
        #region Host-eMailPath
        public static string HostEMailPath
        {
            get
            {
                string sPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                char cTrenner = System.IO.Path.DirectorySeparatorChar;      // '\\'; aber portabler.
                return (sPath + cTrenner.ToString() + constEMailFileName);
            }
        }
        #endregion
        #region Xport-eMailPath
        public static string XPortEMailPath
        {
            // The literal repeats constEMailFileName with a slash in front. It is not built from
            // the constant, so renaming the constant leaves this path as it is.
            get { return ("/XPortProEMailData.txt"); }
        }
        #endregion
        #region XPort-ProjectPath
        public static string XPortProjectPath
        {
            // Gives the same text as BuildXPortProjectPath, but as a literal, so only the method
            // follows changes to constProjectFileName.
            get { return ("/ProjectFile.eg4"); }
        }
        #endregion
        #region BuildHostSetupPath
        /// <summary>
        /// Pfad der Setup-Datei im lokalen Anwendungsdatenverzeichnis.
        /// </summary>
        /// <returns></returns>
        public static string BuildHostSetupPath()
        {
            string sPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            char cTrenner = System.IO.Path.DirectorySeparatorChar;      // '\\'; aber portabler.
            return (sPath + cTrenner.ToString() + constSetupFileName);
        }
        #endregion

        public static string BuildXPortSetupPath()
        {
            // Uses "/" rather than DirectorySeparatorChar, unlike BuildHostSetupPath, so the
            // result is the same on any host platform.
            return ("/" + constSetupFileName);
        }

        public static string BuildXPortProjectPath()
        {
            return ("/" + constProjectFileName);
        }
    }
}
