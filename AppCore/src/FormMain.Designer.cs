namespace AppCore
{
    partial class FormMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.stateModified = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusPhysAddr = new System.Windows.Forms.ToolStripStatusLabel();
            this.stateProtocol = new System.Windows.Forms.ToolStripStatusLabel();
            this.stateInterface = new System.Windows.Forms.ToolStripStatusLabel();
            this.stateInterfaceInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.stateOpenState = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusResourcecGrpAddr = new System.Windows.Forms.ToolStripStatusLabel();
            this.stateInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileFromDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportEts3GAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportEts4GAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileImportSplitter1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuImportKnxGate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportEts3GAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportEts4GAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTrennerImportExport = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLastProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuString = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringTermination = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStringImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStringInternetSuche = new System.Windows.Forms.ToolStripMenuItem();
            this.menuETS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuETSSync = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramming = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChangeSetupInterface = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDownloadFirmware = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReconstructionMenue = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReconstruction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGroupNotification = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNotification3GAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNotification2GAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNotificationFree = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSetupPC = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupPcRS232 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupPcEthernet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupGatewayInterfaces = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSetupGatewayKNX = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupGatewayEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupGatewayEMailEvents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogError = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLogShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStartLastProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDiagnostic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDiagnosticStart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGatewayVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDEBUG = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugAnzeige = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugReNewGrpAddr = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugGatewayOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugGatewayClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDebugGatewayVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugGatewayRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.speedButtonNew = new System.Windows.Forms.ToolStripButton();
            this.speedButtonFileOpen = new System.Windows.Forms.ToolStripButton();
            this.speedButtonSave = new System.Windows.Forms.ToolStripButton();
            this.speedButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonDownload = new System.Windows.Forms.ToolStripButton();
            this.speedButtonReconstruct = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonLanguage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonSetupPcRS232 = new System.Windows.Forms.ToolStripButton();
            this.speedButtonSetupPcEthernet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonInterfacePC = new System.Windows.Forms.ToolStripButton();
            this.speedButtonInterface = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonKNX = new System.Windows.Forms.ToolStripButton();
            this.speedButtonEMail = new System.Windows.Forms.ToolStripButton();
            this.speedButtonVersand = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.speedButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.speedButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.processLog = new System.Diagnostics.Process();
            this.openFileDialogProject = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogProject = new System.Windows.Forms.SaveFileDialog();
            this.processDoc = new System.Diagnostics.Process();
            this.openFileDialogCSVImport = new System.Windows.Forms.OpenFileDialog();
            this.timerProgressClose = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeViewKNXGateway = new System.Windows.Forms.TreeView();
            this.imageListKNXGateway = new System.Windows.Forms.ImageList(this.components);
            this.textBoxKNXGateway = new System.Windows.Forms.TextBox();
            this.treeViewKNXGrpAddr = new System.Windows.Forms.TreeView();
            this.imageListKNXGrpAddr = new System.Windows.Forms.ImageList(this.components);
            this.textBoxKNXGrpAddr = new System.Windows.Forms.TextBox();
            this.textBoxWork = new System.Windows.Forms.TextBox();
            this.contextMenuGwRoot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGwRootKnxSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwRootAddObj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripSeparator();
            this.cmSortObjectNumbers = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSortObjNrToUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSortObjNrToLower = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSortDPT = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSortDPTtoUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSortDPTtoLower = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSortNames = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSortNamesToUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSortNamesToLower = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwRootExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwRootExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwRootCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGwObject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGwObjDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwObjEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwObjNameEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwObjExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwObjCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGwGrpAddr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGwDelGa = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwEditGaName = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwGaReadOnRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwGrpAddrTrenner = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwAddRxString = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwAddTxString = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGwRxString = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGwStrEditRxString = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwStrEditRxValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwStrAddRxItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwStrDelRxItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGwTxString = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGwStrEditTxString = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGwStrEditTxValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwStrAddTxItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGwStrDelTxItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGARoot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGARootImportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootImportXML = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootSplitter1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGARootExportETS3 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootExportETS4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootSplitter2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGARootInsertRange = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootSplitte3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGARootExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARootCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGARange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGARangeDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARangeEditName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGARangeInsertRange = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARangeInsertGrpAddr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.cmGARangeExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARangeExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGARangeCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGAGrpAddr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGAGrpAddrDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGAGrpAddrEditName = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGAGaReadOnRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialogStringExport = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogStringImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogETS3Export = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogETS4Export = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogXMLImport = new System.Windows.Forms.OpenFileDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.openFileDialogFirmware = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogKNXGateImport = new System.Windows.Forms.OpenFileDialog();
            this.menuImportKnxGate2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuGwRoot.SuspendLayout();
            this.contextMenuGwObject.SuspendLayout();
            this.contextMenuGwGrpAddr.SuspendLayout();
            this.contextMenuGwRxString.SuspendLayout();
            this.contextMenuGwTxString.SuspendLayout();
            this.contextMenuGARoot.SuspendLayout();
            this.contextMenuGARange.SuspendLayout();
            this.contextMenuGAGrpAddr.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateModified,
            this.statusPhysAddr,
            this.stateProtocol,
            this.stateInterface,
            this.stateInterfaceInfo,
            this.stateOpenState,
            this.statusResourcecGrpAddr,
            this.stateInfo});
            this.statusStripMain.Location = new System.Drawing.Point(0, 513);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(856, 24);
            this.statusStripMain.TabIndex = 0;
            this.statusStripMain.Text = "statusStripMain";
            // 
            // stateModified
            // 
            this.stateModified.AutoSize = false;
            this.stateModified.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stateModified.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stateModified.Name = "stateModified";
            this.stateModified.Size = new System.Drawing.Size(20, 19);
            this.stateModified.Text = "*";
            // 
            // statusPhysAddr
            // 
            this.statusPhysAddr.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.statusPhysAddr.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.statusPhysAddr.Name = "statusPhysAddr";
            this.statusPhysAddr.Size = new System.Drawing.Size(93, 19);
            this.statusPhysAddr.Text = "statusPhysAddr";
            this.statusPhysAddr.Click += new System.EventHandler(this.statusPhysAddr_Click);
            // 
            // stateProtocol
            // 
            this.stateProtocol.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stateProtocol.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stateProtocol.Name = "stateProtocol";
            this.stateProtocol.Size = new System.Drawing.Size(81, 19);
            this.stateProtocol.Text = "stateProtocol";
            this.stateProtocol.Click += new System.EventHandler(this.stateProtocol_Click);
            // 
            // stateInterface
            // 
            this.stateInterface.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stateInterface.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stateInterface.Name = "stateInterface";
            this.stateInterface.Size = new System.Drawing.Size(82, 19);
            this.stateInterface.Text = "stateInterface";
            this.stateInterface.Click += new System.EventHandler(this.stateInterface_Click);
            // 
            // stateInterfaceInfo
            // 
            this.stateInterfaceInfo.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stateInterfaceInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stateInterfaceInfo.Name = "stateInterfaceInfo";
            this.stateInterfaceInfo.Size = new System.Drawing.Size(103, 19);
            this.stateInterfaceInfo.Text = "stateInterfaceInfo";
            this.stateInterfaceInfo.Click += new System.EventHandler(this.stateInterfaceInfo_Click);
            // 
            // stateOpenState
            // 
            this.stateOpenState.AutoSize = false;
            this.stateOpenState.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stateOpenState.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stateOpenState.Name = "stateOpenState";
            this.stateOpenState.Size = new System.Drawing.Size(100, 19);
            this.stateOpenState.Text = "stateOpenState";
            // 
            // statusResourcecGrpAddr
            // 
            this.statusResourcecGrpAddr.AutoSize = false;
            this.statusResourcecGrpAddr.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.statusResourcecGrpAddr.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.statusResourcecGrpAddr.Name = "statusResourcecGrpAddr";
            this.statusResourcecGrpAddr.Size = new System.Drawing.Size(80, 19);
            this.statusResourcecGrpAddr.Text = "statusResourcecGrpAddr";
            // 
            // stateInfo
            // 
            this.stateInfo.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stateInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stateInfo.Name = "stateInfo";
            this.stateInfo.Size = new System.Drawing.Size(282, 19);
            this.stateInfo.Spring = true;
            this.stateInfo.Text = "stateInfo";
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuString,
            this.menuETS,
            this.menuProgramming,
            this.menuReconstructionMenue,
            this.menuSetup,
            this.menuDiagnostic,
            this.menuHelpAbout,
            this.menuDEBUG});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(856, 24);
            this.menuStripMain.TabIndex = 1;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.toolStripMenuItem4,
            this.menuFileOpen,
            this.menuFileFromDevice,
            this.toolStripMenuItem5,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.toolStripMenuItem3,
            this.menuImport,
            this.menuExport,
            this.menuTrennerImportExport,
            this.menuPrint,
            this.toolStripMenuItem1,
            this.menuLastProjects,
            this.toolStripMenuItem7,
            this.menuFileClose});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(68, 20);
            this.menuFile.Text = "menuFile";
            this.menuFile.Click += new System.EventHandler(this.menuFile_Click);
            // 
            // menuFileNew
            // 
            this.menuFileNew.Image = global::AppCore.Properties.Resources.New;
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.Size = new System.Drawing.Size(186, 22);
            this.menuFileNew.Text = "menuFileNew";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(183, 6);
            this.toolStripMenuItem4.Visible = false;
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Image = global::AppCore.Properties.Resources.Open;
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Size = new System.Drawing.Size(186, 22);
            this.menuFileOpen.Text = "menuFileOpen";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileFromDevice
            // 
            this.menuFileFromDevice.Name = "menuFileFromDevice";
            this.menuFileFromDevice.Size = new System.Drawing.Size(186, 22);
            this.menuFileFromDevice.Text = "menuFileFromDevice";
            this.menuFileFromDevice.Click += new System.EventHandler(this.menuFileFromDevice_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(183, 6);
            // 
            // menuFileSave
            // 
            this.menuFileSave.Image = global::AppCore.Properties.Resources.Save;
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Size = new System.Drawing.Size(186, 22);
            this.menuFileSave.Text = "menuFileSave";
            this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Image = global::AppCore.Properties.Resources.SaveAs;
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Size = new System.Drawing.Size(186, 22);
            this.menuFileSaveAs.Text = "menuFileSaveAs";
            this.menuFileSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(183, 6);
            // 
            // menuImport
            // 
            this.menuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {            this.menuImportEts3GAs,
            this.menuImportEts4GAs,
            this.menuFileImportSplitter1,
            this.menuImportKnxGate,
            this.menuImportKnxGate2});
            this.menuImport.Image = global::AppCore.Properties.Resources.Import;
            this.menuImport.Name = "menuImport";
            this.menuImport.Size = new System.Drawing.Size(186, 22);
            this.menuImport.Text = "menuImport";
            // 
            // menuImportEts3GAs
            // 
            this.menuImportEts3GAs.Image = global::AppCore.Properties.Resources.ETS3;
            this.menuImportEts3GAs.Name = "menuImportEts3GAs";
            this.menuImportEts3GAs.Size = new System.Drawing.Size(190, 22);
            this.menuImportEts3GAs.Text = "menuImportEts3GAs";
            this.menuImportEts3GAs.Click += new System.EventHandler(this.menuImportEts3GAs_Click);
            // 
            // menuImportEts4GAs
            // 
            this.menuImportEts4GAs.Image = global::AppCore.Properties.Resources.ETS4;
            this.menuImportEts4GAs.Name = "menuImportEts4GAs";
            this.menuImportEts4GAs.Size = new System.Drawing.Size(190, 22);
            this.menuImportEts4GAs.Text = "menuImportEts4GAs";
            this.menuImportEts4GAs.Click += new System.EventHandler(this.menuImportEts4GAs_Click);
            // 
            // menuFileImportSplitter1
            // 
            this.menuFileImportSplitter1.Name = "menuFileImportSplitter1";
            this.menuFileImportSplitter1.Size = new System.Drawing.Size(187, 6);
            // 
            // menuImportKnxGate
            // 
            this.menuImportKnxGate.Image = global::AppCore.Properties.Resources.KNXGate;
            this.menuImportKnxGate.Name = "menuImportKnxGate";
            this.menuImportKnxGate.Size = new System.Drawing.Size(190, 22);
            this.menuImportKnxGate.Text = "menuImportKnxGate";
            this.menuImportKnxGate.Click += new System.EventHandler(this.menuImportKnxGate_Click);
            // 
            // menuExport
            // 
            this.menuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportEts3GAs,
            this.menuExportEts4GAs});
            this.menuExport.Image = global::AppCore.Properties.Resources.Export;
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(186, 22);
            this.menuExport.Text = "menuExport";
            // 
            // menuExportEts3GAs
            // 
            this.menuExportEts3GAs.Image = global::AppCore.Properties.Resources.ETS3;
            this.menuExportEts3GAs.Name = "menuExportEts3GAs";
            this.menuExportEts3GAs.Size = new System.Drawing.Size(180, 22);
            this.menuExportEts3GAs.Text = "menuExportEts3GAs";
            this.menuExportEts3GAs.Click += new System.EventHandler(this.menuExportEts3GAs_Click);
            // 
            // menuExportEts4GAs
            // 
            this.menuExportEts4GAs.Image = global::AppCore.Properties.Resources.ETS4;
            this.menuExportEts4GAs.Name = "menuExportEts4GAs";
            this.menuExportEts4GAs.Size = new System.Drawing.Size(180, 22);
            this.menuExportEts4GAs.Text = "menuExportEts4GAs";
            this.menuExportEts4GAs.Click += new System.EventHandler(this.menuExportEts4GAs_Click);
            // 
            // menuTrennerImportExport
            // 
            this.menuTrennerImportExport.Name = "menuTrennerImportExport";
            this.menuTrennerImportExport.Size = new System.Drawing.Size(183, 6);
            // 
            // menuPrint
            // 
            this.menuPrint.Image = global::AppCore.Properties.Resources.Print;
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(186, 22);
            this.menuPrint.Text = "menuPrint";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(183, 6);
            // 
            // menuLastProjects
            // 
            this.menuLastProjects.Name = "menuLastProjects";
            this.menuLastProjects.Size = new System.Drawing.Size(186, 22);
            this.menuLastProjects.Text = "menuLastProjects";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(183, 6);
            // 
            // menuFileClose
            // 
            this.menuFileClose.Name = "menuFileClose";
            this.menuFileClose.Size = new System.Drawing.Size(186, 22);
            this.menuFileClose.Text = "menuFileClose";
            this.menuFileClose.Click += new System.EventHandler(this.menuFileClose_Click);
            // 
            // menuString
            // 
            this.menuString.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStringEdit,
            this.menuStringTermination,
            this.toolStripMenuItem21,
            this.menuStringImport,
            this.menuStringExport,
            this.toolStripMenuItem22,
            this.menuStringInternetSuche});
            this.menuString.Name = "menuString";
            this.menuString.Size = new System.Drawing.Size(81, 20);
            this.menuString.Text = "menuString";
            // 
            // menuStringEdit
            // 
            this.menuStringEdit.Name = "menuStringEdit";
            this.menuStringEdit.Size = new System.Drawing.Size(209, 22);
            this.menuStringEdit.Text = "menuStringEdit";
            this.menuStringEdit.Click += new System.EventHandler(this.menuStringEdit_Click);
            // 
            // menuStringTermination
            // 
            this.menuStringTermination.Name = "menuStringTermination";
            this.menuStringTermination.Size = new System.Drawing.Size(209, 22);
            this.menuStringTermination.Text = "menuStringTermination";
            this.menuStringTermination.Click += new System.EventHandler(this.menuStringTermination_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(206, 6);
            // 
            // menuStringImport
            // 
            this.menuStringImport.Name = "menuStringImport";
            this.menuStringImport.Size = new System.Drawing.Size(209, 22);
            this.menuStringImport.Text = "menuStringImport";
            this.menuStringImport.Click += new System.EventHandler(this.menuStringImport_Click);
            // 
            // menuStringExport
            // 
            this.menuStringExport.Name = "menuStringExport";
            this.menuStringExport.Size = new System.Drawing.Size(209, 22);
            this.menuStringExport.Text = "menuStringExport";
            this.menuStringExport.Click += new System.EventHandler(this.menuStringExport_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(206, 6);
            // 
            // menuStringInternetSuche
            // 
            this.menuStringInternetSuche.Name = "menuStringInternetSuche";
            this.menuStringInternetSuche.Size = new System.Drawing.Size(209, 22);
            this.menuStringInternetSuche.Text = "menuStringInternetSuche";
            this.menuStringInternetSuche.Click += new System.EventHandler(this.menuStringInternetSuche_Click);
            // 
            // menuETS
            // 
            this.menuETS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuETSSync});
            this.menuETS.Name = "menuETS";
            this.menuETS.Size = new System.Drawing.Size(69, 20);
            this.menuETS.Text = "menuETS";
            // 
            // menuETSSync
            // 
            this.menuETSSync.Name = "menuETSSync";
            this.menuETSSync.Size = new System.Drawing.Size(149, 22);
            this.menuETSSync.Text = "menuETSSync";
            this.menuETSSync.Click += new System.EventHandler(this.menuEtsSync_Click);
            // 
            // menuProgramming
            // 
            this.menuProgramming.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuChangeSetupInterface,
            this.toolStripMenuItem8,
            this.menuDownload,
            this.menuDownloadFirmware});
            this.menuProgramming.Name = "menuProgramming";
            this.menuProgramming.Size = new System.Drawing.Size(124, 20);
            this.menuProgramming.Text = "menuProgramming";
            // 
            // menuChangeSetupInterface
            // 
            this.menuChangeSetupInterface.Image = global::AppCore.Properties.Resources.InterfacePC;
            this.menuChangeSetupInterface.Name = "menuChangeSetupInterface";
            this.menuChangeSetupInterface.Size = new System.Drawing.Size(222, 22);
            this.menuChangeSetupInterface.Text = "menuChangeSetupInterface";
            this.menuChangeSetupInterface.Click += new System.EventHandler(this.menuChangeSetupInterface_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(219, 6);
            // 
            // menuDownload
            // 
            this.menuDownload.Image = global::AppCore.Properties.Resources.Programmierung;
            this.menuDownload.Name = "menuDownload";
            this.menuDownload.Size = new System.Drawing.Size(222, 22);
            this.menuDownload.Text = "menuDownload";
            this.menuDownload.Click += new System.EventHandler(this.actionDownload);
            // 
            // menuDownloadFirmware
            // 
            this.menuDownloadFirmware.Image = global::AppCore.Properties.Resources.ProgrammierungRS232;
            this.menuDownloadFirmware.Name = "menuDownloadFirmware";
            this.menuDownloadFirmware.Size = new System.Drawing.Size(222, 22);
            this.menuDownloadFirmware.Text = "menuDownloadFirmware";
            this.menuDownloadFirmware.Click += new System.EventHandler(this.actionDownloadFirmwareSelect);
            // 
            // menuReconstructionMenue
            // 
            this.menuReconstructionMenue.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuReconstruction});
            this.menuReconstructionMenue.Name = "menuReconstructionMenue";
            this.menuReconstructionMenue.Size = new System.Drawing.Size(161, 20);
            this.menuReconstructionMenue.Text = "menuReconstructionMenu";
            // 
            // menuReconstruction
            // 
            this.menuReconstruction.Image = global::AppCore.Properties.Resources.Rekonstruktion;
            this.menuReconstruction.Name = "menuReconstruction";
            this.menuReconstruction.Size = new System.Drawing.Size(185, 22);
            this.menuReconstruction.Text = "menuReconstruction";
            this.menuReconstruction.Click += new System.EventHandler(this.actionReconstruction);
            // 
            // menuSetup
            // 
            this.menuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLanguage,
            this.menuGroupNotification,
            this.toolStripMenuItem10,
            this.menuSetupPC,
            this.menuSetupGateway,
            this.menuLog,
            this.toolStripMenuItem14,
            this.menuStartLastProject});
            this.menuSetup.Name = "menuSetup";
            this.menuSetup.Size = new System.Drawing.Size(80, 20);
            this.menuSetup.Text = "menuSetup";
            // 
            // menuLanguage
            // 
            this.menuLanguage.Image = global::AppCore.Properties.Resources.Sprache;
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Size = new System.Drawing.Size(201, 22);
            this.menuLanguage.Text = "menuLanguage";
            this.menuLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
            // 
            // menuGroupNotification
            // 
            this.menuGroupNotification.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNotification3GAs,
            this.menuNotification2GAs,
            this.menuNotificationFree});
            this.menuGroupNotification.Name = "menuGroupNotification";
            this.menuGroupNotification.Size = new System.Drawing.Size(201, 22);
            this.menuGroupNotification.Text = "menuGroupNotification";
            // 
            // menuNotification3GAs
            // 
            this.menuNotification3GAs.Name = "menuNotification3GAs";
            this.menuNotification3GAs.Size = new System.Drawing.Size(195, 22);
            this.menuNotification3GAs.Text = "menuNotification3GAs";
            this.menuNotification3GAs.Click += new System.EventHandler(this.menuNotification3GAs_Click);
            // 
            // menuNotification2GAs
            // 
            this.menuNotification2GAs.Name = "menuNotification2GAs";
            this.menuNotification2GAs.Size = new System.Drawing.Size(195, 22);
            this.menuNotification2GAs.Text = "menuNotification2GAs";
            this.menuNotification2GAs.Click += new System.EventHandler(this.menuNotification2GAs_Click);
            // 
            // menuNotificationFree
            // 
            this.menuNotificationFree.Name = "menuNotificationFree";
            this.menuNotificationFree.Size = new System.Drawing.Size(195, 22);
            this.menuNotificationFree.Text = "menuNotificationFree";
            this.menuNotificationFree.Click += new System.EventHandler(this.menuNotificationFree_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(198, 6);
            // 
            // menuSetupPC
            // 
            this.menuSetupPC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetupPcRS232,
            this.menuSetupPcEthernet});
            this.menuSetupPC.Image = global::AppCore.Properties.Resources.aSetupPC;
            this.menuSetupPC.Name = "menuSetupPC";
            this.menuSetupPC.Size = new System.Drawing.Size(201, 22);
            this.menuSetupPC.Text = "menuSetupPC";
            // 
            // menuSetupPcRS232
            // 
            this.menuSetupPcRS232.Image = global::AppCore.Properties.Resources.aSetupPCRS232;
            this.menuSetupPcRS232.Name = "menuSetupPcRS232";
            this.menuSetupPcRS232.Size = new System.Drawing.Size(192, 22);
            this.menuSetupPcRS232.Text = "menuSetupPcRS232";
            this.menuSetupPcRS232.Click += new System.EventHandler(this.menuSetupPcRS232_Click);
            // 
            // menuSetupPcEthernet
            // 
            this.menuSetupPcEthernet.Image = global::AppCore.Properties.Resources.aSetupPCIP;
            this.menuSetupPcEthernet.Name = "menuSetupPcEthernet";
            this.menuSetupPcEthernet.Size = new System.Drawing.Size(192, 22);
            this.menuSetupPcEthernet.Text = "menuSetupPcEthernet";
            this.menuSetupPcEthernet.Click += new System.EventHandler(this.menuSetupPcEthernet_Click);
            // 
            // menuSetupGateway
            // 
            this.menuSetupGateway.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetupGatewayInterfaces,
            this.toolStripMenuItem9,
            this.menuSetupGatewayKNX,
            this.menuSetupGatewayEMail,
            this.menuSetupGatewayEMailEvents});
            this.menuSetupGateway.Image = global::AppCore.Properties.Resources.aSetupGateway;
            this.menuSetupGateway.Name = "menuSetupGateway";
            this.menuSetupGateway.Size = new System.Drawing.Size(201, 22);
            this.menuSetupGateway.Text = "menuSetupGateway";
            // 
            // menuSetupGatewayInterfaces
            // 
            this.menuSetupGatewayInterfaces.Image = global::AppCore.Properties.Resources.Interface;
            this.menuSetupGatewayInterfaces.Name = "menuSetupGatewayInterfaces";
            this.menuSetupGatewayInterfaces.Size = new System.Drawing.Size(243, 22);
            this.menuSetupGatewayInterfaces.Text = "menuSetupGatewayInterfaces";
            this.menuSetupGatewayInterfaces.Click += new System.EventHandler(this.menuSetupGatewayInterfaces_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(240, 6);
            // 
            // menuSetupGatewayKNX
            // 
            this.menuSetupGatewayKNX.Image = global::AppCore.Properties.Resources.aSetupGatewayKNX;
            this.menuSetupGatewayKNX.Name = "menuSetupGatewayKNX";
            this.menuSetupGatewayKNX.Size = new System.Drawing.Size(243, 22);
            this.menuSetupGatewayKNX.Text = "menuSetupGatewayKNX";
            this.menuSetupGatewayKNX.Click += new System.EventHandler(this.menuSetupGatewayKNX_Click);
            // 
            // menuSetupGatewayEMail
            // 
            this.menuSetupGatewayEMail.Image = global::AppCore.Properties.Resources.aSetupGatewayEMAIL;
            this.menuSetupGatewayEMail.Name = "menuSetupGatewayEMail";
            this.menuSetupGatewayEMail.Size = new System.Drawing.Size(243, 22);
            this.menuSetupGatewayEMail.Text = "menuSetupGatewayEMail";
            this.menuSetupGatewayEMail.Click += new System.EventHandler(this.menuSetupGatewayEMail_Click);
            // 
            // menuSetupGatewayEMailEvents
            // 
            this.menuSetupGatewayEMailEvents.Image = global::AppCore.Properties.Resources.aSetupGatewayEMAILversand;
            this.menuSetupGatewayEMailEvents.Name = "menuSetupGatewayEMailEvents";
            this.menuSetupGatewayEMailEvents.Size = new System.Drawing.Size(243, 22);
            this.menuSetupGatewayEMailEvents.Text = "menuSetupGatewayEMailEvents";
            this.menuSetupGatewayEMailEvents.Click += new System.EventHandler(this.menuSetupGatewayEMailEvents_Click);
            // 
            // menuLog
            // 
            this.menuLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLogDebug,
            this.menuLogInfo,
            this.menuLogWarning,
            this.menuLogError,
            this.menuLogOff,
            this.toolStripMenuItem2,
            this.menuLogShow});
            this.menuLog.Image = global::AppCore.Properties.Resources.Log;
            this.menuLog.Name = "menuLog";
            this.menuLog.Size = new System.Drawing.Size(201, 22);
            this.menuLog.Text = "menuLog";
            // 
            // menuLogDebug
            // 
            this.menuLogDebug.Image = global::AppCore.Properties.Resources.LogDebug;
            this.menuLogDebug.Name = "menuLogDebug";
            this.menuLogDebug.Size = new System.Drawing.Size(170, 22);
            this.menuLogDebug.Text = "menuLogDebug";
            this.menuLogDebug.Click += new System.EventHandler(this.menuLogDebug_Click);
            // 
            // menuLogInfo
            // 
            this.menuLogInfo.Image = global::AppCore.Properties.Resources.LogInfo;
            this.menuLogInfo.Name = "menuLogInfo";
            this.menuLogInfo.Size = new System.Drawing.Size(170, 22);
            this.menuLogInfo.Text = "menuLogInfo";
            this.menuLogInfo.Visible = false;
            this.menuLogInfo.Click += new System.EventHandler(this.menuLogInfo_Click);
            // 
            // menuLogWarning
            // 
            this.menuLogWarning.Image = global::AppCore.Properties.Resources.LogWarning;
            this.menuLogWarning.Name = "menuLogWarning";
            this.menuLogWarning.Size = new System.Drawing.Size(170, 22);
            this.menuLogWarning.Text = "menuLogWarning";
            this.menuLogWarning.Visible = false;
            this.menuLogWarning.Click += new System.EventHandler(this.menuLogWarning_Click);
            // 
            // menuLogError
            // 
            this.menuLogError.Image = global::AppCore.Properties.Resources.LogError;
            this.menuLogError.Name = "menuLogError";
            this.menuLogError.Size = new System.Drawing.Size(170, 22);
            this.menuLogError.Text = "menuLogError";
            this.menuLogError.Click += new System.EventHandler(this.menuLogError_Click);
            // 
            // menuLogOff
            // 
            this.menuLogOff.Image = global::AppCore.Properties.Resources.LogOff;
            this.menuLogOff.Name = "menuLogOff";
            this.menuLogOff.Size = new System.Drawing.Size(170, 22);
            this.menuLogOff.Text = "menuLogOff";
            this.menuLogOff.Click += new System.EventHandler(this.menuLogOff_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // menuLogShow
            // 
            this.menuLogShow.Image = global::AppCore.Properties.Resources.LogAnzeigen;
            this.menuLogShow.Name = "menuLogShow";
            this.menuLogShow.Size = new System.Drawing.Size(170, 22);
            this.menuLogShow.Text = "menuLogShow";
            this.menuLogShow.Click += new System.EventHandler(this.menuLogShow_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(198, 6);
            // 
            // menuStartLastProject
            // 
            this.menuStartLastProject.Name = "menuStartLastProject";
            this.menuStartLastProject.Size = new System.Drawing.Size(201, 22);
            this.menuStartLastProject.Text = "menuStartLastProject";
            this.menuStartLastProject.Click += new System.EventHandler(this.menuStartLastProject_Click);
            // 
            // menuDiagnostic
            // 
            this.menuDiagnostic.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDiagnosticStart,
            this.menuGatewayVersion});
            this.menuDiagnostic.Name = "menuDiagnostic";
            this.menuDiagnostic.Size = new System.Drawing.Size(106, 20);
            this.menuDiagnostic.Text = "menuDiagnostic";
            // 
            // menuDiagnosticStart
            // 
            this.menuDiagnosticStart.Name = "menuDiagnosticStart";
            this.menuDiagnosticStart.Size = new System.Drawing.Size(189, 22);
            this.menuDiagnosticStart.Text = "menuDiagnosticStart";
            this.menuDiagnosticStart.Click += new System.EventHandler(this.menuDiagnosticStart_Click);
            // 
            // menuGatewayVersion
            // 
            this.menuGatewayVersion.Name = "menuGatewayVersion";
            this.menuGatewayVersion.Size = new System.Drawing.Size(189, 22);
            this.menuGatewayVersion.Text = "menuGatewayVersion";
            this.menuGatewayVersion.Click += new System.EventHandler(this.menuGetVersion_Click);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelp,
            this.menuAbout,
            this.menuUpdate});
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(108, 20);
            this.menuHelpAbout.Text = "menuHelpAbout";
            // 
            // menuHelp
            // 
            this.menuHelp.Image = global::AppCore.Properties.Resources.Hilfe;
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(143, 22);
            this.menuHelp.Text = "menuHelp";
            this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Image = global::AppCore.Properties.Resources.GatewayAbout;
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(143, 22);
            this.menuAbout.Text = "menuAbout";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // menuUpdate
            // 
            this.menuUpdate.Image = global::AppCore.Properties.Resources.Globus;
            this.menuUpdate.Name = "menuUpdate";
            this.menuUpdate.Size = new System.Drawing.Size(143, 22);
            this.menuUpdate.Text = "menuUpdate";
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // menuDEBUG
            // 
            this.menuDEBUG.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuDEBUG.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDebugAnzeige,
            this.menuDebugGateway});
            this.menuDEBUG.Name = "menuDEBUG";
            this.menuDEBUG.Size = new System.Drawing.Size(87, 20);
            this.menuDEBUG.Text = "menuDEBUG";
            // 
            // menuDebugAnzeige
            // 
            this.menuDebugAnzeige.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDebugReNewGrpAddr});
            this.menuDebugAnzeige.Name = "menuDebugAnzeige";
            this.menuDebugAnzeige.Size = new System.Drawing.Size(119, 22);
            this.menuDebugAnzeige.Text = "Anzeige";
            // 
            // menuDebugReNewGrpAddr
            // 
            this.menuDebugReNewGrpAddr.Name = "menuDebugReNewGrpAddr";
            this.menuDebugReNewGrpAddr.Size = new System.Drawing.Size(111, 22);
            this.menuDebugReNewGrpAddr.Text = "ReNew";
            this.menuDebugReNewGrpAddr.Click += new System.EventHandler(this.menuDebugReNewGrpAddr_Click);
            // 
            // menuDebugGateway
            // 
            this.menuDebugGateway.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDebugGatewayOpen,
            this.menuDebugGatewayClose,
            this.toolStripMenuItem11,
            this.menuDebugGatewayVersion,
            this.menuDebugGatewayRestart});
            this.menuDebugGateway.Name = "menuDebugGateway";
            this.menuDebugGateway.Size = new System.Drawing.Size(119, 22);
            this.menuDebugGateway.Text = "Gateway";
            // 
            // menuDebugGatewayOpen
            // 
            this.menuDebugGatewayOpen.Name = "menuDebugGatewayOpen";
            this.menuDebugGatewayOpen.Size = new System.Drawing.Size(113, 22);
            this.menuDebugGatewayOpen.Text = "Open";
            this.menuDebugGatewayOpen.Click += new System.EventHandler(this.menuDebugGatewayOpen_Click);
            // 
            // menuDebugGatewayClose
            // 
            this.menuDebugGatewayClose.Name = "menuDebugGatewayClose";
            this.menuDebugGatewayClose.Size = new System.Drawing.Size(113, 22);
            this.menuDebugGatewayClose.Text = "Close";
            this.menuDebugGatewayClose.Click += new System.EventHandler(this.menuDebugGatewayClose_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(110, 6);
            // 
            // menuDebugGatewayVersion
            // 
            this.menuDebugGatewayVersion.Name = "menuDebugGatewayVersion";
            this.menuDebugGatewayVersion.Size = new System.Drawing.Size(113, 22);
            this.menuDebugGatewayVersion.Text = "Version";
            this.menuDebugGatewayVersion.Click += new System.EventHandler(this.menuDebugGatewayVersion_Click);
            // 
            // menuDebugGatewayRestart
            // 
            this.menuDebugGatewayRestart.Name = "menuDebugGatewayRestart";
            this.menuDebugGatewayRestart.Size = new System.Drawing.Size(113, 22);
            this.menuDebugGatewayRestart.Text = "Restart";
            this.menuDebugGatewayRestart.Click += new System.EventHandler(this.menuDebugGatewayRestart_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.speedButtonNew,
            this.speedButtonFileOpen,
            this.speedButtonSave,
            this.speedButtonSaveAs,
            this.toolStripSeparator4,
            this.speedButtonDownload,
            this.speedButtonReconstruct,
            this.toolStripSeparator1,
            this.speedButtonPrint,
            this.toolStripSeparator2,
            this.speedButtonLanguage,
            this.toolStripSeparator3,
            this.speedButtonSetupPcRS232,
            this.speedButtonSetupPcEthernet,
            this.toolStripSeparator5,
            this.speedButtonInterfacePC,
            this.speedButtonInterface,
            this.toolStripSeparator6,
            this.speedButtonKNX,
            this.speedButtonEMail,
            this.speedButtonVersand,
            this.toolStripSeparator7,
            this.speedButtonHelp,
            this.speedButtonAbout});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(856, 25);
            this.toolStripMain.TabIndex = 2;
            this.toolStripMain.Text = "toolStripMain";
            // 
            // speedButtonNew
            // 
            this.speedButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonNew.Image = global::AppCore.Properties.Resources.New;
            this.speedButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonNew.Name = "speedButtonNew";
            this.speedButtonNew.Size = new System.Drawing.Size(23, 22);
            this.speedButtonNew.Text = "speedButtonNew";
            this.speedButtonNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // speedButtonFileOpen
            // 
            this.speedButtonFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonFileOpen.Image = global::AppCore.Properties.Resources.Open;
            this.speedButtonFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonFileOpen.Name = "speedButtonFileOpen";
            this.speedButtonFileOpen.Size = new System.Drawing.Size(23, 22);
            this.speedButtonFileOpen.Text = "speedButtonFileOpen";
            this.speedButtonFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // speedButtonSave
            // 
            this.speedButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonSave.Image = global::AppCore.Properties.Resources.Save;
            this.speedButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonSave.Name = "speedButtonSave";
            this.speedButtonSave.Size = new System.Drawing.Size(23, 22);
            this.speedButtonSave.Text = "speedButtonSave";
            this.speedButtonSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // speedButtonSaveAs
            // 
            this.speedButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonSaveAs.Image = global::AppCore.Properties.Resources.SaveAs;
            this.speedButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonSaveAs.Name = "speedButtonSaveAs";
            this.speedButtonSaveAs.Size = new System.Drawing.Size(23, 22);
            this.speedButtonSaveAs.Text = "speedButtonSaveAs";
            this.speedButtonSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonDownload
            // 
            this.speedButtonDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonDownload.Image = global::AppCore.Properties.Resources.Programmierung;
            this.speedButtonDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonDownload.Name = "speedButtonDownload";
            this.speedButtonDownload.Size = new System.Drawing.Size(23, 22);
            this.speedButtonDownload.Text = "speedButtonDownload";
            this.speedButtonDownload.Click += new System.EventHandler(this.actionDownload);
            // 
            // speedButtonReconstruct
            // 
            this.speedButtonReconstruct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonReconstruct.Image = global::AppCore.Properties.Resources.Rekonstruktion;
            this.speedButtonReconstruct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonReconstruct.Name = "speedButtonReconstruct";
            this.speedButtonReconstruct.Size = new System.Drawing.Size(23, 22);
            this.speedButtonReconstruct.Text = "speedButtonReconstruct";
            this.speedButtonReconstruct.Click += new System.EventHandler(this.actionReconstruction);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonPrint
            // 
            this.speedButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonPrint.Image = global::AppCore.Properties.Resources.Print;
            this.speedButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonPrint.Name = "speedButtonPrint";
            this.speedButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.speedButtonPrint.Text = "speedButtonPrint";
            this.speedButtonPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonLanguage
            // 
            this.speedButtonLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonLanguage.Image = global::AppCore.Properties.Resources.Sprache;
            this.speedButtonLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonLanguage.Name = "speedButtonLanguage";
            this.speedButtonLanguage.Size = new System.Drawing.Size(23, 22);
            this.speedButtonLanguage.Text = "speedButtonLanguage";
            this.speedButtonLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonSetupPcRS232
            // 
            this.speedButtonSetupPcRS232.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonSetupPcRS232.Image = global::AppCore.Properties.Resources.aSetupPCRS232;
            this.speedButtonSetupPcRS232.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonSetupPcRS232.Name = "speedButtonSetupPcRS232";
            this.speedButtonSetupPcRS232.Size = new System.Drawing.Size(23, 22);
            this.speedButtonSetupPcRS232.Text = "speedButtonSetupPcRS232";
            this.speedButtonSetupPcRS232.Click += new System.EventHandler(this.speedButtonSetupPcRS232_Click);
            // 
            // speedButtonSetupPcEthernet
            // 
            this.speedButtonSetupPcEthernet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonSetupPcEthernet.Image = global::AppCore.Properties.Resources.aSetupPCIP;
            this.speedButtonSetupPcEthernet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonSetupPcEthernet.Name = "speedButtonSetupPcEthernet";
            this.speedButtonSetupPcEthernet.Size = new System.Drawing.Size(23, 22);
            this.speedButtonSetupPcEthernet.Text = "speedButtonSetupPcEthernet";
            this.speedButtonSetupPcEthernet.Click += new System.EventHandler(this.speedButtonSetupPcEthernet_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonInterfacePC
            // 
            this.speedButtonInterfacePC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonInterfacePC.Image = global::AppCore.Properties.Resources.InterfacePC;
            this.speedButtonInterfacePC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonInterfacePC.Name = "speedButtonInterfacePC";
            this.speedButtonInterfacePC.Size = new System.Drawing.Size(23, 22);
            this.speedButtonInterfacePC.Text = "speedButtonInterfacePC";
            this.speedButtonInterfacePC.Click += new System.EventHandler(this.speedButtonInterfacePC_Click);
            // 
            // speedButtonInterface
            // 
            this.speedButtonInterface.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonInterface.Image = global::AppCore.Properties.Resources.Interface;
            this.speedButtonInterface.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonInterface.Name = "speedButtonInterface";
            this.speedButtonInterface.Size = new System.Drawing.Size(23, 22);
            this.speedButtonInterface.Text = "toolStripButton1";
            this.speedButtonInterface.Click += new System.EventHandler(this.menuSetupGatewayInterfaces_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonKNX
            // 
            this.speedButtonKNX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonKNX.Image = global::AppCore.Properties.Resources.aSetupGatewayKNX;
            this.speedButtonKNX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonKNX.Name = "speedButtonKNX";
            this.speedButtonKNX.Size = new System.Drawing.Size(23, 22);
            this.speedButtonKNX.Text = "toolStripButton2";
            this.speedButtonKNX.Click += new System.EventHandler(this.menuSetupGatewayKNX_Click);
            // 
            // speedButtonEMail
            // 
            this.speedButtonEMail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonEMail.Image = global::AppCore.Properties.Resources.aSetupGatewayEMAIL;
            this.speedButtonEMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonEMail.Name = "speedButtonEMail";
            this.speedButtonEMail.Size = new System.Drawing.Size(23, 22);
            this.speedButtonEMail.Text = "toolStripButton3";
            this.speedButtonEMail.Click += new System.EventHandler(this.menuSetupGatewayEMail_Click);
            // 
            // speedButtonVersand
            // 
            this.speedButtonVersand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonVersand.Image = global::AppCore.Properties.Resources.aSetupGatewayEMAILversand;
            this.speedButtonVersand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonVersand.Name = "speedButtonVersand";
            this.speedButtonVersand.Size = new System.Drawing.Size(23, 22);
            this.speedButtonVersand.Text = "toolStripButton4";
            this.speedButtonVersand.Click += new System.EventHandler(this.menuSetupGatewayEMailEvents_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // speedButtonHelp
            // 
            this.speedButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonHelp.Image = global::AppCore.Properties.Resources.Hilfe;
            this.speedButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonHelp.Name = "speedButtonHelp";
            this.speedButtonHelp.Size = new System.Drawing.Size(23, 22);
            this.speedButtonHelp.Text = "speedButtonHelp";
            this.speedButtonHelp.Click += new System.EventHandler(this.menuHelp_Click);
            // 
            // speedButtonAbout
            // 
            this.speedButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.speedButtonAbout.Image = global::AppCore.Properties.Resources.GatewayAbout;
            this.speedButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speedButtonAbout.Name = "speedButtonAbout";
            this.speedButtonAbout.Size = new System.Drawing.Size(23, 22);
            this.speedButtonAbout.Text = "speedButtonAbout";
            this.speedButtonAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // processLog
            // 
            this.processLog.StartInfo.Domain = "";
            this.processLog.StartInfo.LoadUserProfile = false;
            this.processLog.StartInfo.Password = null;
            this.processLog.StartInfo.StandardErrorEncoding = null;
            this.processLog.StartInfo.StandardOutputEncoding = null;
            this.processLog.StartInfo.UserName = "";
            this.processLog.SynchronizingObject = this;
            // 
            // processDoc
            // 
            this.processDoc.StartInfo.Domain = "";
            this.processDoc.StartInfo.LoadUserProfile = false;
            this.processDoc.StartInfo.Password = null;
            this.processDoc.StartInfo.StandardErrorEncoding = null;
            this.processDoc.StartInfo.StandardOutputEncoding = null;
            this.processDoc.StartInfo.UserName = "";
            this.processDoc.SynchronizingObject = this;
            // 
            // timerProgressClose
            // 
            this.timerProgressClose.Tick += new System.EventHandler(this.timerProgressClose_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.textBoxWork);
            this.splitContainer1.Size = new System.Drawing.Size(856, 464);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeViewKNXGateway);
            this.splitContainer2.Panel1.Controls.Add(this.textBoxKNXGateway);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeViewKNXGrpAddr);
            this.splitContainer2.Panel2.Controls.Add(this.textBoxKNXGrpAddr);
            this.splitContainer2.Size = new System.Drawing.Size(500, 464);
            this.splitContainer2.SplitterDistance = 250;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeViewKNXGateway
            // 
            this.treeViewKNXGateway.AllowDrop = true;
            this.treeViewKNXGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewKNXGateway.HideSelection = false;
            this.treeViewKNXGateway.ImageIndex = 0;
            this.treeViewKNXGateway.ImageList = this.imageListKNXGateway;
            this.treeViewKNXGateway.Location = new System.Drawing.Point(0, 20);
            this.treeViewKNXGateway.Name = "treeViewKNXGateway";
            this.treeViewKNXGateway.SelectedImageIndex = 0;
            this.treeViewKNXGateway.Size = new System.Drawing.Size(250, 444);
            this.treeViewKNXGateway.TabIndex = 1;
            // 
            // imageListKNXGateway
            // 
            this.imageListKNXGateway.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "imageListKNXGateway.ImageStream" ) ) );
            this.imageListKNXGateway.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListKNXGateway.Images.SetKeyName(0, "13516111_16_16.png");
            this.imageListKNXGateway.Images.SetKeyName(1, "KNXObject.png");
            this.imageListKNXGateway.Images.SetKeyName(2, "GASub.png");
            this.imageListKNXGateway.Images.SetKeyName(3, "GASubUndef.png");
            this.imageListKNXGateway.Images.SetKeyName(4, "GASub2.png");
            this.imageListKNXGateway.Images.SetKeyName(5, "GASubUndef2.png");
            // 
            // textBoxKNXGateway
            // 
            this.textBoxKNXGateway.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxKNXGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxKNXGateway.Location = new System.Drawing.Point(0, 0);
            this.textBoxKNXGateway.Name = "textBoxKNXGateway";
            this.textBoxKNXGateway.ReadOnly = true;
            this.textBoxKNXGateway.Size = new System.Drawing.Size(250, 20);
            this.textBoxKNXGateway.TabIndex = 0;
            this.textBoxKNXGateway.Text = "textBoxKNXGateway";
            // 
            // treeViewKNXGrpAddr
            // 
            this.treeViewKNXGrpAddr.AllowDrop = true;
            this.treeViewKNXGrpAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewKNXGrpAddr.HideSelection = false;
            this.treeViewKNXGrpAddr.ImageIndex = 0;
            this.treeViewKNXGrpAddr.ImageList = this.imageListKNXGrpAddr;
            this.treeViewKNXGrpAddr.Location = new System.Drawing.Point(0, 20);
            this.treeViewKNXGrpAddr.Name = "treeViewKNXGrpAddr";
            this.treeViewKNXGrpAddr.SelectedImageIndex = 0;
            this.treeViewKNXGrpAddr.Size = new System.Drawing.Size(246, 444);
            this.treeViewKNXGrpAddr.TabIndex = 3;
            // 
            // imageListKNXGrpAddr
            // 
            this.imageListKNXGrpAddr.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "imageListKNXGrpAddr.ImageStream" ) ) );
            this.imageListKNXGrpAddr.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListKNXGrpAddr.Images.SetKeyName(0, "GARoot.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(1, "GAMain.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(2, "GAMiddle.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(3, "GASub.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(4, "GASubUndef.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(5, "GASub2.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(6, "GASubUndef2.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(7, "GAfrei.png");
            this.imageListKNXGrpAddr.Images.SetKeyName(8, "GASubUnusable.bmp");
            // 
            // textBoxKNXGrpAddr
            // 
            this.textBoxKNXGrpAddr.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxKNXGrpAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxKNXGrpAddr.Location = new System.Drawing.Point(0, 0);
            this.textBoxKNXGrpAddr.Name = "textBoxKNXGrpAddr";
            this.textBoxKNXGrpAddr.ReadOnly = true;
            this.textBoxKNXGrpAddr.Size = new System.Drawing.Size(246, 20);
            this.textBoxKNXGrpAddr.TabIndex = 2;
            this.textBoxKNXGrpAddr.Text = "textBoxKNXGrpAddr";
            // 
            // textBoxWork
            // 
            this.textBoxWork.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWork.Location = new System.Drawing.Point(0, 0);
            this.textBoxWork.Name = "textBoxWork";
            this.textBoxWork.ReadOnly = true;
            this.textBoxWork.Size = new System.Drawing.Size(352, 20);
            this.textBoxWork.TabIndex = 3;
            this.textBoxWork.Text = "textBoxWork";
            // 
            // contextMenuGwRoot
            // 
            this.contextMenuGwRoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGwRootKnxSetup,
            this.toolStripMenuItem27,
            this.cmGwRootAddObj,
            this.toolStripMenuItem28,
            this.cmSortObjectNumbers,
            this.cmdSortDPT,
            this.cmSortNames,
            this.toolStripMenuItem12,
            this.cmGwRootExpandAll,
            this.cmGwRootExpand,
            this.cmGwRootCollapse});
            this.contextMenuGwRoot.Name = "contextMenuGwRoot";
            this.contextMenuGwRoot.Size = new System.Drawing.Size(197, 198);
            // 
            // cmGwRootKnxSetup
            // 
            this.cmGwRootKnxSetup.Image = global::AppCore.Properties.Resources.SetupKNX;
            this.cmGwRootKnxSetup.Name = "cmGwRootKnxSetup";
            this.cmGwRootKnxSetup.Size = new System.Drawing.Size(196, 22);
            this.cmGwRootKnxSetup.Text = "cmGwRootKnxSetup";
            this.cmGwRootKnxSetup.Click += new System.EventHandler(this.menuSetupGatewayKNX_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(193, 6);
            // 
            // cmGwRootAddObj
            // 
            this.cmGwRootAddObj.Image = global::AppCore.Properties.Resources.KNXObject;
            this.cmGwRootAddObj.Name = "cmGwRootAddObj";
            this.cmGwRootAddObj.Size = new System.Drawing.Size(196, 22);
            this.cmGwRootAddObj.Text = "cmGwRootAddObj";
            this.cmGwRootAddObj.Click += new System.EventHandler(this.cmGwRootAddObj_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(193, 6);
            // 
            // cmSortObjectNumbers
            // 
            this.cmSortObjectNumbers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSortObjNrToUpper,
            this.cmdSortObjNrToLower});
            this.cmSortObjectNumbers.Name = "cmSortObjectNumbers";
            this.cmSortObjectNumbers.Size = new System.Drawing.Size(196, 22);
            this.cmSortObjectNumbers.Text = "cmSortObjectNumbers";
            // 
            // cmdSortObjNrToUpper
            // 
            this.cmdSortObjNrToUpper.Name = "cmdSortObjNrToUpper";
            this.cmdSortObjNrToUpper.Size = new System.Drawing.Size(197, 22);
            this.cmdSortObjNrToUpper.Text = "cmdSortObjNrToUpper";
            this.cmdSortObjNrToUpper.Click += new System.EventHandler(this.cmdSortObjNrToUpper_Click);
            // 
            // cmdSortObjNrToLower
            // 
            this.cmdSortObjNrToLower.Name = "cmdSortObjNrToLower";
            this.cmdSortObjNrToLower.Size = new System.Drawing.Size(197, 22);
            this.cmdSortObjNrToLower.Text = "cmdSortObjNrToLower";
            this.cmdSortObjNrToLower.Click += new System.EventHandler(this.cmdSortObjNrToLower_Click);
            // 
            // cmdSortDPT
            // 
            this.cmdSortDPT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSortDPTtoUpper,
            this.cmdSortDPTtoLower});
            this.cmdSortDPT.Name = "cmdSortDPT";
            this.cmdSortDPT.Size = new System.Drawing.Size(196, 22);
            this.cmdSortDPT.Text = "cmdSortDPT";
            // 
            // cmdSortDPTtoUpper
            // 
            this.cmdSortDPTtoUpper.Name = "cmdSortDPTtoUpper";
            this.cmdSortDPTtoUpper.Size = new System.Drawing.Size(184, 22);
            this.cmdSortDPTtoUpper.Text = "cmdSortDPTtoUpper";
            this.cmdSortDPTtoUpper.Click += new System.EventHandler(this.cmdSortDPTtoUpper_Click);
            // 
            // cmdSortDPTtoLower
            // 
            this.cmdSortDPTtoLower.Name = "cmdSortDPTtoLower";
            this.cmdSortDPTtoLower.Size = new System.Drawing.Size(184, 22);
            this.cmdSortDPTtoLower.Text = "cmdSortDPTtoLower";
            this.cmdSortDPTtoLower.Click += new System.EventHandler(this.cmdSortDPTtoLower_Click);
            // 
            // cmSortNames
            // 
            this.cmSortNames.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmSortNamesToUpper,
            this.cmSortNamesToLower});
            this.cmSortNames.Name = "cmSortNames";
            this.cmSortNames.Size = new System.Drawing.Size(196, 22);
            this.cmSortNames.Text = "cmSortNames";
            // 
            // cmSortNamesToUpper
            // 
            this.cmSortNamesToUpper.Name = "cmSortNamesToUpper";
            this.cmSortNamesToUpper.Size = new System.Drawing.Size(195, 22);
            this.cmSortNamesToUpper.Text = "cmSortNamesToUpper";
            this.cmSortNamesToUpper.Click += new System.EventHandler(this.cmSortNamesToUpper_Click);
            // 
            // cmSortNamesToLower
            // 
            this.cmSortNamesToLower.Name = "cmSortNamesToLower";
            this.cmSortNamesToLower.Size = new System.Drawing.Size(195, 22);
            this.cmSortNamesToLower.Text = "cmSortNamesToLower";
            this.cmSortNamesToLower.Click += new System.EventHandler(this.cmSortNamesToLower_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(193, 6);
            // 
            // cmGwRootExpandAll
            // 
            this.cmGwRootExpandAll.Image = global::AppCore.Properties.Resources.ExpandAll;
            this.cmGwRootExpandAll.Name = "cmGwRootExpandAll";
            this.cmGwRootExpandAll.Size = new System.Drawing.Size(196, 22);
            this.cmGwRootExpandAll.Text = "cmGwRootExpandAll";
            this.cmGwRootExpandAll.Click += new System.EventHandler(this.cmGwRootExpandAll_Click);
            // 
            // cmGwRootExpand
            // 
            this.cmGwRootExpand.Image = global::AppCore.Properties.Resources.Expand;
            this.cmGwRootExpand.Name = "cmGwRootExpand";
            this.cmGwRootExpand.Size = new System.Drawing.Size(196, 22);
            this.cmGwRootExpand.Text = "cmGwRootExpand";
            this.cmGwRootExpand.Click += new System.EventHandler(this.cmGwRootExpand_Click);
            // 
            // cmGwRootCollapse
            // 
            this.cmGwRootCollapse.Image = global::AppCore.Properties.Resources.Collapse;
            this.cmGwRootCollapse.Name = "cmGwRootCollapse";
            this.cmGwRootCollapse.Size = new System.Drawing.Size(196, 22);
            this.cmGwRootCollapse.Text = "cmGwRootCollapse";
            this.cmGwRootCollapse.Click += new System.EventHandler(this.cmGwRootCollapse_Click);
            // 
            // contextMenuGwObject
            // 
            this.contextMenuGwObject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGwObjDel,
            this.cmGwObjEdit,
            this.cmGwObjNameEdit,
            this.toolStripMenuItem13,
            this.cmGwObjExpand,
            this.cmGwObjCollapse});
            this.contextMenuGwObject.Name = "contextMenuGwObject";
            this.contextMenuGwObject.Size = new System.Drawing.Size(180, 120);
            // 
            // cmGwObjDel
            // 
            this.cmGwObjDel.Name = "cmGwObjDel";
            this.cmGwObjDel.Size = new System.Drawing.Size(179, 22);
            this.cmGwObjDel.Text = "cmGwObjDel";
            this.cmGwObjDel.Click += new System.EventHandler(this.cmGwObjDel_Click);
            // 
            // cmGwObjEdit
            // 
            this.cmGwObjEdit.Enabled = false;
            this.cmGwObjEdit.Image = global::AppCore.Properties.Resources.KNXObject;
            this.cmGwObjEdit.Name = "cmGwObjEdit";
            this.cmGwObjEdit.Size = new System.Drawing.Size(179, 22);
            this.cmGwObjEdit.Text = "cmGwObjEdit";
            this.cmGwObjEdit.Visible = false;
            // 
            // cmGwObjNameEdit
            // 
            this.cmGwObjNameEdit.Name = "cmGwObjNameEdit";
            this.cmGwObjNameEdit.Size = new System.Drawing.Size(179, 22);
            this.cmGwObjNameEdit.Text = "cmGwObjNameEdit";
            this.cmGwObjNameEdit.Click += new System.EventHandler(this.cmGwObjNameEdit_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(176, 6);
            // 
            // cmGwObjExpand
            // 
            this.cmGwObjExpand.Image = global::AppCore.Properties.Resources.Expand;
            this.cmGwObjExpand.Name = "cmGwObjExpand";
            this.cmGwObjExpand.Size = new System.Drawing.Size(179, 22);
            this.cmGwObjExpand.Text = "cmGwObjExpand";
            this.cmGwObjExpand.Click += new System.EventHandler(this.cmGwObjExpand_Click);
            // 
            // cmGwObjCollapse
            // 
            this.cmGwObjCollapse.Image = global::AppCore.Properties.Resources.Collapse;
            this.cmGwObjCollapse.Name = "cmGwObjCollapse";
            this.cmGwObjCollapse.Size = new System.Drawing.Size(179, 22);
            this.cmGwObjCollapse.Text = "cmGwObjCollapse";
            this.cmGwObjCollapse.Click += new System.EventHandler(this.cmGwObjCollapse_Click);
            // 
            // contextMenuGwGrpAddr
            // 
            this.contextMenuGwGrpAddr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGwDelGa,
            this.cmGwEditGaName,
            this.cmGwGaReadOnRestart,
            this.cmGwGrpAddrTrenner,
            this.cmGwAddRxString,
            this.cmGwAddTxString});
            this.contextMenuGwGrpAddr.Name = "contextMenuStripGatewayGroupAddr";
            this.contextMenuGwGrpAddr.Size = new System.Drawing.Size(201, 120);
            this.contextMenuGwGrpAddr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGwGrpAddr_Opening);
            // 
            // cmGwDelGa
            // 
            this.cmGwDelGa.Name = "cmGwDelGa";
            this.cmGwDelGa.Size = new System.Drawing.Size(200, 22);
            this.cmGwDelGa.Text = "cmGwDelGa";
            this.cmGwDelGa.Click += new System.EventHandler(this.cmGwDelGa_Click);
            // 
            // cmGwEditGaName
            // 
            this.cmGwEditGaName.Name = "cmGwEditGaName";
            this.cmGwEditGaName.Size = new System.Drawing.Size(200, 22);
            this.cmGwEditGaName.Text = "cmGwEditGaName";
            this.cmGwEditGaName.Click += new System.EventHandler(this.cmGwEditGaName_Click);
            // 
            // cmGwGaReadOnRestart
            // 
            this.cmGwGaReadOnRestart.Name = "cmGwGaReadOnRestart";
            this.cmGwGaReadOnRestart.Size = new System.Drawing.Size(200, 22);
            this.cmGwGaReadOnRestart.Text = "cmGwGaReadOnRestart";
            this.cmGwGaReadOnRestart.Click += new System.EventHandler(this.cmGwGaReadOnRestart_Click);
            // 
            // cmGwGrpAddrTrenner
            // 
            this.cmGwGrpAddrTrenner.Name = "cmGwGrpAddrTrenner";
            this.cmGwGrpAddrTrenner.Size = new System.Drawing.Size(197, 6);
            // 
            // cmGwAddRxString
            // 
            this.cmGwAddRxString.Name = "cmGwAddRxString";
            this.cmGwAddRxString.Size = new System.Drawing.Size(200, 22);
            this.cmGwAddRxString.Text = "cmGwAddRxString";
            this.cmGwAddRxString.Click += new System.EventHandler(this.cmGwAddRxString_Click);
            // 
            // cmGwAddTxString
            // 
            this.cmGwAddTxString.Name = "cmGwAddTxString";
            this.cmGwAddTxString.Size = new System.Drawing.Size(200, 22);
            this.cmGwAddTxString.Text = "cmGwAddTxString";
            this.cmGwAddTxString.Click += new System.EventHandler(this.cmGwAddTxString_Click);
            // 
            // contextMenuGwRxString
            // 
            this.contextMenuGwRxString.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGwStrEditRxString,
            this.cmGwStrEditRxValue,
            this.toolStripMenuItem15,
            this.cmGwStrAddRxItem,
            this.toolStripMenuItem16,
            this.cmGwStrDelRxItem});
            this.contextMenuGwRxString.Name = "contextMenuGwString";
            this.contextMenuGwRxString.Size = new System.Drawing.Size(186, 104);
            this.contextMenuGwRxString.Text = "contextMenuGwString";
            this.contextMenuGwRxString.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGwRxString_Opening);
            // 
            // cmGwStrEditRxString
            // 
            this.cmGwStrEditRxString.Name = "cmGwStrEditRxString";
            this.cmGwStrEditRxString.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrEditRxString.Text = "cmGwStrEditRxString";
            this.cmGwStrEditRxString.Click += new System.EventHandler(this.cmGwStrEditRxString_Click);
            // 
            // cmGwStrEditRxValue
            // 
            this.cmGwStrEditRxValue.Name = "cmGwStrEditRxValue";
            this.cmGwStrEditRxValue.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrEditRxValue.Text = "cmGwStrEditRxValue";
            this.cmGwStrEditRxValue.Click += new System.EventHandler(this.cmGwStrEditRxValue_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(182, 6);
            // 
            // cmGwStrAddRxItem
            // 
            this.cmGwStrAddRxItem.Name = "cmGwStrAddRxItem";
            this.cmGwStrAddRxItem.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrAddRxItem.Text = "cmGwStrAddRxItem";
            this.cmGwStrAddRxItem.Click += new System.EventHandler(this.cmGwStrAddRxItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(182, 6);
            // 
            // cmGwStrDelRxItem
            // 
            this.cmGwStrDelRxItem.Name = "cmGwStrDelRxItem";
            this.cmGwStrDelRxItem.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrDelRxItem.Text = "cmGwStrDelRxItem";
            this.cmGwStrDelRxItem.Click += new System.EventHandler(this.cmGwStrDelRxItem_Click);
            // 
            // contextMenuGwTxString
            // 
            this.contextMenuGwTxString.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGwStrEditTxString,
            this.cmGwStrEditTxValue,
            this.toolStripMenuItem17,
            this.cmGwStrAddTxItem,
            this.toolStripMenuItem18,
            this.cmGwStrDelTxItem});
            this.contextMenuGwTxString.Name = "contextMenuGwTxString";
            this.contextMenuGwTxString.Size = new System.Drawing.Size(186, 104);
            this.contextMenuGwTxString.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGwTxString_Opening);
            // 
            // cmGwStrEditTxString
            // 
            this.cmGwStrEditTxString.Name = "cmGwStrEditTxString";
            this.cmGwStrEditTxString.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrEditTxString.Text = "cmGwStrEditTxString";
            this.cmGwStrEditTxString.Click += new System.EventHandler(this.cmGwStrEditTxString_Click);
            // 
            // cmGwStrEditTxValue
            // 
            this.cmGwStrEditTxValue.Name = "cmGwStrEditTxValue";
            this.cmGwStrEditTxValue.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrEditTxValue.Text = "cmGwStrEditTxValue";
            this.cmGwStrEditTxValue.Click += new System.EventHandler(this.cmGwStrEditTxValue_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(182, 6);
            // 
            // cmGwStrAddTxItem
            // 
            this.cmGwStrAddTxItem.Name = "cmGwStrAddTxItem";
            this.cmGwStrAddTxItem.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrAddTxItem.Text = "cmGwStrAddTxItem";
            this.cmGwStrAddTxItem.Click += new System.EventHandler(this.cmGwStrAddTxItem_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(182, 6);
            // 
            // cmGwStrDelTxItem
            // 
            this.cmGwStrDelTxItem.Name = "cmGwStrDelTxItem";
            this.cmGwStrDelTxItem.Size = new System.Drawing.Size(185, 22);
            this.cmGwStrDelTxItem.Text = "cmGwStrDelTxItem";
            this.cmGwStrDelTxItem.Click += new System.EventHandler(this.cmGwStrDelTxItem_Click);
            // 
            // contextMenuGARoot
            // 
            this.contextMenuGARoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGARootImportCSV,
            this.cmGARootImportXML,
            this.cmGARootSplitter1,
            this.cmGARootExportETS3,
            this.cmGARootExportETS4,
            this.cmGARootSplitter2,
            this.cmGARootInsertRange,
            this.cmGARootSplitte3,
            this.cmGARootExpandAll,
            this.cmGARootExpand,
            this.cmGARootCollapse});
            this.contextMenuGARoot.Name = "contextMenuGrpAddrRoot";
            this.contextMenuGARoot.Size = new System.Drawing.Size(195, 198);
            this.contextMenuGARoot.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGARoot_Opening);
            // 
            // cmGARootImportCSV
            // 
            this.cmGARootImportCSV.Image = global::AppCore.Properties.Resources.ETS3;
            this.cmGARootImportCSV.Name = "cmGARootImportCSV";
            this.cmGARootImportCSV.Size = new System.Drawing.Size(194, 22);
            this.cmGARootImportCSV.Text = "cmGARootImportETS3";
            this.cmGARootImportCSV.Click += new System.EventHandler(this.cmGARootImportCSV_Click);
            // 
            // cmGARootImportXML
            // 
            this.cmGARootImportXML.Image = global::AppCore.Properties.Resources.ETS4;
            this.cmGARootImportXML.Name = "cmGARootImportXML";
            this.cmGARootImportXML.Size = new System.Drawing.Size(194, 22);
            this.cmGARootImportXML.Text = "cmGARootImportETS4";
            this.cmGARootImportXML.Click += new System.EventHandler(this.cmGARootImportXML_Click);
            // 
            // cmGARootSplitter1
            // 
            this.cmGARootSplitter1.Name = "cmGARootSplitter1";
            this.cmGARootSplitter1.Size = new System.Drawing.Size(191, 6);
            // 
            // cmGARootExportETS3
            // 
            this.cmGARootExportETS3.Image = global::AppCore.Properties.Resources.ETS3;
            this.cmGARootExportETS3.Name = "cmGARootExportETS3";
            this.cmGARootExportETS3.Size = new System.Drawing.Size(194, 22);
            this.cmGARootExportETS3.Text = "cmGARootExportETS3";
            this.cmGARootExportETS3.Click += new System.EventHandler(this.cmGARootExportETS3_Click);
            // 
            // cmGARootExportETS4
            // 
            this.cmGARootExportETS4.Image = global::AppCore.Properties.Resources.ETS4;
            this.cmGARootExportETS4.Name = "cmGARootExportETS4";
            this.cmGARootExportETS4.Size = new System.Drawing.Size(194, 22);
            this.cmGARootExportETS4.Text = "cmGARootExportETS4";
            this.cmGARootExportETS4.Click += new System.EventHandler(this.cmGARootExportETS4_Click);
            // 
            // cmGARootSplitter2
            // 
            this.cmGARootSplitter2.Name = "cmGARootSplitter2";
            this.cmGARootSplitter2.Size = new System.Drawing.Size(191, 6);
            // 
            // cmGARootInsertRange
            // 
            this.cmGARootInsertRange.Name = "cmGARootInsertRange";
            this.cmGARootInsertRange.Size = new System.Drawing.Size(194, 22);
            this.cmGARootInsertRange.Text = "cmGARootInsertRange";
            this.cmGARootInsertRange.Click += new System.EventHandler(this.cmGARootInsertRange_Click);
            // 
            // cmGARootSplitte3
            // 
            this.cmGARootSplitte3.Name = "cmGARootSplitte3";
            this.cmGARootSplitte3.Size = new System.Drawing.Size(191, 6);
            // 
            // cmGARootExpandAll
            // 
            this.cmGARootExpandAll.Image = global::AppCore.Properties.Resources.ExpandAll;
            this.cmGARootExpandAll.Name = "cmGARootExpandAll";
            this.cmGARootExpandAll.Size = new System.Drawing.Size(194, 22);
            this.cmGARootExpandAll.Text = "cmGARootExpandAll";
            this.cmGARootExpandAll.Click += new System.EventHandler(this.cmGARootExpandAll_Click);
            // 
            // cmGARootExpand
            // 
            this.cmGARootExpand.Image = global::AppCore.Properties.Resources.Expand;
            this.cmGARootExpand.Name = "cmGARootExpand";
            this.cmGARootExpand.Size = new System.Drawing.Size(194, 22);
            this.cmGARootExpand.Text = "cmGARootExpand";
            this.cmGARootExpand.Click += new System.EventHandler(this.cmGARootExpand_Click);
            // 
            // cmGARootCollapse
            // 
            this.cmGARootCollapse.Image = global::AppCore.Properties.Resources.Collapse;
            this.cmGARootCollapse.Name = "cmGARootCollapse";
            this.cmGARootCollapse.Size = new System.Drawing.Size(194, 22);
            this.cmGARootCollapse.Text = "cmGARootCollapse";
            this.cmGARootCollapse.Click += new System.EventHandler(this.cmGARootCollapse_Click);
            // 
            // contextMenuGARange
            // 
            this.contextMenuGARange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGARangeDel,
            this.cmGARangeEditName,
            this.toolStripMenuItem25,
            this.cmGARangeInsertRange,
            this.cmGARangeInsertGrpAddr,
            this.toolStripMenuItem20,
            this.cmGARangeExpandAll,
            this.cmGARangeExpand,
            this.cmGARangeCollapse});
            this.contextMenuGARange.Name = "contextMenuGARange";
            this.contextMenuGARange.Size = new System.Drawing.Size(215, 170);
            this.contextMenuGARange.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGARange_Opening);
            // 
            // cmGARangeDel
            // 
            this.cmGARangeDel.Name = "cmGARangeDel";
            this.cmGARangeDel.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeDel.Text = "cmGARangeDel";
            this.cmGARangeDel.Click += new System.EventHandler(this.cmGARangeDelete_Click);
            // 
            // cmGARangeEditName
            // 
            this.cmGARangeEditName.Name = "cmGARangeEditName";
            this.cmGARangeEditName.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeEditName.Text = "cmGARangeEditName";
            this.cmGARangeEditName.Click += new System.EventHandler(this.cmGARangeEditName_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(211, 6);
            // 
            // cmGARangeInsertRange
            // 
            this.cmGARangeInsertRange.Name = "cmGARangeInsertRange";
            this.cmGARangeInsertRange.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeInsertRange.Text = "cmGARangeInsertRange";
            this.cmGARangeInsertRange.Click += new System.EventHandler(this.cmGARangeInsertRange_Click);
            // 
            // cmGARangeInsertGrpAddr
            // 
            this.cmGARangeInsertGrpAddr.Name = "cmGARangeInsertGrpAddr";
            this.cmGARangeInsertGrpAddr.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeInsertGrpAddr.Text = "cmGARangeInsertGrpAddr";
            this.cmGARangeInsertGrpAddr.Click += new System.EventHandler(this.cmGARangeInsertGrpAddr_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(211, 6);
            // 
            // cmGARangeExpandAll
            // 
            this.cmGARangeExpandAll.Image = global::AppCore.Properties.Resources.ExpandAll;
            this.cmGARangeExpandAll.Name = "cmGARangeExpandAll";
            this.cmGARangeExpandAll.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeExpandAll.Text = "cmGARangeExpandAll";
            this.cmGARangeExpandAll.Click += new System.EventHandler(this.cmGARangeExpandAll_Click);
            // 
            // cmGARangeExpand
            // 
            this.cmGARangeExpand.Image = global::AppCore.Properties.Resources.Expand;
            this.cmGARangeExpand.Name = "cmGARangeExpand";
            this.cmGARangeExpand.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeExpand.Text = "cmGARangeExpand";
            this.cmGARangeExpand.Click += new System.EventHandler(this.cmGARangeExpand_Click);
            // 
            // cmGARangeCollapse
            // 
            this.cmGARangeCollapse.Image = global::AppCore.Properties.Resources.Collapse;
            this.cmGARangeCollapse.Name = "cmGARangeCollapse";
            this.cmGARangeCollapse.Size = new System.Drawing.Size(214, 22);
            this.cmGARangeCollapse.Text = "cmGARangeCollapse";
            this.cmGARangeCollapse.Click += new System.EventHandler(this.cmGARangeCollapse_Click);
            // 
            // contextMenuGAGrpAddr
            // 
            this.contextMenuGAGrpAddr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGAGrpAddrDel,
            this.cmGAGrpAddrEditName,
            this.cmGAGaReadOnRestart});
            this.contextMenuGAGrpAddr.Name = "contextMenuGAGrpAddr";
            this.contextMenuGAGrpAddr.Size = new System.Drawing.Size(205, 70);
            this.contextMenuGAGrpAddr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGAGrpAddr_Opening);
            // 
            // cmGAGrpAddrDel
            // 
            this.cmGAGrpAddrDel.Name = "cmGAGrpAddrDel";
            this.cmGAGrpAddrDel.Size = new System.Drawing.Size(204, 22);
            this.cmGAGrpAddrDel.Text = "cmGAGrpAddrDel";
            this.cmGAGrpAddrDel.Click += new System.EventHandler(this.cmGAGrpAddrDel_Click);
            // 
            // cmGAGrpAddrEditName
            // 
            this.cmGAGrpAddrEditName.Name = "cmGAGrpAddrEditName";
            this.cmGAGrpAddrEditName.Size = new System.Drawing.Size(204, 22);
            this.cmGAGrpAddrEditName.Text = "cmGAGrpAddrEditName";
            this.cmGAGrpAddrEditName.Click += new System.EventHandler(this.cmGAGrpAddrEditName_Click);
            // 
            // cmGAGaReadOnRestart
            // 
            this.cmGAGaReadOnRestart.Name = "cmGAGaReadOnRestart";
            this.cmGAGaReadOnRestart.Size = new System.Drawing.Size(204, 22);
            this.cmGAGaReadOnRestart.Text = "cmGAGaReadOnRestart";
            this.cmGAGaReadOnRestart.Click += new System.EventHandler(this.cmGAGaReadOnRestart_Click);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "KNX-Gate2";
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // openFileDialogFirmware
            // 
            this.openFileDialogFirmware.FileName = "openFileDialogFirmware";
            // 
            // menuImportKnxGate2
            // 
            this.menuImportKnxGate2.Image = global::AppCore.Properties.Resources.KNXGate;
            this.menuImportKnxGate2.Name = "menuImportKnxGate2";
            this.menuImportKnxGate2.Size = new System.Drawing.Size(190, 22);
            this.menuImportKnxGate2.Text = "menuImportKnxGate2";
            this.menuImportKnxGate2.Click += new System.EventHandler(this.menuImportKnxGate2_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 537);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ( (System.Drawing.Icon) ( resources.GetObject( "$this.Icon" ) ) );
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(600, 480);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuGwRoot.ResumeLayout(false);
            this.contextMenuGwObject.ResumeLayout(false);
            this.contextMenuGwGrpAddr.ResumeLayout(false);
            this.contextMenuGwRxString.ResumeLayout(false);
            this.contextMenuGwTxString.ResumeLayout(false);
            this.contextMenuGARoot.ResumeLayout(false);
            this.contextMenuGARange.ResumeLayout(false);
            this.contextMenuGAGrpAddr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
