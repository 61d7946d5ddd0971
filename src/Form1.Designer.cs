namespace ARESII_Data_Transfer
{
    partial class Form1
    {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_program_xbee_programmed = new System.Windows.Forms.Button();
            this.button_reset_XBee = new System.Windows.Forms.Button();
            this.button_program_xbee_new = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAllFilesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadSETFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_2D = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_3D = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_VES = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_GPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_USD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_USD_3D = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_BS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_BB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewMeas_FW = new System.Windows.Forms.ToolStripMenuItem();
            this.continueMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteThisFileToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExportRes2D = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExportRes3D = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExportIPI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExportSurfer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExportFullWave = new System.Windows.Forms.ToolStripMenuItem();
            this.convertBinFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.createNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpgradeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchARESOffAfterDisconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateARESTimeWhenConnectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GPSDataFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox_ellipsoid = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBox_zoneNo = new System.Windows.Forms.ToolStripComboBox();
            this.logFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMyRadioPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_My1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_My2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_My3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_My4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_My5 = new System.Windows.Forms.ToolStripMenuItem();
            this.setARESRadioPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_ARES1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_ARES2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_ARES3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_ARES4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mWToolStripMenuItem_ARES5 = new System.Windows.Forms.ToolStripMenuItem();
            this.radioCommunicationTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMyMACAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setARESMACAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.FolderTreeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripDataFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxData_renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_deleteThisFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cntxData_uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_createNewMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_2D = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_3D = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_VES = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_GPS = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_USD = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_USD_3D = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_BB = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_BS = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_New_Meas_FW = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_continueMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_res2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_res3DInvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_iPI2WinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_surferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_fullWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxData_convertbinToASCIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cntxData_downloadAllFilesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.button_connect_methods = new System.Windows.Forms.Button();
            this.button_connect_data = new System.Windows.Forms.Button();
            this.listViewARES = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLocality = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLength = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripARESFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxAres_downloadThisFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cntxAres_deleteThisFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_SN = new System.Windows.Forms.Label();
            this.label_status = new System.Windows.Forms.Label();
            this.button_Disconnect = new System.Windows.Forms.Button();
            this.contextMenuStripFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntx_Folder_createNewFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cntx_Folder_renameThisFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLocationInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cntx_Folder_deleteThisFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripDataFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripARESFile.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStripFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.button_program_xbee_programmed);
            this.panel1.Controls.Add(this.button_reset_XBee);
            this.panel1.Controls.Add(this.button_program_xbee_new);
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(641, 28);
            this.panel1.TabIndex = 2;
            // 
            // button_program_xbee_programmed
            // 
            this.button_program_xbee_programmed.Location = new System.Drawing.Point(489, 1);
            this.button_program_xbee_programmed.Name = "button_program_xbee_programmed";
            this.button_program_xbee_programmed.Size = new System.Drawing.Size(145, 23);
            this.button_program_xbee_programmed.TabIndex = 16;
            this.button_program_xbee_programmed.Text = "Program programmed xbee";
            this.button_program_xbee_programmed.UseVisualStyleBackColor = true;
            this.button_program_xbee_programmed.Click += new System.EventHandler(this.button_program_xbee_Click);
            // 
            // button_reset_XBee
            // 
            this.button_reset_XBee.Location = new System.Drawing.Point(308, 1);
            this.button_reset_XBee.Name = "button_reset_XBee";
            this.button_reset_XBee.Size = new System.Drawing.Size(68, 23);
            this.button_reset_XBee.TabIndex = 16;
            this.button_reset_XBee.Text = "reset XBee";
            this.button_reset_XBee.UseVisualStyleBackColor = true;
            this.button_reset_XBee.Click += new System.EventHandler(this.button_reset_xbee_Click);
            // 
            // button_program_xbee_new
            // 
            this.button_program_xbee_new.Location = new System.Drawing.Point(377, 1);
            this.button_program_xbee_new.Name = "button_program_xbee_new";
            this.button_program_xbee_new.Size = new System.Drawing.Size(110, 23);
            this.button_program_xbee_new.TabIndex = 16;
            this.button_program_xbee_new.Text = "Program new XBee";
            this.button_program_xbee_new.UseVisualStyleBackColor = true;
            this.button_program_xbee_new.Click += new System.EventHandler(this.button_program_xbee_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowItemReorder = true;
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolsToolStripMenuItem,
            this.firmwareUpgradeToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.radioControlToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(637, 24);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.TabStop = true;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileToolsToolStripMenuItem
            // 
            this.FileToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadFileToolStripMenuItem,
            this.downloadAllFilesToolStripMenuItem1,
            this.uploadSETFileToolStripMenuItem,
            this.createNewMeasurementToolStripMenuItem,
            this.continueMeasurementToolStripMenuItem,
            this.renameFileToolStripMenuItem,
            this.editFileToolStripMenuItem,
            this.deleteThisFileToolStripMenuItem2,
            this.toolStripSeparator5,
            this.toolStripMenuExport,
            this.convertBinFileToolStripMenuItem,
            this.toolStripSeparator1,
            this.createNewFolderToolStripMenuItem,
            this.renameFolderToolStripMenuItem,
            this.openFolderInToolStripMenuItem,
            this.deleteFolderToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.FileToolsToolStripMenuItem.Name = "FileToolsToolStripMenuItem";
            this.FileToolsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.FileToolsToolStripMenuItem.ShowShortcutKeys = false;
            this.FileToolsToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolsToolStripMenuItem.Text = "&File";
            this.FileToolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.FileToolsToolStripMenuItem_DropDownOpening);
            // 
            // downloadFileToolStripMenuItem
            // 
            this.downloadFileToolStripMenuItem.ForeColor = System.Drawing.Color.DarkGreen;
            this.downloadFileToolStripMenuItem.Name = "downloadFileToolStripMenuItem";
            this.downloadFileToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.downloadFileToolStripMenuItem.Text = "Download file";
            this.downloadFileToolStripMenuItem.Click += new System.EventHandler(this.cntxAres_downloadThisFileToolStripMenuItem_Click);
            // 
            // downloadAllFilesToolStripMenuItem1
            // 
            this.downloadAllFilesToolStripMenuItem1.ForeColor = System.Drawing.Color.DarkGreen;
            this.downloadAllFilesToolStripMenuItem1.Name = "downloadAllFilesToolStripMenuItem1";
            this.downloadAllFilesToolStripMenuItem1.Size = new System.Drawing.Size(222, 22);
            this.downloadAllFilesToolStripMenuItem1.Text = "Download all files";
            this.downloadAllFilesToolStripMenuItem1.Click += new System.EventHandler(this.cntxAres_downloadThisFileToolStripMenuItem_Click);
            // 
            // uploadSETFileToolStripMenuItem
            // 
            this.uploadSETFileToolStripMenuItem.Name = "uploadSETFileToolStripMenuItem";
            this.uploadSETFileToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.uploadSETFileToolStripMenuItem.Text = "Upload method file";
            this.uploadSETFileToolStripMenuItem.Click += new System.EventHandler(this.cntxData_uploadToolStripMenuItem_Click);
            // 
            // createNewMeasurementToolStripMenuItem
            // 
            this.createNewMeasurementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_NewMeas_2D,
            this.toolStripMenuItem_NewMeas_3D,
            this.toolStripMenuItem_NewMeas_VES,
            this.toolStripMenuItem_NewMeas_GPS,
            this.toolStripMenuItem_NewMeas_USD,
            this.toolStripMenuItem_NewMeas_USD_3D,
            this.toolStripMenuItem_NewMeas_BS,
            this.toolStripMenuItem_NewMeas_BB,
            this.toolStripMenuItem_NewMeas_FW});
            this.createNewMeasurementToolStripMenuItem.Name = "createNewMeasurementToolStripMenuItem";
            this.createNewMeasurementToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.createNewMeasurementToolStripMenuItem.Text = "Create new measurement";
            // 
            // toolStripMenuItem_NewMeas_2D
            // 
            this.toolStripMenuItem_NewMeas_2D.Name = "toolStripMenuItem_NewMeas_2D";
            this.toolStripMenuItem_NewMeas_2D.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_2D.Text = "2D";
            this.toolStripMenuItem_NewMeas_2D.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_3D
            // 
            this.toolStripMenuItem_NewMeas_3D.Name = "toolStripMenuItem_NewMeas_3D";
            this.toolStripMenuItem_NewMeas_3D.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_3D.Text = "3D";
            this.toolStripMenuItem_NewMeas_3D.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_VES
            // 
            this.toolStripMenuItem_NewMeas_VES.Name = "toolStripMenuItem_NewMeas_VES";
            this.toolStripMenuItem_NewMeas_VES.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_VES.Text = "VES";
            this.toolStripMenuItem_NewMeas_VES.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_GPS
            // 
            this.toolStripMenuItem_NewMeas_GPS.Name = "toolStripMenuItem_NewMeas_GPS";
            this.toolStripMenuItem_NewMeas_GPS.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_GPS.Text = "GPS-continual";
            this.toolStripMenuItem_NewMeas_GPS.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_USD
            // 
            this.toolStripMenuItem_NewMeas_USD.Name = "toolStripMenuItem_NewMeas_USD";
            this.toolStripMenuItem_NewMeas_USD.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_USD.Text = "User defined 2D";
            this.toolStripMenuItem_NewMeas_USD.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_USD_3D
            // 
            this.toolStripMenuItem_NewMeas_USD_3D.Name = "toolStripMenuItem_NewMeas_USD_3D";
            this.toolStripMenuItem_NewMeas_USD_3D.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_USD_3D.Text = "User defined 3D";
            this.toolStripMenuItem_NewMeas_USD_3D.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_BS
            // 
            this.toolStripMenuItem_NewMeas_BS.Name = "toolStripMenuItem_NewMeas_BS";
            this.toolStripMenuItem_NewMeas_BS.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_BS.Text = "Borehole-surface";
            this.toolStripMenuItem_NewMeas_BS.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_BB
            // 
            this.toolStripMenuItem_NewMeas_BB.Name = "toolStripMenuItem_NewMeas_BB";
            this.toolStripMenuItem_NewMeas_BB.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_BB.Text = "Cross borehole";
            this.toolStripMenuItem_NewMeas_BB.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_NewMeas_FW
            // 
            this.toolStripMenuItem_NewMeas_FW.Name = "toolStripMenuItem_NewMeas_FW";
            this.toolStripMenuItem_NewMeas_FW.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem_NewMeas_FW.Text = "User defined full wave IP";
            this.toolStripMenuItem_NewMeas_FW.Click += new System.EventHandler(this.CreateNewFullWaveMeasurement);
            // 
            // continueMeasurementToolStripMenuItem
            // 
            this.continueMeasurementToolStripMenuItem.Name = "continueMeasurementToolStripMenuItem";
            this.continueMeasurementToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.continueMeasurementToolStripMenuItem.Text = "Continue measurement";
            this.continueMeasurementToolStripMenuItem.Click += new System.EventHandler(this.continueMeasurementToolStripMenuItem_Click);
            // 
            // renameFileToolStripMenuItem
            // 
            this.renameFileToolStripMenuItem.Name = "renameFileToolStripMenuItem";
            this.renameFileToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.renameFileToolStripMenuItem.Text = "Rename file";
            this.renameFileToolStripMenuItem.Click += new System.EventHandler(this.RenameFileToolStripMenuItem_Click);
            // 
            // editFileToolStripMenuItem
            // 
            this.editFileToolStripMenuItem.Name = "editFileToolStripMenuItem";
            this.editFileToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.editFileToolStripMenuItem.Text = "Edit file";
            this.editFileToolStripMenuItem.Click += new System.EventHandler(this.editFileToolStripMenuItem_Click);
            // 
            // deleteThisFileToolStripMenuItem2
            // 
            this.deleteThisFileToolStripMenuItem2.ForeColor = System.Drawing.Color.Crimson;
            this.deleteThisFileToolStripMenuItem2.Name = "deleteThisFileToolStripMenuItem2";
            this.deleteThisFileToolStripMenuItem2.Size = new System.Drawing.Size(222, 22);
            this.deleteThisFileToolStripMenuItem2.Text = "Delete file";
            this.deleteThisFileToolStripMenuItem2.Click += new System.EventHandler(this.deleteThisFileToolStripMenuItem2_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(219, 6);
            // 
            // toolStripMenuExport
            // 
            this.toolStripMenuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuExportRes2D,
            this.toolStripMenuExportRes3D,
            this.toolStripMenuExportIPI2,
            this.toolStripMenuExportSurfer,
            this.toolStripMenuExportFullWave});
            this.toolStripMenuExport.Name = "toolStripMenuExport";
            this.toolStripMenuExport.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuExport.Text = "Export";
            // 
            // toolStripMenuExportRes2D
            // 
            this.toolStripMenuExportRes2D.Name = "toolStripMenuExportRes2D";
            this.toolStripMenuExportRes2D.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuExportRes2D.Text = "Res2DInv";
            this.toolStripMenuExportRes2D.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // toolStripMenuExportRes3D
            // 
            this.toolStripMenuExportRes3D.Name = "toolStripMenuExportRes3D";
            this.toolStripMenuExportRes3D.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuExportRes3D.Text = "Res3DInv";
            this.toolStripMenuExportRes3D.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // toolStripMenuExportIPI2
            // 
            this.toolStripMenuExportIPI2.Name = "toolStripMenuExportIPI2";
            this.toolStripMenuExportIPI2.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuExportIPI2.Text = "IPI2Win";
            this.toolStripMenuExportIPI2.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // toolStripMenuExportSurfer
            // 
            this.toolStripMenuExportSurfer.Name = "toolStripMenuExportSurfer";
            this.toolStripMenuExportSurfer.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuExportSurfer.Text = "Surfer";
            this.toolStripMenuExportSurfer.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // toolStripMenuExportFullWave
            // 
            this.toolStripMenuExportFullWave.Name = "toolStripMenuExportFullWave";
            this.toolStripMenuExportFullWave.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuExportFullWave.Text = "Full wave";
            this.toolStripMenuExportFullWave.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // convertBinFileToolStripMenuItem
            // 
            this.convertBinFileToolStripMenuItem.Name = "convertBinFileToolStripMenuItem";
            this.convertBinFileToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.convertBinFileToolStripMenuItem.Text = "Convert .bin file to ASCII file";
            this.convertBinFileToolStripMenuItem.ToolTipText = "If files are stored from the ARES directly to flash disk,\r\nit are stored in binary" +
    " files. Use the Convert menu to\r\nmake files readable.";
            this.convertBinFileToolStripMenuItem.Click += new System.EventHandler(this.convertBinFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // createNewFolderToolStripMenuItem
            // 
            this.createNewFolderToolStripMenuItem.Name = "createNewFolderToolStripMenuItem";
            this.createNewFolderToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.createNewFolderToolStripMenuItem.Text = "Create new folder";
            this.createNewFolderToolStripMenuItem.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // renameFolderToolStripMenuItem
            // 
            this.renameFolderToolStripMenuItem.Name = "renameFolderToolStripMenuItem";
            this.renameFolderToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.renameFolderToolStripMenuItem.Text = "Rename folder";
            this.renameFolderToolStripMenuItem.Click += new System.EventHandler(this.RenameFolderToolStripMenuItem_Click);
            // 
            // openFolderInToolStripMenuItem
            // 
            this.openFolderInToolStripMenuItem.Name = "openFolderInToolStripMenuItem";
            this.openFolderInToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.openFolderInToolStripMenuItem.Text = "Open folder in explorer";
            this.openFolderInToolStripMenuItem.Click += new System.EventHandler(this.openFolderInToolStripMenuItem_Click);
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.ForeColor = System.Drawing.Color.Crimson;
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            this.deleteFolderToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.deleteFolderToolStripMenuItem.Text = "Delete folder";
            this.deleteFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(219, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // firmwareUpgradeToolStripMenuItem
            // 
            this.firmwareUpgradeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firmwareUpgradeToolStripMenuItem1});
            this.firmwareUpgradeToolStripMenuItem.Name = "firmwareUpgradeToolStripMenuItem";
            this.firmwareUpgradeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Alt)));
            this.firmwareUpgradeToolStripMenuItem.ShowShortcutKeys = false;
            this.firmwareUpgradeToolStripMenuItem.Size = new System.Drawing.Size(100, 20);
            this.firmwareUpgradeToolStripMenuItem.Text = "Firmware &Upgr.";
            this.firmwareUpgradeToolStripMenuItem.ToolTipText = "Switch ARES to setup mode first .\r\n(Switch it on with select button pushed.)";
            this.firmwareUpgradeToolStripMenuItem.DropDownOpening += new System.EventHandler(this.firmwareUpgradeToolStripMenuItem_DropDownOpening);
            // 
            // firmwareUpgradeToolStripMenuItem1
            // 
            this.firmwareUpgradeToolStripMenuItem1.Name = "firmwareUpgradeToolStripMenuItem1";
            this.firmwareUpgradeToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.firmwareUpgradeToolStripMenuItem1.Text = "Firmware upgrade";
            this.firmwareUpgradeToolStripMenuItem1.Click += new System.EventHandler(this.firmware_btn_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionPortToolStripMenuItem,
            this.switchARESOffAfterDisconnectToolStripMenuItem,
            this.updateARESTimeWhenConnectedToolStripMenuItem,
            this.GPSDataFormatToolStripMenuItem,
            this.logFileToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.settingsToolStripMenuItem.ShowShortcutKeys = false;
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "&Options";
            this.settingsToolStripMenuItem.DropDownOpened += new System.EventHandler(this.settingsToolStripMenuItem_DropDownOpened);
            // 
            // connectionPortToolStripMenuItem
            // 
            this.connectionPortToolStripMenuItem.Name = "connectionPortToolStripMenuItem";
            this.connectionPortToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.connectionPortToolStripMenuItem.Text = "Connection port";
            // 
            // switchARESOffAfterDisconnectToolStripMenuItem
            // 
            this.switchARESOffAfterDisconnectToolStripMenuItem.CheckOnClick = true;
            this.switchARESOffAfterDisconnectToolStripMenuItem.Name = "switchARESOffAfterDisconnectToolStripMenuItem";
            this.switchARESOffAfterDisconnectToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.switchARESOffAfterDisconnectToolStripMenuItem.Text = "Switch ARES off after disconnect";
            this.switchARESOffAfterDisconnectToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.switchARESOffAfterDisconnectToolStripMenuItem_CheckStateChanged);
            // 
            // updateARESTimeWhenConnectedToolStripMenuItem
            // 
            this.updateARESTimeWhenConnectedToolStripMenuItem.CheckOnClick = true;
            this.updateARESTimeWhenConnectedToolStripMenuItem.Name = "updateARESTimeWhenConnectedToolStripMenuItem";
            this.updateARESTimeWhenConnectedToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateARESTimeWhenConnectedToolStripMenuItem.Text = "Update ARES time when connected";
            this.updateARESTimeWhenConnectedToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.updateARESTimeWhenConnectedToolStripMenuItem_CheckStateChanged);
            // 
            // GPSDataFormatToolStripMenuItem
            // 
            this.GPSDataFormatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_ellipsoid,
            this.toolStripComboBox_zoneNo});
            this.GPSDataFormatToolStripMenuItem.Name = "GPSDataFormatToolStripMenuItem";
            this.GPSDataFormatToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.GPSDataFormatToolStripMenuItem.Text = "GPS to UTM parameters";
            // 
            // toolStripComboBox_ellipsoid
            // 
            this.toolStripComboBox_ellipsoid.Items.AddRange(new object[] {
            "Airy 1830",
            "Australian 1965",
            "Australian National",
            "Average Terrestrial System 1977",
            "Bessel",
            "Bessel 1841 Namibia",
            "Bessel 1841 Norway",
            "Clarke 1858",
            "Clarke 1866",
            "Clarke 1866 Michigan",
            "Clarke 1880",
            "Clarke 1880 (International Foot)",
            "Clarke 1880 (RGS)",
            "Clarke 1880 Arc",
            "Clarke 1880 IGN",
            "Clarke 1880 Palestine",
            "Danish 1876",
            "Everest 1830 (1937 Definition)",
            "Everest 1830 (1967 Definition)",
            "Everest 1830 (1975 Definition)",
            "Everest 1830 (RSO 1969)",
            "Everest 1830 India",
            "Everest 1830 Malaysia",
            "Everest 1948",
            "Everest 1956 India",
            "Everest 1964 Malaysia & Singapore",
            "Everest 1969 Malaysia",
            "Everest Pakistan",
            "Everest Sabah Sarawak",
            "Fischer 1968",
            "Fisher 1960",
            "GRS67",
            "GRS67 Modified",
            "GRS80",
            "Hayford 1909",
            "Hayford 1924",
            "Helmert 1906",
            "Hough 1906",
            "Indonesian 1974",
            "International 1924",
            "Krassovsky 1940",
            "Modified Airy",
            "Modified Everest",
            "Modified Fischer 1960",
            "NWL 9D",
            "Plessis 1817 France",
            "South American 1969",
            "Struve 1860",
            "War Office",
            "WGS60",
            "WGS66",
            "WGS72",
            "WGS84",
            "Xian 1980"});
            this.toolStripComboBox_ellipsoid.Name = "toolStripComboBox_ellipsoid";
            this.toolStripComboBox_ellipsoid.Size = new System.Drawing.Size(121, 23);
            this.toolStripComboBox_ellipsoid.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_ellipsoid_SelectedIndexChanged_1);
            this.toolStripComboBox_ellipsoid.TextUpdate += new System.EventHandler(this.toolStripComboBox_ellipsoid_TextUpdate_1);
            this.toolStripComboBox_ellipsoid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripComboBox_ellipsoid_KeyPress_1);
            // 
            // toolStripComboBox_zoneNo
            // 
            this.toolStripComboBox_zoneNo.Items.AddRange(new object[] {
            "zone auto",
            "zone 1",
            "zone 2",
            "zone 3",
            "zone 4",
            "zone 5",
            "zone 6",
            "zone 7",
            "zone 8",
            "zone 9",
            "zone 10",
            "zone 11",
            "zone 12",
            "zone 13",
            "zone 14",
            "zone 15",
            "zone 16",
            "zone 17",
            "zone 18",
            "zone 19",
            "zone 20",
            "zone 21",
            "zone 22",
            "zone 23",
            "zone 24",
            "zone 25",
            "zone 26",
            "zone 27",
            "zone 28",
            "zone 29",
            "zone 30",
            "zone 31",
            "zone 32",
            "zone 33",
            "zone 34",
            "zone 35",
            "zone 36",
            "zone 37",
            "zone 38",
            "zone 39",
            "zone 40",
            "zone 41",
            "zone 42",
            "zone 43",
            "zone 44",
            "zone 45",
            "zone 46",
            "zone 47",
            "zone 48",
            "zone 49",
            "zone 50",
            "zone 51",
            "zone 52",
            "zone 53",
            "zone 54",
            "zone 55",
            "zone 56",
            "zone 57",
            "zone 58",
            "zone 59",
            "zone 60",
            "UPS"});
            this.toolStripComboBox_zoneNo.Name = "toolStripComboBox_zoneNo";
            this.toolStripComboBox_zoneNo.Size = new System.Drawing.Size(121, 23);
            this.toolStripComboBox_zoneNo.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_zoneNo_SelectedIndexChanged_1);
            this.toolStripComboBox_zoneNo.TextUpdate += new System.EventHandler(this.toolStripComboBox_ellipsoid_TextUpdate_1);
            this.toolStripComboBox_zoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripComboBox_ellipsoid_KeyPress_1);
            // 
            // logFileToolStripMenuItem
            // 
            this.logFileToolStripMenuItem.Name = "logFileToolStripMenuItem";
            this.logFileToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.logFileToolStripMenuItem.Text = "Log file";
            this.logFileToolStripMenuItem.ToolTipText = "Selected file will be used to store \r\nmessages and data when monitor\r\nRS232 or Ra" +
    "dio during time\r\nmonitoring measurements";
            this.logFileToolStripMenuItem.Click += new System.EventHandler(this.logFileToolStripMenuItem_Click);
            // 
            // radioControlToolStripMenuItem
            // 
            this.radioControlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.setMyRadioPowerToolStripMenuItem,
            this.setARESRadioPowerToolStripMenuItem,
            this.radioCommunicationTestToolStripMenuItem,
            this.viewMyMACAddressToolStripMenuItem,
            this.setARESMACAddressToolStripMenuItem});
            this.radioControlToolStripMenuItem.Name = "radioControlToolStripMenuItem";
            this.radioControlToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.radioControlToolStripMenuItem.Text = "Radio control";
            this.radioControlToolStripMenuItem.ToolTipText = "Set Options / Connection port  to Radio first.";
            this.radioControlToolStripMenuItem.DropDownOpened += new System.EventHandler(this.radioControlToolStripMenuItem_DropDownOpened);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // setMyRadioPowerToolStripMenuItem
            // 
            this.setMyRadioPowerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mWToolStripMenuItem_My1,
            this.mWToolStripMenuItem_My2,
            this.mWToolStripMenuItem_My3,
            this.mWToolStripMenuItem_My4,
            this.mWToolStripMenuItem_My5});
            this.setMyRadioPowerToolStripMenuItem.Name = "setMyRadioPowerToolStripMenuItem";
            this.setMyRadioPowerToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.setMyRadioPowerToolStripMenuItem.Text = "Set My Radio Power";
            // 
            // mWToolStripMenuItem_My1
            // 
            this.mWToolStripMenuItem_My1.Name = "mWToolStripMenuItem_My1";
            this.mWToolStripMenuItem_My1.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_My1.Text = "1 mW";
            this.mWToolStripMenuItem_My1.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_My2
            // 
            this.mWToolStripMenuItem_My2.Name = "mWToolStripMenuItem_My2";
            this.mWToolStripMenuItem_My2.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_My2.Text = "23 mW";
            this.mWToolStripMenuItem_My2.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_My3
            // 
            this.mWToolStripMenuItem_My3.Name = "mWToolStripMenuItem_My3";
            this.mWToolStripMenuItem_My3.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_My3.Text = "100 mW";
            this.mWToolStripMenuItem_My3.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_My4
            // 
            this.mWToolStripMenuItem_My4.Name = "mWToolStripMenuItem_My4";
            this.mWToolStripMenuItem_My4.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_My4.Text = "158 mW";
            this.mWToolStripMenuItem_My4.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_My5
            // 
            this.mWToolStripMenuItem_My5.Name = "mWToolStripMenuItem_My5";
            this.mWToolStripMenuItem_My5.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_My5.Text = "316 mW";
            this.mWToolStripMenuItem_My5.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // setARESRadioPowerToolStripMenuItem
            // 
            this.setARESRadioPowerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mWToolStripMenuItem_ARES1,
            this.mWToolStripMenuItem_ARES2,
            this.mWToolStripMenuItem_ARES3,
            this.mWToolStripMenuItem_ARES4,
            this.mWToolStripMenuItem_ARES5});
            this.setARESRadioPowerToolStripMenuItem.Name = "setARESRadioPowerToolStripMenuItem";
            this.setARESRadioPowerToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.setARESRadioPowerToolStripMenuItem.Text = "Set ARES Radio Power";
            // 
            // mWToolStripMenuItem_ARES1
            // 
            this.mWToolStripMenuItem_ARES1.Name = "mWToolStripMenuItem_ARES1";
            this.mWToolStripMenuItem_ARES1.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_ARES1.Text = "1 mW";
            this.mWToolStripMenuItem_ARES1.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_ARES2
            // 
            this.mWToolStripMenuItem_ARES2.Name = "mWToolStripMenuItem_ARES2";
            this.mWToolStripMenuItem_ARES2.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_ARES2.Text = "23 mW";
            this.mWToolStripMenuItem_ARES2.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_ARES3
            // 
            this.mWToolStripMenuItem_ARES3.Name = "mWToolStripMenuItem_ARES3";
            this.mWToolStripMenuItem_ARES3.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_ARES3.Text = "100 mW";
            this.mWToolStripMenuItem_ARES3.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_ARES4
            // 
            this.mWToolStripMenuItem_ARES4.Name = "mWToolStripMenuItem_ARES4";
            this.mWToolStripMenuItem_ARES4.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_ARES4.Text = "158 mW";
            this.mWToolStripMenuItem_ARES4.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // mWToolStripMenuItem_ARES5
            // 
            this.mWToolStripMenuItem_ARES5.Name = "mWToolStripMenuItem_ARES5";
            this.mWToolStripMenuItem_ARES5.Size = new System.Drawing.Size(117, 22);
            this.mWToolStripMenuItem_ARES5.Text = "316 mW";
            this.mWToolStripMenuItem_ARES5.Click += new System.EventHandler(this.buttonXBee_Power_Click);
            // 
            // radioCommunicationTestToolStripMenuItem
            // 
            this.radioCommunicationTestToolStripMenuItem.Name = "radioCommunicationTestToolStripMenuItem";
            this.radioCommunicationTestToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.radioCommunicationTestToolStripMenuItem.Text = "Radio communication test";
            this.radioCommunicationTestToolStripMenuItem.Click += new System.EventHandler(this.radioCommunicationTestToolStripMenuItem_Click);
            // 
            // viewMyMACAddressToolStripMenuItem
            // 
            this.viewMyMACAddressToolStripMenuItem.Name = "viewMyMACAddressToolStripMenuItem";
            this.viewMyMACAddressToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.viewMyMACAddressToolStripMenuItem.Text = "View My MAC address";
            this.viewMyMACAddressToolStripMenuItem.Click += new System.EventHandler(this.viewMyMACAddressToolStripMenuItem_Click);
            // 
            // setARESMACAddressToolStripMenuItem
            // 
            this.setARESMACAddressToolStripMenuItem.Name = "setARESMACAddressToolStripMenuItem";
            this.setARESMACAddressToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.setARESMACAddressToolStripMenuItem.Text = "Set Destination MAC address";
            this.setARESMACAddressToolStripMenuItem.Click += new System.EventHandler(this.setARESMACAddressToolStripMenuItem_Click);
            // 
            // folderDlg
            // 
            this.folderDlg.Description = "Select destination folder";
            this.folderDlg.HelpRequest += new System.EventHandler(this.folderDlg_HelpRequest);
            // 
            // FolderTreeView
            // 
            this.FolderTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderTreeView.HideSelection = false;
            this.FolderTreeView.ImageIndex = 0;
            this.FolderTreeView.ImageList = this.imageList1;
            this.FolderTreeView.LabelEdit = true;
            this.FolderTreeView.Location = new System.Drawing.Point(0, 0);
            this.FolderTreeView.Name = "FolderTreeView";
            this.FolderTreeView.SelectedImageIndex = 0;
            this.FolderTreeView.Size = new System.Drawing.Size(235, 383);
            this.FolderTreeView.TabIndex = 3;
            this.FolderTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.FileTreeView_AfterLabelEdit);
            this.FolderTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.FoldertreeView_BeforeExpand);
            this.FolderTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.FolderTreeView_AfterSelect);
            this.FolderTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FolderTreeView_NodeMouseClick);
            this.FolderTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FolderTreeView_KeyUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Folder-icon.png");
            this.imageList1.Images.SetKeyName(1, "dvd-icon.jpg");
            this.imageList1.Images.SetKeyName(2, "file-icon.jpg");
            this.imageList1.Images.SetKeyName(3, "bin-file-icon.jpg");
            // 
            // contextMenuStripDataFile
            // 
            this.contextMenuStripDataFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxData_renameToolStripMenuItem,
            this.cntxData_editToolStripMenuItem,
            this.cntxData_deleteThisFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.cntxData_uploadToolStripMenuItem,
            this.cntxData_createNewMeasurementToolStripMenuItem,
            this.cntxData_continueMeasurementToolStripMenuItem,
            this.cntxData_exportToolStripMenuItem,
            this.cntxData_convertbinToASCIIToolStripMenuItem,
            this.toolStripSeparator7,
            this.cntxData_downloadAllFilesToolStripMenuItem3});
            this.contextMenuStripDataFile.Name = "contextMenuStrip1";
            this.contextMenuStripDataFile.Size = new System.Drawing.Size(210, 214);
            this.contextMenuStripDataFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDataFile_Opening);
            // 
            // cntxData_renameToolStripMenuItem
            // 
            this.cntxData_renameToolStripMenuItem.Name = "cntxData_renameToolStripMenuItem";
            this.cntxData_renameToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_renameToolStripMenuItem.Text = "Rename";
            this.cntxData_renameToolStripMenuItem.Click += new System.EventHandler(this.RenameFileToolStripMenuItem_Click);
            // 
            // cntxData_editToolStripMenuItem
            // 
            this.cntxData_editToolStripMenuItem.Name = "cntxData_editToolStripMenuItem";
            this.cntxData_editToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_editToolStripMenuItem.Text = "Edit";
            this.cntxData_editToolStripMenuItem.Click += new System.EventHandler(this.cntxData_editToolStripMenuItem_Click);
            // 
            // cntxData_deleteThisFileToolStripMenuItem
            // 
            this.cntxData_deleteThisFileToolStripMenuItem.ForeColor = System.Drawing.Color.Crimson;
            this.cntxData_deleteThisFileToolStripMenuItem.Name = "cntxData_deleteThisFileToolStripMenuItem";
            this.cntxData_deleteThisFileToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_deleteThisFileToolStripMenuItem.Text = "Delete";
            this.cntxData_deleteThisFileToolStripMenuItem.Click += new System.EventHandler(this.deleteThisFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
            // 
            // cntxData_uploadToolStripMenuItem
            // 
            this.cntxData_uploadToolStripMenuItem.ForeColor = System.Drawing.Color.DarkGreen;
            this.cntxData_uploadToolStripMenuItem.Name = "cntxData_uploadToolStripMenuItem";
            this.cntxData_uploadToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_uploadToolStripMenuItem.Text = "Upload to ARES";
            this.cntxData_uploadToolStripMenuItem.Click += new System.EventHandler(this.cntxData_uploadToolStripMenuItem_Click);
            // 
            // cntxData_createNewMeasurementToolStripMenuItem
            // 
            this.cntxData_createNewMeasurementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxData_New_Meas_2D,
            this.cntxData_New_Meas_3D,
            this.cntxData_New_Meas_VES,
            this.cntxData_New_Meas_GPS,
            this.cntxData_New_Meas_USD,
            this.cntxData_New_Meas_USD_3D,
            this.cntxData_New_Meas_BB,
            this.cntxData_New_Meas_BS,
            this.cntxData_New_Meas_FW});
            this.cntxData_createNewMeasurementToolStripMenuItem.Name = "cntxData_createNewMeasurementToolStripMenuItem";
            this.cntxData_createNewMeasurementToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_createNewMeasurementToolStripMenuItem.Text = "Create new measurement";
            // 
            // cntxData_New_Meas_2D
            // 
            this.cntxData_New_Meas_2D.Name = "cntxData_New_Meas_2D";
            this.cntxData_New_Meas_2D.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_2D.Text = "2D";
            this.cntxData_New_Meas_2D.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_3D
            // 
            this.cntxData_New_Meas_3D.Name = "cntxData_New_Meas_3D";
            this.cntxData_New_Meas_3D.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_3D.Text = "3D";
            this.cntxData_New_Meas_3D.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_VES
            // 
            this.cntxData_New_Meas_VES.Name = "cntxData_New_Meas_VES";
            this.cntxData_New_Meas_VES.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_VES.Text = "VES";
            this.cntxData_New_Meas_VES.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_GPS
            // 
            this.cntxData_New_Meas_GPS.Name = "cntxData_New_Meas_GPS";
            this.cntxData_New_Meas_GPS.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_GPS.Text = "GPS-continual";
            this.cntxData_New_Meas_GPS.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_USD
            // 
            this.cntxData_New_Meas_USD.Name = "cntxData_New_Meas_USD";
            this.cntxData_New_Meas_USD.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_USD.Text = "User defined 2D";
            this.cntxData_New_Meas_USD.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_USD_3D
            // 
            this.cntxData_New_Meas_USD_3D.Name = "cntxData_New_Meas_USD_3D";
            this.cntxData_New_Meas_USD_3D.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_USD_3D.Text = "User defined 3D";
            this.cntxData_New_Meas_USD_3D.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_BB
            // 
            this.cntxData_New_Meas_BB.Name = "cntxData_New_Meas_BB";
            this.cntxData_New_Meas_BB.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_BB.Text = "Cross borehole";
            this.cntxData_New_Meas_BB.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_BS
            // 
            this.cntxData_New_Meas_BS.Name = "cntxData_New_Meas_BS";
            this.cntxData_New_Meas_BS.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_BS.Text = "Borehole-surface";
            this.cntxData_New_Meas_BS.Click += new System.EventHandler(this.createNewMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_New_Meas_FW
            // 
            this.cntxData_New_Meas_FW.Name = "cntxData_New_Meas_FW";
            this.cntxData_New_Meas_FW.Size = new System.Drawing.Size(203, 22);
            this.cntxData_New_Meas_FW.Text = "User defined full wave IP";
            this.cntxData_New_Meas_FW.Click += new System.EventHandler(this.CreateNewFullWaveMeasurement);
            // 
            // cntxData_continueMeasurementToolStripMenuItem
            // 
            this.cntxData_continueMeasurementToolStripMenuItem.Name = "cntxData_continueMeasurementToolStripMenuItem";
            this.cntxData_continueMeasurementToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_continueMeasurementToolStripMenuItem.Text = "Continue measurement";
            this.cntxData_continueMeasurementToolStripMenuItem.Click += new System.EventHandler(this.continueMeasurementToolStripMenuItem_Click);
            // 
            // cntxData_exportToolStripMenuItem
            // 
            this.cntxData_exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxData_res2DToolStripMenuItem,
            this.cntxData_res3DInvToolStripMenuItem,
            this.cntxData_iPI2WinToolStripMenuItem,
            this.cntxData_surferToolStripMenuItem,
            this.cntxData_fullWaveToolStripMenuItem});
            this.cntxData_exportToolStripMenuItem.Name = "cntxData_exportToolStripMenuItem";
            this.cntxData_exportToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_exportToolStripMenuItem.Text = "Export";
            this.cntxData_exportToolStripMenuItem.Click += new System.EventHandler(this.cntxData_exportToolStripMenuItem_Click);
            // 
            // cntxData_res2DToolStripMenuItem
            // 
            this.cntxData_res2DToolStripMenuItem.Name = "cntxData_res2DToolStripMenuItem";
            this.cntxData_res2DToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.cntxData_res2DToolStripMenuItem.Text = "Res2DInv";
            this.cntxData_res2DToolStripMenuItem.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // cntxData_res3DInvToolStripMenuItem
            // 
            this.cntxData_res3DInvToolStripMenuItem.Name = "cntxData_res3DInvToolStripMenuItem";
            this.cntxData_res3DInvToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.cntxData_res3DInvToolStripMenuItem.Text = "Res3DInv";
            this.cntxData_res3DInvToolStripMenuItem.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // cntxData_iPI2WinToolStripMenuItem
            // 
            this.cntxData_iPI2WinToolStripMenuItem.Name = "cntxData_iPI2WinToolStripMenuItem";
            this.cntxData_iPI2WinToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.cntxData_iPI2WinToolStripMenuItem.Text = "IPI2Win";
            this.cntxData_iPI2WinToolStripMenuItem.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // cntxData_surferToolStripMenuItem
            // 
            this.cntxData_surferToolStripMenuItem.Name = "cntxData_surferToolStripMenuItem";
            this.cntxData_surferToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.cntxData_surferToolStripMenuItem.Text = "Surfer";
            this.cntxData_surferToolStripMenuItem.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // cntxData_fullWaveToolStripMenuItem
            // 
            this.cntxData_fullWaveToolStripMenuItem.Name = "cntxData_fullWaveToolStripMenuItem";
            this.cntxData_fullWaveToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.cntxData_fullWaveToolStripMenuItem.Text = "Full wave";
            this.cntxData_fullWaveToolStripMenuItem.Click += new System.EventHandler(this.Data_Export_Item_Click);
            // 
            // cntxData_convertbinToASCIIToolStripMenuItem
            // 
            this.cntxData_convertbinToASCIIToolStripMenuItem.Name = "cntxData_convertbinToASCIIToolStripMenuItem";
            this.cntxData_convertbinToASCIIToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cntxData_convertbinToASCIIToolStripMenuItem.Text = "Convert .bin to ASCII";
            this.cntxData_convertbinToASCIIToolStripMenuItem.Click += new System.EventHandler(this.cntxData_convertBINFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(206, 6);
            // 
            // cntxData_downloadAllFilesToolStripMenuItem3
            // 
            this.cntxData_downloadAllFilesToolStripMenuItem3.Name = "cntxData_downloadAllFilesToolStripMenuItem3";
            this.cntxData_downloadAllFilesToolStripMenuItem3.Size = new System.Drawing.Size(209, 22);
            this.cntxData_downloadAllFilesToolStripMenuItem3.Text = "Download all files";
            this.cntxData_downloadAllFilesToolStripMenuItem3.Click += new System.EventHandler(this.cntxAres_downloadThisFileToolStripMenuItem_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 28);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.FolderTreeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(641, 383);
            this.splitContainer2.SplitterDistance = 235;
            this.splitContainer2.TabIndex = 11;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewFiles);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_connect_methods);
            this.splitContainer1.Panel2.Controls.Add(this.button_connect_data);
            this.splitContainer1.Panel2.Controls.Add(this.listViewARES);
            this.splitContainer1.Size = new System.Drawing.Size(402, 383);
            this.splitContainer1.SplitterDistance = 194;
            this.splitContainer1.SplitterIncrement = 13;
            this.splitContainer1.TabIndex = 5;
            // 
            // listViewFiles
            // 
            this.listViewFiles.AllowDrop = true;
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderDescription});
            this.listViewFiles.ContextMenuStrip = this.contextMenuStripDataFile;
            this.listViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFiles.HideSelection = false;
            this.listViewFiles.LabelEdit = true;
            this.listViewFiles.Location = new System.Drawing.Point(0, 0);
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.Size = new System.Drawing.Size(402, 194);
            this.listViewFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewFiles.TabIndex = 5;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewFiles_AfterLabelEdit);
            this.listViewFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewFiles_ItemDrag);
            this.listViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragDrop);
            this.listViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragEnter);
            this.listViewFiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewFiles_KeyPress);
            this.listViewFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewFiles_KeyUp);
            this.listViewFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewFiles_MouseDoubleClick);
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "File Name";
            this.columnHeaderFileName.Width = 188;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 188;
            // 
            // button_connect_methods
            // 
            this.button_connect_methods.Location = new System.Drawing.Point(29, 147);
            this.button_connect_methods.Name = "button_connect_methods";
            this.button_connect_methods.Size = new System.Drawing.Size(167, 23);
            this.button_connect_methods.TabIndex = 2;
            this.button_connect_methods.Text = "Connect to methods memory";
            this.button_connect_methods.UseVisualStyleBackColor = true;
            this.button_connect_methods.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // button_connect_data
            // 
            this.button_connect_data.Location = new System.Drawing.Point(213, 147);
            this.button_connect_data.Name = "button_connect_data";
            this.button_connect_data.Size = new System.Drawing.Size(154, 23);
            this.button_connect_data.TabIndex = 2;
            this.button_connect_data.Text = "Connect to data memory";
            this.button_connect_data.UseVisualStyleBackColor = true;
            this.button_connect_data.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // listViewARES
            // 
            this.listViewARES.AllowColumnReorder = true;
            this.listViewARES.AllowDrop = true;
            this.listViewARES.AutoArrange = false;
            this.listViewARES.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderType,
            this.columnHeaderLocality,
            this.columnHeaderDate,
            this.columnHeaderLength});
            this.listViewARES.ContextMenuStrip = this.contextMenuStripARESFile;
            this.listViewARES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewARES.FullRowSelect = true;
            this.listViewARES.Location = new System.Drawing.Point(0, 0);
            this.listViewARES.Name = "listViewARES";
            this.listViewARES.ShowGroups = false;
            this.listViewARES.Size = new System.Drawing.Size(402, 185);
            this.listViewARES.TabIndex = 3;
            this.listViewARES.UseCompatibleStateImageBehavior = false;
            this.listViewARES.View = System.Windows.Forms.View.Details;
            this.listViewARES.Visible = false;
            this.listViewARES.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewARES_ColumnClick);
            this.listViewARES.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewFiles_ItemDrag);
            this.listViewARES.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewARES_DragDrop);
            this.listViewARES.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewARES_DragEnter);
            this.listViewARES.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewARES_KeyUp);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "File name";
            this.columnHeaderName.Width = 99;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 39;
            // 
            // columnHeaderLocality
            // 
            this.columnHeaderLocality.Text = "Locality";
            this.columnHeaderLocality.Width = 83;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Date & Time";
            this.columnHeaderDate.Width = 102;
            // 
            // columnHeaderLength
            // 
            this.columnHeaderLength.Text = "Length";
            this.columnHeaderLength.Width = 74;
            // 
            // contextMenuStripARESFile
            // 
            this.contextMenuStripARESFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxAres_downloadThisFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.cntxAres_deleteThisFileToolStripMenuItem1});
            this.contextMenuStripARESFile.Name = "contextMenuStripOtherFile";
            this.contextMenuStripARESFile.Size = new System.Drawing.Size(129, 54);
            this.contextMenuStripARESFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripARESFile_Opening);
            // 
            // cntxAres_downloadThisFileToolStripMenuItem
            // 
            this.cntxAres_downloadThisFileToolStripMenuItem.ForeColor = System.Drawing.Color.DarkGreen;
            this.cntxAres_downloadThisFileToolStripMenuItem.Name = "cntxAres_downloadThisFileToolStripMenuItem";
            this.cntxAres_downloadThisFileToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.cntxAres_downloadThisFileToolStripMenuItem.Text = "Download";
            this.cntxAres_downloadThisFileToolStripMenuItem.Click += new System.EventHandler(this.cntxAres_downloadThisFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(125, 6);
            // 
            // cntxAres_deleteThisFileToolStripMenuItem1
            // 
            this.cntxAres_deleteThisFileToolStripMenuItem1.ForeColor = System.Drawing.Color.Crimson;
            this.cntxAres_deleteThisFileToolStripMenuItem1.Name = "cntxAres_deleteThisFileToolStripMenuItem1";
            this.cntxAres_deleteThisFileToolStripMenuItem1.Size = new System.Drawing.Size(128, 22);
            this.cntxAres_deleteThisFileToolStripMenuItem1.Text = "Delete";
            this.cntxAres_deleteThisFileToolStripMenuItem1.Click += new System.EventHandler(this.cntxAres_deleteFilesToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_SN);
            this.panel2.Controls.Add(this.label_status);
            this.panel2.Controls.Add(this.button_Disconnect);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 411);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(641, 20);
            this.panel2.TabIndex = 4;
            // 
            // label_SN
            // 
            this.label_SN.AutoSize = true;
            this.label_SN.Location = new System.Drawing.Point(3, 3);
            this.label_SN.Name = "label_SN";
            this.label_SN.Size = new System.Drawing.Size(113, 13);
            this.label_SN.TabIndex = 0;
            this.label_SN.Text = "Device not connected";
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Location = new System.Drawing.Point(415, 4);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(88, 13);
            this.label_status.TabIndex = 0;
            this.label_status.Text = "Transferred data:";
            this.label_status.Visible = false;
            // 
            // button_Disconnect
            // 
            this.button_Disconnect.Location = new System.Drawing.Point(302, -1);
            this.button_Disconnect.Name = "button_Disconnect";
            this.button_Disconnect.Size = new System.Drawing.Size(69, 23);
            this.button_Disconnect.TabIndex = 2;
            this.button_Disconnect.Text = "Disconnect";
            this.button_Disconnect.UseVisualStyleBackColor = true;
            this.button_Disconnect.Visible = false;
            this.button_Disconnect.Click += new System.EventHandler(this.button_Disconnect_Click);
            // 
            // contextMenuStripFolder
            // 
            this.contextMenuStripFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntx_Folder_createNewFolderToolStripMenuItem1,
            this.cntx_Folder_renameThisFolderToolStripMenuItem,
            this.openLocationInExplorerToolStripMenuItem,
            this.cntx_Folder_deleteThisFolderToolStripMenuItem,
            this.toolStripSeparator4,
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2});
            this.contextMenuStripFolder.Name = "contextMenuStripFolder";
            this.contextMenuStripFolder.Size = new System.Drawing.Size(208, 120);
            // 
            // cntx_Folder_createNewFolderToolStripMenuItem1
            // 
            this.cntx_Folder_createNewFolderToolStripMenuItem1.Name = "cntx_Folder_createNewFolderToolStripMenuItem1";
            this.cntx_Folder_createNewFolderToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.cntx_Folder_createNewFolderToolStripMenuItem1.Text = "Create new folder";
            this.cntx_Folder_createNewFolderToolStripMenuItem1.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // cntx_Folder_renameThisFolderToolStripMenuItem
            // 
            this.cntx_Folder_renameThisFolderToolStripMenuItem.Name = "cntx_Folder_renameThisFolderToolStripMenuItem";
            this.cntx_Folder_renameThisFolderToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.cntx_Folder_renameThisFolderToolStripMenuItem.Text = "Rename";
            this.cntx_Folder_renameThisFolderToolStripMenuItem.Click += new System.EventHandler(this.RenameFolderToolStripMenuItem_Click);
            // 
            // openLocationInExplorerToolStripMenuItem
            // 
            this.openLocationInExplorerToolStripMenuItem.Name = "openLocationInExplorerToolStripMenuItem";
            this.openLocationInExplorerToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.openLocationInExplorerToolStripMenuItem.Text = "Open location in Explorer";
            this.openLocationInExplorerToolStripMenuItem.Click += new System.EventHandler(this.openFolderInToolStripMenuItem_Click);
            // 
            // cntx_Folder_deleteThisFolderToolStripMenuItem
            // 
            this.cntx_Folder_deleteThisFolderToolStripMenuItem.ForeColor = System.Drawing.Color.Crimson;
            this.cntx_Folder_deleteThisFolderToolStripMenuItem.Name = "cntx_Folder_deleteThisFolderToolStripMenuItem";
            this.cntx_Folder_deleteThisFolderToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.cntx_Folder_deleteThisFolderToolStripMenuItem.Text = "Delete";
            this.cntx_Folder_deleteThisFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(204, 6);
            // 
            // cntx_Folder_downloadAllFilesToolStripMenuItem2
            // 
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2.ForeColor = System.Drawing.Color.DarkGreen;
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2.Name = "cntx_Folder_downloadAllFilesToolStripMenuItem2";
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2.Size = new System.Drawing.Size(207, 22);
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2.Text = "Download all files";
            this.cntx_Folder_downloadAllFilesToolStripMenuItem2.Click += new System.EventHandler(this.cntxAres_downloadThisFileToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 431);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "Form1";
            this.Text = "ARES II Control Interface v1.7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripDataFile.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripARESFile.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStripFolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_program_xbee_programmed;
        private System.Windows.Forms.Button button_reset_XBee;
        private System.Windows.Forms.Button button_program_xbee_new;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadAllFilesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uploadSETFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_2D;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_3D;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_VES;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_GPS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_USD;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_USD_3D;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_BS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_BB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NewMeas_FW;
        private System.Windows.Forms.ToolStripMenuItem continueMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteThisFileToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExportRes2D;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExportRes3D;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExportIPI2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExportSurfer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExportFullWave;
        private System.Windows.Forms.ToolStripMenuItem convertBinFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem createNewFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpgradeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchARESOffAfterDisconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateARESTimeWhenConnectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GPSDataFormatToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_ellipsoid;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_zoneNo;
        private System.Windows.Forms.ToolStripMenuItem logFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setMyRadioPowerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_My1;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_My2;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_My3;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_My4;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_My5;
        private System.Windows.Forms.ToolStripMenuItem setARESRadioPowerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_ARES1;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_ARES2;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_ARES3;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_ARES4;
        private System.Windows.Forms.ToolStripMenuItem mWToolStripMenuItem_ARES5;
        private System.Windows.Forms.ToolStripMenuItem radioCommunicationTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMyMACAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setARESMACAddressToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderDlg;
        private System.Windows.Forms.TreeView FolderTreeView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDataFile;
        private System.Windows.Forms.ToolStripMenuItem cntxData_renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_deleteThisFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cntxData_uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_createNewMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_2D;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_3D;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_VES;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_GPS;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_USD;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_USD_3D;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_BB;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_BS;
        private System.Windows.Forms.ToolStripMenuItem cntxData_New_Meas_FW;
        private System.Windows.Forms.ToolStripMenuItem cntxData_continueMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_res2DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_res3DInvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_iPI2WinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_surferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_fullWaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxData_convertbinToASCIIToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cntxData_downloadAllFilesToolStripMenuItem3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.Button button_connect_methods;
        private System.Windows.Forms.Button button_connect_data;
        private System.Windows.Forms.ListView listViewARES;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderLocality;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderLength;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripARESFile;
        private System.Windows.Forms.ToolStripMenuItem cntxAres_downloadThisFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cntxAres_deleteThisFileToolStripMenuItem1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_SN;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Button button_Disconnect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFolder;
        private System.Windows.Forms.ToolStripMenuItem cntx_Folder_createNewFolderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cntx_Folder_renameThisFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLocationInExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntx_Folder_deleteThisFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cntx_Folder_downloadAllFilesToolStripMenuItem2;
        private System.Windows.Forms.Timer timer1;
    }
}
