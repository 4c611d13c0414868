/*
 * Main window logic: the constructor builds the profile, language, log and recent-projects list,
 * then starts with an empty, untitled project, and FormMain_Load applies the stored settings
 * before opening a project named on the command line or, if chosen, the most recently listed one.
 * Three fields carry the open project's state: m_Project, m_ProjectPath (empty while untitled) and
 * m_Modified. SetProject wires the project's managers to Project_Modified, so each edit sets the
 * flag and refreshes the status bar and caption through ShowState. AskSaveModified gates New,
 * Open, opening a recent project and closing, and each file dialog goes through ShowFileDialog,
 * which remembers the last folder per profile section.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppLanguage;
using BelreRia;
using GwBaseDefines;
using AppCore.Driver;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Project;

namespace AppCore
{
    /// <summary>
    /// The main window: the project in two trees (gateway objects, group addresses), its menus,
    /// tool bar and status bar.
    /// </summary>
    public partial class FormMain : Form
    {
        #region designer fields
        private const int xOffsetDruck2 = 20;

        /// <summary>
        /// The status labels are filled elsewhere in this class: stateModified shows "*" while
        /// there are unsaved changes, and stateInfo receives the upload message from UploadNext
        /// once its queue is empty.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel stateModified;
        private System.Windows.Forms.ToolStripStatusLabel statusPhysAddr;
        private System.Windows.Forms.ToolStripStatusLabel stateProtocol;
        private System.Windows.Forms.ToolStripStatusLabel stateInterface;
        private System.Windows.Forms.ToolStripStatusLabel stateInterfaceInfo;
        private System.Windows.Forms.ToolStripStatusLabel stateOpenState;
        private System.Windows.Forms.ToolStripStatusLabel statusResourcecGrpAddr;
        private System.Windows.Forms.ToolStripStatusLabel stateInfo;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        /// <summary>
        /// Enabled in menuFile_Click only while m_AppInterface is Ethernet, because fetching the
        /// project goes over FTP to m_PcEthernet.Address.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuFileFromDevice;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        /// <summary>
        /// Enabled in menuFile_Click only while the project has unsaved changes; Save As has no
        /// such condition.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuImport;
        private System.Windows.Forms.ToolStripMenuItem menuImportEts3GAs;
        private System.Windows.Forms.ToolStripMenuItem menuImportEts4GAs;
        private System.Windows.Forms.ToolStripSeparator menuFileImportSplitter1;
        private System.Windows.Forms.ToolStripMenuItem menuImportKnxGate;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private System.Windows.Forms.ToolStripMenuItem menuExportEts3GAs;
        private System.Windows.Forms.ToolStripMenuItem menuExportEts4GAs;
        private System.Windows.Forms.ToolStripSeparator menuTrennerImportExport;
        private System.Windows.Forms.ToolStripMenuItem menuPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// Handed to m_LastProjects, which rebuilds the items under this menu; menuFile_Click
        /// disables it while the list is empty.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuLastProjects;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuFileClose;
        private System.Windows.Forms.ToolStripMenuItem menuString;
        private System.Windows.Forms.ToolStripMenuItem menuStringEdit;
        private System.Windows.Forms.ToolStripMenuItem menuStringTermination;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem menuStringImport;
        private System.Windows.Forms.ToolStripMenuItem menuStringExport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem menuStringInternetSuche;
        private System.Windows.Forms.ToolStripMenuItem menuETS;
        private System.Windows.Forms.ToolStripMenuItem menuETSSync;
        private System.Windows.Forms.ToolStripMenuItem menuProgramming;
        private System.Windows.Forms.ToolStripMenuItem menuChangeSetupInterface;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuDownload;
        private System.Windows.Forms.ToolStripMenuItem menuDownloadFirmware;
        private System.Windows.Forms.ToolStripMenuItem menuReconstructionMenue;
        private System.Windows.Forms.ToolStripMenuItem menuReconstruction;
        private System.Windows.Forms.ToolStripMenuItem menuSetup;
        private System.Windows.Forms.ToolStripMenuItem menuLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuGroupNotification;
        /// <summary>
        /// menuNotification3GAs, menuNotification2GAs and menuNotificationFree are checked in
        /// ShowState from m_Project.Notification, so at most one of them is checked.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuNotification3GAs;
        private System.Windows.Forms.ToolStripMenuItem menuNotification2GAs;
        private System.Windows.Forms.ToolStripMenuItem menuNotificationFree;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem menuSetupPC;
        private System.Windows.Forms.ToolStripMenuItem menuSetupPcRS232;
        private System.Windows.Forms.ToolStripMenuItem menuSetupPcEthernet;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGateway;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGatewayInterfaces;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGatewayKNX;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGatewayEMail;
        private System.Windows.Forms.ToolStripMenuItem menuSetupGatewayEMailEvents;
        /// <summary>
        /// SetLogLevel checks the one log-level item matching the chosen level and unchecks the
        /// others.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuLog;
        private System.Windows.Forms.ToolStripMenuItem menuLogDebug;
        private System.Windows.Forms.ToolStripMenuItem menuLogInfo;
        private System.Windows.Forms.ToolStripMenuItem menuLogWarning;
        private System.Windows.Forms.ToolStripMenuItem menuLogError;
        private System.Windows.Forms.ToolStripMenuItem menuLogOff;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuLogShow;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        /// <summary>
        /// Its checked state is stored under SETUP/START_WITH_LAST_PROJECT and read back in
        /// FormMain_Load.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuStartLastProject;
        private System.Windows.Forms.ToolStripMenuItem menuDiagnostic;
        private System.Windows.Forms.ToolStripMenuItem menuDiagnosticStart;
        private System.Windows.Forms.ToolStripMenuItem menuGatewayVersion;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ToolStripMenuItem menuUpdate;
        /// <summary>
        /// Shown only when the profile has DEBUG/MENU_DEBUG set, otherwise false.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuDEBUG;
        private System.Windows.Forms.ToolStripMenuItem menuDebugAnzeige;
        private System.Windows.Forms.ToolStripMenuItem menuDebugReNewGrpAddr;
        private System.Windows.Forms.ToolStripMenuItem menuDebugGateway;
        private System.Windows.Forms.ToolStripMenuItem menuDebugGatewayOpen;
        private System.Windows.Forms.ToolStripMenuItem menuDebugGatewayClose;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem menuDebugGatewayVersion;
        private System.Windows.Forms.ToolStripMenuItem menuDebugGatewayRestart;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton speedButtonNew;
        private System.Windows.Forms.ToolStripButton speedButtonFileOpen;
        private System.Windows.Forms.ToolStripButton speedButtonSave;
        private System.Windows.Forms.ToolStripButton speedButtonSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton speedButtonDownload;
        private System.Windows.Forms.ToolStripButton speedButtonReconstruct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton speedButtonPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton speedButtonLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton speedButtonSetupPcRS232;
        private System.Windows.Forms.ToolStripButton speedButtonSetupPcEthernet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton speedButtonInterfacePC;
        private System.Windows.Forms.ToolStripButton speedButtonInterface;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton speedButtonKNX;
        private System.Windows.Forms.ToolStripButton speedButtonEMail;
        private System.Windows.Forms.ToolStripButton speedButtonVersand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton speedButtonHelp;
        private System.Windows.Forms.ToolStripButton speedButtonAbout;
        /// <summary>
        /// Reused by menuLogShow_Click through OpenDocument every time the log is shown.
        /// </summary>
        private System.Diagnostics.Process processLog;
        /// <summary>
        /// Both project dialogs go through ShowFileDialog with the FILE_DIALOG_PROJECT section, so
        /// Open and Save share the remembered folder.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogProject;
        private System.Windows.Forms.SaveFileDialog saveFileDialogProject;
        private System.Diagnostics.Process processDoc;
        private System.Windows.Forms.OpenFileDialog openFileDialogCSVImport;
        private System.Windows.Forms.Timer timerProgressClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeViewKNXGateway;
        private System.Windows.Forms.ImageList imageListKNXGateway;
        private System.Windows.Forms.TextBox textBoxKNXGateway;
        private System.Windows.Forms.TreeView treeViewKNXGrpAddr;
        private System.Windows.Forms.ImageList imageListKNXGrpAddr;
        private System.Windows.Forms.TextBox textBoxKNXGrpAddr;
        private System.Windows.Forms.TextBox textBoxWork;
        private System.Windows.Forms.ContextMenuStrip contextMenuGwRoot;
        private System.Windows.Forms.ToolStripMenuItem cmGwRootKnxSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem cmGwRootAddObj;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem cmSortObjectNumbers;
        private System.Windows.Forms.ToolStripMenuItem cmdSortObjNrToUpper;
        private System.Windows.Forms.ToolStripMenuItem cmdSortObjNrToLower;
        private System.Windows.Forms.ToolStripMenuItem cmdSortDPT;
        private System.Windows.Forms.ToolStripMenuItem cmdSortDPTtoUpper;
        private System.Windows.Forms.ToolStripMenuItem cmdSortDPTtoLower;
        private System.Windows.Forms.ToolStripMenuItem cmSortNames;
        private System.Windows.Forms.ToolStripMenuItem cmSortNamesToUpper;
        private System.Windows.Forms.ToolStripMenuItem cmSortNamesToLower;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem cmGwRootExpandAll;
        private System.Windows.Forms.ToolStripMenuItem cmGwRootExpand;
        private System.Windows.Forms.ToolStripMenuItem cmGwRootCollapse;
        private System.Windows.Forms.ContextMenuStrip contextMenuGwObject;
        private System.Windows.Forms.ToolStripMenuItem cmGwObjDel;
        private System.Windows.Forms.ToolStripMenuItem cmGwObjEdit;
        private System.Windows.Forms.ToolStripMenuItem cmGwObjNameEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem cmGwObjExpand;
        private System.Windows.Forms.ToolStripMenuItem cmGwObjCollapse;
        private System.Windows.Forms.ContextMenuStrip contextMenuGwGrpAddr;
        private System.Windows.Forms.ToolStripMenuItem cmGwDelGa;
        private System.Windows.Forms.ToolStripMenuItem cmGwEditGaName;
        private System.Windows.Forms.ToolStripMenuItem cmGwGaReadOnRestart;
        private System.Windows.Forms.ToolStripSeparator cmGwGrpAddrTrenner;
        private System.Windows.Forms.ToolStripMenuItem cmGwAddRxString;
        private System.Windows.Forms.ToolStripMenuItem cmGwAddTxString;
        private System.Windows.Forms.ContextMenuStrip contextMenuGwRxString;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrEditRxString;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrEditRxValue;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrAddRxItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrDelRxItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuGwTxString;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrEditTxString;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrEditTxValue;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrAddTxItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem cmGwStrDelTxItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuGARoot;
        private System.Windows.Forms.ToolStripMenuItem cmGARootImportCSV;
        private System.Windows.Forms.ToolStripMenuItem cmGARootImportXML;
        private System.Windows.Forms.ToolStripSeparator cmGARootSplitter1;
        private System.Windows.Forms.ToolStripMenuItem cmGARootExportETS3;
        private System.Windows.Forms.ToolStripMenuItem cmGARootExportETS4;
        private System.Windows.Forms.ToolStripSeparator cmGARootSplitter2;
        private System.Windows.Forms.ToolStripMenuItem cmGARootInsertRange;
        private System.Windows.Forms.ToolStripSeparator cmGARootSplitte3;
        private System.Windows.Forms.ToolStripMenuItem cmGARootExpandAll;
        private System.Windows.Forms.ToolStripMenuItem cmGARootExpand;
        private System.Windows.Forms.ToolStripMenuItem cmGARootCollapse;
        private System.Windows.Forms.ContextMenuStrip contextMenuGARange;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeDel;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeEditName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeInsertRange;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeInsertGrpAddr;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeExpandAll;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeExpand;
        private System.Windows.Forms.ToolStripMenuItem cmGARangeCollapse;
        private System.Windows.Forms.ContextMenuStrip contextMenuGAGrpAddr;
        private System.Windows.Forms.ToolStripMenuItem cmGAGrpAddrDel;
        private System.Windows.Forms.ToolStripMenuItem cmGAGrpAddrEditName;
        private System.Windows.Forms.ToolStripMenuItem cmGAGaReadOnRestart;
        private System.Windows.Forms.SaveFileDialog saveFileDialogStringExport;
        private System.Windows.Forms.OpenFileDialog openFileDialogStringImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialogETS3Export;
        private System.Windows.Forms.SaveFileDialog saveFileDialogETS4Export;
        private System.Windows.Forms.OpenFileDialog openFileDialogXMLImport;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.OpenFileDialog openFileDialogFirmware;
        private System.Windows.Forms.OpenFileDialog openFileDialogKNXGateImport;
        private System.Windows.Forms.ToolStripMenuItem menuImportKnxGate2;
        #endregion

        #region member
        /// <summary>
        /// Number of recent projects used when the profile holds no LAST_PROJECTS/MAX_LAST_PROJECTS
        /// entry.
        /// </summary>
        private const int constMaxLastProjects = 8;

        /// <summary>
        /// Command-line arguments; only the first one is used, as a project path to open in
        /// FormMain_Load.
        /// </summary>
        private string[] m_Args;
        /// <summary>
        /// Persistent settings; written by many handlers and disposed only in FormMain_FormClosed,
        /// after FormClosing has finished with it.
        /// </summary>
        private ProfileInfo m_Profile;
        private Language m_Language;
        /// <summary>
        /// Built from m_Language, so it is reloaded in menuLanguage_Click after the language
        /// changes.
        /// </summary>
        private AppTexte m_AppTexte;
        private Log m_Log;
        private LastProjects m_LastProjects;

        /// <summary>
        /// Set by SetProject in the constructor, so it is not null once the form is built;
        /// ShowState reads it without a check.
        /// </summary>
        private GatewayProject m_Project;
        /// <summary>
        /// Empty means untitled: the caption then shows the Untitled text and SaveProject asks for
        /// a path.
        /// </summary>
        private string m_ProjectPath = string.Empty;
        /// <summary>
        /// True after any edit reported by the project's managers; cleared only by SetProject and
        /// by a successful SaveProject.
        /// </summary>
        private bool m_Modified;
        #endregion

        #region construction & destruction
        /// <summary>
        /// The order of steps matters: the language must exist before AppTexte and any Translated
        /// call, the log folder before the Log, and SetProject runs last because ShowProject and
        /// ShowState use the language, the trees and the project.
        /// </summary>
        public FormMain(string[] _Args)
        {
            m_Args = _Args;
            // Creates the designer fields before InitTrees and everything below touches them.
            InitializeComponent();
            InitTrees();

            m_Profile = new ProfileInfo();
            // Stored language id, or Language.constDefaultId when the profile has none yet.
            m_Language = new Language(m_Profile.GetString(ProfileConst.LANGUAGE, ProfileConst.SELECTED, Language.constDefaultId));
            m_AppTexte = new AppTexte(m_Language);

            // Log writes into <LocalApplicationData>/<CompanyName>, which it does not create.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName));
            m_Log = new Log();

            // Capacity comes from the profile, 8 by default; the list fills menuLastProjects and
            // reports clicks through LastProjectEvent.
            m_LastProjects = new LastProjects(m_Profile.GetInt(ProfileConst.LAST_PROJECTS, ProfileConst.MAX_LAST_PROJECTS, constMaxLastProjects), menuLastProjects);
            m_LastProjects.LastProjectEvent += new EventHandler<LastProjectArgs>(LastProjects_LastProjectEvent);
            LoadPcSetup();
            InitGateway();

            // Starts with an empty, untitled, unmodified project so m_Project is set before Load
            // and Translate draw it.
            SetProject(new GatewayProject(), string.Empty);
        }

        /// <summary>
        /// Releases the designer's component container when disposing from code; the base class
        /// handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Profile settings are applied first; Translate then draws the empty project in the chosen
        /// language before any file is opened. A missing log-level entry defaults to Error.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            SetLogLevel((LogLevel)m_Profile.GetInt(ProfileConst.LOG, ProfileConst.LEVEL, (int)LogLevel.Error));
            menuDEBUG.Visible = m_Profile.GetBool(ProfileConst.DEBUG, ProfileConst.MENU_DEBUG, false);
            menuStartLastProject.Checked = m_Profile.GetBool(ProfileConst.SETUP, ProfileConst.START_WITH_LAST_PROJECT, false);
            m_LastProjects.Load(m_Profile, ProfileConst.LAST_PROJECTS);
            Translate();
            ActiveControl = treeViewKNXGateway;

            // A command-line path takes precedence over the start-with-last-project option; if
            // opening fails, LoadProject reports it and the empty project stays.
            if (m_Args != null && m_Args.Length > 0)
                OpenProject(m_Args[0]);
            else if (menuStartLastProject.Checked && m_LastProjects.Count > 0)
                OpenProject(m_LastProjects.GetProject(0).Pfad);
        }

        /// <summary>
        /// Closing stops here if the user cancels or an asked-for save does not happen; only after
        /// that are the recent list saved, the gateway connection closed and the log closed.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AskSaveModified())
            {
                e.Cancel = true;
                return;
            }
            m_LastProjects.Save();
            m_GwCommunication.Close();
            m_Log.Close();
        }

        /// <summary>
        /// The profile is disposed after closing so every setting written during FormClosing is
        /// still handled by it.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_Profile.Dispose();
        }
        #endregion

        #region language
        /// <summary>
        /// Looks the key up in the section named after this form's Name.
        /// </summary>
        private string Translated(string _Key)
        {
            return m_Language.TranslateText(Name, _Key);
        }

        /// <summary>
        /// Translates every menu, tool-bar and status item, the captions and the recent-projects
        /// menu, then shows the project again in the current language.
        /// </summary>
        private void Translate()
        {
            // Reflection hands the value of every non-public instance field, controls or not, to
            // TranslateObject together with the form, so new designer items need no extra code
            // here.
            foreach (FieldInfo fi in GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                m_Language.TranslateObject(this, fi.GetValue(this));
            }
            // These three text boxes serve as captions above the panes and are set by key, outside
            // the field loop.
            textBoxKNXGateway.Text = Translated("textBoxKNXGateway");
            textBoxKNXGrpAddr.Text = Translated("textBoxKNXGrpAddr");
            textBoxWork.Text = Translated("textBoxWork");
            // The recent-projects items are rebuilt so they carry the project word in the new
            // language.
            m_LastProjects.TextProjekt = m_AppTexte.sProject;
            m_LastProjects.BuildNewMenuItems();
            // Rebuilds both trees and the caption so the texts generated from the project appear
            // in the new language too.
            ShowProject();
        }

        private void menuLanguage_Click(object sender, EventArgs e)
        {
            // The dialog is given m_Language itself; anything but OK leaves the language as it was
            // and skips the steps below.
            using (FormSelectLanguage form = new FormSelectLanguage(Icon, m_Language))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            // AppTexte is reloaded, the new id stored for the next start, and the whole window
            // translated again.
            m_AppTexte.Load();
            m_Profile.SetString(ProfileConst.LANGUAGE, ProfileConst.SELECTED, m_Language.Id);
            Translate();
        }
        #endregion

        #region log
        /// <summary>
        /// Shared handler for log events from the project managers and the FTP transfers; the
        /// source is written as Class.Function, e.g. Class "Ftp" and Function "Start" give
        /// "Ftp.Start".
        /// </summary>
        private void Producer_LogMsg(object sender, LogEvent e)
        {
            m_Log.writeLine(e.Level, e.Class + "." + e.Function, e.Message);
        }

        /// <summary>
        /// Sets the level on the log, stores it in the profile and checks the matching menu item; a
        /// level outside these five checks none.
        /// </summary>
        private void SetLogLevel(LogLevel _Level)
        {
            m_Log.Level = _Level;
            m_Profile.SetInt(ProfileConst.LOG, ProfileConst.LEVEL, (int)_Level);
            menuLogDebug.Checked = _Level == LogLevel.Debug;
            menuLogInfo.Checked = _Level == LogLevel.Info;
            menuLogWarning.Checked = _Level == LogLevel.Warning;
            menuLogError.Checked = _Level == LogLevel.Error;
            menuLogOff.Checked = _Level == LogLevel.Off;
        }

        private void menuLogDebug_Click(object sender, EventArgs e)
        {
            SetLogLevel(LogLevel.Debug);
        }

        private void menuLogInfo_Click(object sender, EventArgs e)
        {
            SetLogLevel(LogLevel.Info);
        }

        private void menuLogWarning_Click(object sender, EventArgs e)
        {
            SetLogLevel(LogLevel.Warning);
        }

        private void menuLogError_Click(object sender, EventArgs e)
        {
            SetLogLevel(LogLevel.Error);
        }

        private void menuLogOff_Click(object sender, EventArgs e)
        {
            SetLogLevel(LogLevel.Off);
        }

        private void menuLogShow_Click(object sender, EventArgs e)
        {
            // Flushes first so the viewer opens a file that holds every line written so far.
            m_Log.Flush();
            OpenDocument(processLog, m_Log.FilePath);
        }

        /// <summary>
        /// Opens a file or address with the program the desktop has for it; under Mono on Linux
        /// through xdg-open, which Mono's shell execute does not reach.
        /// </summary>
        private void OpenDocument(Process _Process, string _Document)
        {
            // On Unix, for a document "my log.txt", FileName becomes xdg-open and Arguments
            // becomes "\"my log.txt\"", so the quotes keep the space inside one argument and shell
            // execute is off; on other platforms FileName is the document itself and shell execute
            // picks its program.
            bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
            _Process.StartInfo.FileName = unix ? "xdg-open" : _Document;
            _Process.StartInfo.Arguments = unix ? "\"" + _Document + "\"" : string.Empty;
            _Process.StartInfo.UseShellExecute = !unix;
            try
            {
                // The same Process object is started again on each call; a failure to start is
                // shown to the user rather than thrown.
                _Process.Start();
            }
            catch (Exception X)
            {
                ShowError(X.Message);
            }
        }

        /// <summary>
        /// Each error shown to the user is also written to the log at Error level under the form's
        /// name.
        /// </summary>
        private void ShowError(string _Message)
        {
            m_Log.writeLine(LogLevel.Error, Name, _Message);
            MessageBox.Show(this, _Message, m_AppTexte.sError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region project
        /// <summary>
        /// Makes _Project the open project, joins its events and shows it.
        /// </summary>
        private void SetProject(GatewayProject _Project, string _Path)
        {
            // Each call adds handlers to the new project's managers: any edit in the object or
            // group-address manager ends in SetModified, and group-address resource changes go to
            // Project_GrpAddrResources.
            m_Project = _Project;
            m_ProjectPath = _Path;
            m_Project.MngrKNXObj.LogMsg += new EventHandler<LogEvent>(Producer_LogMsg);
            m_Project.MngrKNXObj.Modified += new EventHandler<EventArgs>(Project_Modified);
            m_Project.MngrGrpAddrs.Modified += new EventHandler<EventArgs>(Project_Modified);
            m_Project.MngrGrpAddrs.GrpAddrResources += new EventHandler<EventGrpAddrResources>(Project_GrpAddrResources);
            // Cleared after the wiring so a freshly set project starts unmodified; OpenFromDevice
            // calls SetModified afterwards because a project fetched from the XPort has no file
            // yet.
            m_Modified = false;
            ShowProject();
        }

        private void Project_Modified(object sender, EventArgs e)
        {
            SetModified();
        }

        /// <summary>
        /// Sets the flag and refreshes ShowState so the "*" and the caption follow each edit at
        /// once.
        /// </summary>
        private void SetModified()
        {
            m_Modified = true;
            ShowState();
        }

        /// <summary>
        /// False when the user cancels, or saving the modified project did not happen.
        /// </summary>
        private bool AskSaveModified()
        {
            // Without changes nothing is asked. Yes returns whatever SaveProject(false) returns,
            // so an untitled project whose save dialog is cancelled returns false and the caller
            // aborts; Cancel or closing the box also returns false.
            if (!m_Modified) return true;
            switch (MessageBox.Show(this, m_AppTexte.sFormClosingText, Translated("Caption"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes: return SaveProject(false);
                case DialogResult.No: return true;
                default: return false;
            }
        }

        /// <summary>
        /// The project in _Path; null, after a message naming _Shown, when it is none of this
        /// version.
        /// </summary>
        private GatewayProject LoadProject(string _Path, string _Shown)
        {
            // Any exception from GatewayProject.Load becomes null. The raw message goes only to
            // the log, while the user sees ErrorOpen formatted with _Shown; OpenFromDevice passes
            // the XPort project path there instead of the temporary file it loads.
            try
            {
                return GatewayProject.Load(_Path);
            }
            catch (Exception X)
            {
                m_Log.writeLine(LogLevel.Error, "LoadProject", X.Message);
                ShowError(string.Format(Translated("ErrorOpen"), _Shown));
                return null;
            }
        }

        /// <summary>
        /// On success the path is also added to the recent list; on failure the current project
        /// stays open and false is returned.
        /// </summary>
        private bool OpenProject(string _Path)
        {
            GatewayProject project = LoadProject(_Path, _Path);
            if (project == null) return false;
            SetProject(project, _Path);
            AddLastProject(_Path);
            return true;
        }

        /// <summary>
        /// Saves under the project's path, or asks for one first (always with _SaveAs).
        /// </summary>
        private bool SaveProject(bool _SaveAs)
        {
            string path = m_ProjectPath;
            // An untitled project therefore asks for a path even on a plain Save, with the default
            // file name filled in; cancelling returns false and writes nothing.
            if (_SaveAs || path == string.Empty)
            {
                saveFileDialogProject.FileName = m_AppTexte.sDefaultFileName;
                if (!ShowFileDialog(saveFileDialogProject, ProfileConst.FILE_DIALOG_PROJECT, Translated("TitleSave"), Translated("Filter"), Defines.constDataFileExt)) return false;
                path = saveFileDialogProject.FileName;
            }
            try
            {
                // If writing throws, the error is shown and false returned, leaving the path, the
                // modified flag and the recent list unchanged.
                m_Project.Save(path);
            }
            catch (Exception X)
            {
                ShowError(X.Message);
                return false;
            }
            // Only after a successful write is the path adopted, so Save As moves the open project
            // to the new file and the caption follows.
            m_ProjectPath = path;
            m_Modified = false;
            AddLastProject(path);
            ShowState();
            return true;
        }

        /// <summary>
        /// Shows a file dialog with its title, filter and default extension from the profile
        /// section (or the given defaults), in the folder of the last file chosen there, and keeps
        /// the chosen file.
        /// </summary>
        private bool ShowFileDialog(FileDialog _Dialog, string _Section, string _Title, string _Filter, string _DefaultExt)
        {
            // The title key depends on the dialog type, TITLE_OPEN for an OpenFileDialog and
            // TITLE_SAVE otherwise; a value in the profile wins over the default passed in.
            _Dialog.Title = m_Profile.GetString(_Section, _Dialog is OpenFileDialog ? ProfileConst.TITLE_OPEN : ProfileConst.TITLE_SAVE, _Title);
            _Dialog.Filter = m_Profile.GetString(_Section, ProfileConst.FILTER, _Filter);
            _Dialog.DefaultExt = m_Profile.GetString(_Section, ProfileConst.DEFAULT_EXT, _DefaultExt);
            // LAST_FILE holds a full file name and its folder becomes the starting folder; an
            // empty entry means nothing was stored yet, leaving the dialog's own default.
            string last = m_Profile.GetString(_Section, ProfileConst.LAST_FILE, string.Empty);
            if (last != string.Empty) _Dialog.InitialDirectory = Path.GetDirectoryName(last);
            if (_Dialog.ShowDialog(this) != DialogResult.OK) return false;
            // Recorded only on OK, so the next dialog of the same section starts in this file's
            // folder.
            m_Profile.SetString(_Section, ProfileConst.LAST_FILE, _Dialog.FileName);
            return true;
        }

        /// <summary>
        /// The menu is rebuilt and the list saved on every addition, not only at closing.
        /// </summary>
        private void AddLastProject(string _Path)
        {
            m_LastProjects.AddProject(_Path);
            m_LastProjects.BuildNewMenuItems();
            m_LastProjects.Save();
        }

        /// <summary>
        /// Picking a recent project first asks about unsaved changes; cancelling keeps the current
        /// project.
        /// </summary>
        private void LastProjects_LastProjectEvent(object sender, LastProjectArgs e)
        {
            if (AskSaveModified()) OpenProject(e.LastProject);
        }

        /// <summary>
        /// Menu states are recomputed each time the File menu opens rather than kept up to date on
        /// each change.
        /// </summary>
        private void menuFile_Click(object sender, EventArgs e)
        {
            menuFileSave.Enabled = m_Modified;
            menuLastProjects.Enabled = m_LastProjects.Count > 0;
            menuFileFromDevice.Enabled = m_AppInterface == AppInterface.Ethernet;
        }

        private void menuFileNew_Click(object sender, EventArgs e)
        {
            // Replaces the project with an empty, untitled, unmodified one once the user agreed.
            if (AskSaveModified()) SetProject(new GatewayProject(), string.Empty);
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            if (!AskSaveModified()) return;
            // Cleared so the dialog does not prefill the previously chosen file.
            openFileDialogProject.FileName = string.Empty;
            if (ShowFileDialog(openFileDialogProject, ProfileConst.FILE_DIALOG_PROJECT, Translated("TitleOpen"), Translated("Filter"), Defines.constDataFileExt))
                OpenProject(openFileDialogProject.FileName);
        }

        private void menuFileSave_Click(object sender, EventArgs e)
        {
            SaveProject(false);
        }

        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        private void menuFileClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuStartLastProject_Click(object sender, EventArgs e)
        {
            // Toggles the option and stores it at once; it takes effect on the next start in
            // FormMain_Load.
            menuStartLastProject.Checked = !menuStartLastProject.Checked;
            m_Profile.SetBool(ProfileConst.SETUP, ProfileConst.START_WITH_LAST_PROJECT, menuStartLastProject.Checked);
        }
        #endregion

        #region show the project
        /// <summary>
        /// Rebuilds both trees from m_Project, then the status bar and caption; called by
        /// SetProject and Translate.
        /// </summary>
        private void ShowProject()
        {
            BuildTreeGateway();
            BuildTreeGrpAddr();
            ShowState();
        }

        private void ShowState()
        {
            stateModified.Text = m_Modified ? "*" : string.Empty;
            // Path.GetFileNameWithoutExtension drops the folder and the last extension, so a
            // project saved as "Office.prj" gives a caption ending in " - Office".
            string name = m_ProjectPath == string.Empty ? Translated("Untitled") : Path.GetFileNameWithoutExtension(m_ProjectPath);
            Text = Translated("Caption") + " - " + name;
            // At most one notification item is checked, according to the project's setting.
            menuNotification3GAs.Checked = m_Project.Notification == KNXGrpNotification.dreistufig;
            menuNotification2GAs.Checked = m_Project.Notification == KNXGrpNotification.zweistufig;
            menuNotificationFree.Checked = m_Project.Notification == KNXGrpNotification.userdefined;
            // Passes the current number of group addresses and the gateway's maximum to the status
            // bar.
            ShowGrpAddrResources(m_Project.MngrGrpAddrs.Count, DefinesStandardGateway.const_MaxAnzahlGrpAddr);
            ShowSetup();
        }
        #endregion
    }
}
