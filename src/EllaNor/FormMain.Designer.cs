using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Tools;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO.Compression;
using System.Threading;
using System.Management;
using Drawing = System.Drawing;

namespace EllaNor
{
    /// <summary>
    /// Main window form.
    /// Contain menu, toolbar, docking windows and main tab.
    /// </summary>
    public partial class FormMain : Syncfusion.Windows.Forms.MetroForm
    {
        /// <summary>
        /// Designer layout: several strips and menu entries start hidden or disabled; the send,
        /// live, storage, time and reflash actions stay disabled until enabled elsewhere.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.TabsMain = new System.Windows.Forms.TabControl();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.tabAnalysis = new System.Windows.Forms.TabPage();
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.imageList8 = new System.Windows.Forms.ImageList(this.components);
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolConfig = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnProject = new System.Windows.Forms.ToolStripSplitButton();
            this.exportXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLogger = new System.Windows.Forms.ToolStripSplitButton();
            this.btnSendExternalXML = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReflash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.btnData = new System.Windows.Forms.ToolStripDropDownButton();
            this.showDatalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblInterface = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnToolInterface = new System.Windows.Forms.ToolStripDropDownButton();
            this.socketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatusLogger = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusFirmware = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusSN = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolAnalysis = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.btnCANTrace = new System.Windows.Forms.ToolStripButton();
            this.xmlOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.xmlSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenReflash = new System.Windows.Forms.OpenFileDialog();
            this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.dockingManager1 = new Syncfusion.Windows.Forms.Tools.DockingManager(this.components);
            this.toolDevice = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.PageMenu = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabMenuConfig = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabMenuAnalysis = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabMenuLogger = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.dlgSaveProject = new System.Windows.Forms.SaveFileDialog();
            this.xmlExternalOpen = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRecordedDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.libraryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.triggersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendConfigExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportConfigurationToRXCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolItemSaveFromLogger = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolItemLoadFromLogger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miLiveData = new System.Windows.Forms.ToolStripMenuItem();
            this.miSDCard = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetTime = new System.Windows.Forms.ToolStripMenuItem();
            this.miReflash = new System.Windows.Forms.ToolStripMenuItem();
            this.miS3Root = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDatalogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptionManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fTPAndMobileSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveWindowsLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reXgenManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutReXdeskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStripEx3 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnNewProject = new System.Windows.Forms.ToolStripButton();
            this.btnOpenProject = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSaveProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx4 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnSendCurrentConfig = new System.Windows.Forms.ToolStripButton();
            this.btnLiveData = new System.Windows.Forms.ToolStripButton();
            this.btnLoggerSD = new System.Windows.Forms.ToolStripButton();
            this.btnSetTime = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx5 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btnShowConfiguration = new System.Windows.Forms.ToolStripButton();
            this.btnLibrary = new System.Windows.Forms.ToolStripButton();
            this.btnTriggers = new System.Windows.Forms.ToolStripButton();
            this.btnWakeUp = new System.Windows.Forms.ToolStripButton();
            this.btnExportOptions = new System.Windows.Forms.ToolStripButton();
            this.btnFilesUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbView = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.timerTutorial = new System.Windows.Forms.Timer(this.components);
            this.dlgSaveRxc = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenRxc = new System.Windows.Forms.OpenFileDialog();
            this.TabsMain.SuspendLayout();
            this.toolConfig.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolAnalysis.SuspendLayout();
            this.toolStripEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockingManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageMenu)).BeginInit();
            this.PageMenu.SuspendLayout();
            this.tabMenuAnalysis.SuspendLayout();
            this.tabMenuLogger.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.toolStripEx3.SuspendLayout();
            this.toolStripEx4.SuspendLayout();
            this.toolStripEx5.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabsMain
            // 
            this.TabsMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.TabsMain.Controls.Add(this.tabConfig);
            this.TabsMain.Controls.Add(this.tabAnalysis);
            this.TabsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TabsMain.Location = new System.Drawing.Point(0, 454);
            this.TabsMain.Name = "TabsMain";
            this.TabsMain.SelectedIndex = 0;
            this.TabsMain.Size = new System.Drawing.Size(1250, 22);
            this.TabsMain.TabIndex = 1;
            this.TabsMain.Visible = false;
            // 
            // tabConfig
            // 
            this.tabConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabConfig.Location = new System.Drawing.Point(4, 4);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfig.Size = new System.Drawing.Size(1242, 0);
            this.tabConfig.TabIndex = 2;
            this.tabConfig.Text = "Configuration";
            this.tabConfig.UseVisualStyleBackColor = true;
            // 
            // tabAnalysis
            // 
            this.tabAnalysis.Location = new System.Drawing.Point(4, 4);
            this.tabAnalysis.Name = "tabAnalysis";
            this.tabAnalysis.Padding = new System.Windows.Forms.Padding(3);
            this.tabAnalysis.Size = new System.Drawing.Size(1242, 0);
            this.tabAnalysis.TabIndex = 1;
            this.tabAnalysis.Text = "Analysis";
            this.tabAnalysis.UseVisualStyleBackColor = true;
            // 
            // imageList24
            // 
            this.imageList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24.ImageStream")));
            this.imageList24.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList24.Images.SetKeyName(0, "Edit selected configuration 24.png");
            this.imageList24.Images.SetKeyName(1, "Start logging data 24.png");
            this.imageList24.Images.SetKeyName(2, "DBC File Icon 24.png");
            this.imageList24.Images.SetKeyName(3, "Open - Load Fibex File 24.png");
            this.imageList24.Images.SetKeyName(4, "ODX File Icon 24.png");
            this.imageList24.Images.SetKeyName(5, "A2L File Icon 24.png");
            this.imageList24.Images.SetKeyName(6, "Send configuration to logger 24.png");
            // 
            // imageList8
            // 
            this.imageList8.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList8.ImageStream")));
            this.imageList8.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList8.Images.SetKeyName(0, "UpWhite8.png");
            this.imageList8.Images.SetKeyName(1, "DownWhite8.png");
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "down_16.png");
            this.imageList16.Images.SetKeyName(1, "up_16.png");
            this.imageList16.Images.SetKeyName(2, "usb transparent.png");
            this.imageList16.Images.SetKeyName(3, "wifi.png");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // toolConfig
            // 
            this.toolConfig.AutoSize = false;
            this.toolConfig.ClickThrough = true;
            this.toolConfig.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolConfig.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolConfig.Image = null;
            this.toolConfig.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProject,
            this.toolStripSeparator1,
            this.btnView,
            this.toolStripSeparator3,
            this.btnLogger,
            this.toolStripButton6,
            this.toolStripButton7,
            this.btnData});
            this.toolConfig.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.toolConfig.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolConfig.Location = new System.Drawing.Point(0, 77);
            this.toolConfig.MinimumSize = new System.Drawing.Size(0, 31);
            this.toolConfig.Name = "toolConfig";
            this.toolConfig.Office12Mode = false;
            this.toolConfig.ShowCaption = false;
            this.toolConfig.ShowLauncher = false;
            this.toolConfig.Size = new System.Drawing.Size(1250, 40);
            this.toolConfig.TabIndex = 0;
            this.toolConfig.Tag = "0";
            this.toolConfig.Text = "toolStrip1";
            this.toolConfig.ThemeName = "Office2016White";
            this.toolConfig.Visible = false;
            this.toolConfig.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Office2016White;
            // 
            // btnProject
            // 
            this.btnProject.DropDownButtonWidth = 18;
            this.btnProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportXMLToolStripMenuItem});
            this.btnProject.Image = ((System.Drawing.Image)(resources.GetObject("btnProject.Image")));
            this.btnProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(118, 37);
            this.btnProject.Text = "New Project";
            this.btnProject.ButtonClick += new System.EventHandler(this.btnNewProject_Click);
            // 
            // exportXMLToolStripMenuItem
            // 
            this.exportXMLToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportXMLToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportXMLToolStripMenuItem.Image")));
            this.exportXMLToolStripMenuItem.Name = "exportXMLToolStripMenuItem";
            this.exportXMLToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.exportXMLToolStripMenuItem.Text = "Export XML";
            this.exportXMLToolStripMenuItem.ToolTipText = "Save current project to xml file";
            this.exportXMLToolStripMenuItem.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // btnView
            // 
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(69, 37);
            this.btnView.Text = "View";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // btnLogger
            // 
            this.btnLogger.DropDownButtonWidth = 18;
            this.btnLogger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSendExternalXML,
            this.btnReflash});
            this.btnLogger.Enabled = false;
            this.btnLogger.Image = ((System.Drawing.Image)(resources.GetObject("btnLogger.Image")));
            this.btnLogger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLogger.Name = "btnLogger";
            this.btnLogger.Size = new System.Drawing.Size(157, 37);
            this.btnLogger.Text = "Send Configuration";
            this.btnLogger.ButtonClick += new System.EventHandler(this.btnSendConfig_Click);
            // 
            // btnSendExternalXML
            // 
            this.btnSendExternalXML.Image = ((System.Drawing.Image)(resources.GetObject("btnSendExternalXML.Image")));
            this.btnSendExternalXML.Name = "btnSendExternalXML";
            this.btnSendExternalXML.Size = new System.Drawing.Size(171, 22);
            this.btnSendExternalXML.Text = "Send External XML";
            this.btnSendExternalXML.ToolTipText = "Load configuration from xml file and send to device";
            this.btnSendExternalXML.Click += new System.EventHandler(this.btnSendExternalXML_Click);
            // 
            // btnReflash
            // 
            this.btnReflash.Image = global::EllaNor.Properties.Resources.Reflash_Logger_24;
            this.btnReflash.Name = "btnReflash";
            this.btnReflash.Size = new System.Drawing.Size(171, 22);
            this.btnReflash.Text = "Reflash";
            this.btnReflash.ToolTipText = "Reflash the device";
            this.btnReflash.Click += new System.EventHandler(this.btnReflash_Click);

            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(97, 37);
            this.toolStripButton6.Text = "Save Screen";
            this.toolStripButton6.Visible = false;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(99, 37);
            this.toolStripButton7.Text = "Load Screen";
            this.toolStripButton7.Visible = false;
            // 
            // btnData
            // 
            this.btnData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDatalogToolStripMenuItem});
            this.btnData.Image = ((System.Drawing.Image)(resources.GetObject("btnData.Image")));
            this.btnData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(68, 37);
            this.btnData.Text = "Data";
            // 
            // showDatalogToolStripMenuItem
            // 
            this.showDatalogToolStripMenuItem.Image = global::EllaNor.Properties.Resources.View_IVD_file_24;
            this.showDatalogToolStripMenuItem.Name = "showDatalogToolStripMenuItem";
            this.showDatalogToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.showDatalogToolStripMenuItem.Text = "Show Datalog";
            this.showDatalogToolStripMenuItem.Click += new System.EventHandler(this.btnShowDatalog_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.LightSeaGreen;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInterface,
            this.btnToolInterface,
            this.lblStatusLogger,
            this.toolStripStatusLabel1,
            this.lblStatusFirmware,
            this.lblMT,
            this.toolStripStatusLabel3,
            this.lblStatusSN,
            this.toolStripStatusLabel2,
            this.lblStatusTime,
            this.lblHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 476);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1250, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblInterface
            // 
            this.lblInterface.ForeColor = System.Drawing.Color.White;
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(59, 17);
            this.lblInterface.Text = "Interface: ";
            // 
            // btnToolInterface
            // 
            this.btnToolInterface.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolInterface.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.socketToolStripMenuItem,
            this.uSBToolStripMenuItem});
            this.btnToolInterface.Image = ((System.Drawing.Image)(resources.GetObject("btnToolInterface.Image")));
            this.btnToolInterface.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolInterface.Name = "btnToolInterface";
            this.btnToolInterface.Size = new System.Drawing.Size(29, 20);
            this.btnToolInterface.Text = "toolStripDropDownButton1";
            // 
            // socketToolStripMenuItem
            // 
            this.socketToolStripMenuItem.BackColor = System.Drawing.Color.LightSeaGreen;
            this.socketToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("socketToolStripMenuItem.Image")));
            this.socketToolStripMenuItem.Name = "socketToolStripMenuItem";
            this.socketToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.socketToolStripMenuItem.Text = "TCP/IP";
            this.socketToolStripMenuItem.Click += new System.EventHandler(this.socketToolStripMenuItem_Click);
            // 
            // uSBToolStripMenuItem
            // 
            this.uSBToolStripMenuItem.BackColor = System.Drawing.Color.LightSeaGreen;
            this.uSBToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uSBToolStripMenuItem.Image")));
            this.uSBToolStripMenuItem.Name = "uSBToolStripMenuItem";
            this.uSBToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.uSBToolStripMenuItem.Text = "USB";
            this.uSBToolStripMenuItem.Click += new System.EventHandler(this.uSBToolStripMenuItem_Click);
            // 
            // lblStatusLogger
            // 
            this.lblStatusLogger.ForeColor = System.Drawing.Color.White;
            this.lblStatusLogger.Name = "lblStatusLogger";
            this.lblStatusLogger.Size = new System.Drawing.Size(88, 17);
            this.lblStatusLogger.Text = "Not Connected";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel1.Text = "I";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // lblStatusFirmware
            // 
            this.lblStatusFirmware.ForeColor = System.Drawing.Color.White;
            this.lblStatusFirmware.Name = "lblStatusFirmware";
            this.lblStatusFirmware.Size = new System.Drawing.Size(59, 17);
            this.lblStatusFirmware.Text = "Firmware:";
            this.lblStatusFirmware.DoubleClick += new System.EventHandler(this.lblStatusFirmware_DoubleClick);
            // 
            // lblMT
            // 
            this.lblMT.ForeColor = System.Drawing.Color.White;
            this.lblMT.Name = "lblMT";
            this.lblMT.Size = new System.Drawing.Size(28, 17);
            this.lblMT.Text = "MT:";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // lblStatusSN
            // 
            this.lblStatusSN.ForeColor = System.Drawing.Color.White;
            this.lblStatusSN.Name = "lblStatusSN";
            this.lblStatusSN.Size = new System.Drawing.Size(25, 17);
            this.lblStatusSN.Text = "SN:";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel2.Text = "I";
            this.toolStripStatusLabel2.Visible = false;
            // 
            // lblStatusTime
            // 
            this.lblStatusTime.ForeColor = System.Drawing.Color.White;
            this.lblStatusTime.Name = "lblStatusTime";
            this.lblStatusTime.Size = new System.Drawing.Size(37, 17);
            this.lblStatusTime.Text = "Time:";
            // 
            // lblHint
            // 
            this.lblHint.ForeColor = System.Drawing.Color.Ivory;
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(0, 17);
            // 
            // toolAnalysis
            // 
            this.toolAnalysis.ClickThrough = true;
            this.toolAnalysis.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolAnalysis.Image = null;
            this.toolAnalysis.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolAnalysis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.btnCANTrace});
            this.toolAnalysis.Location = new System.Drawing.Point(0, 0);
            this.toolAnalysis.Name = "toolAnalysis";
            this.toolAnalysis.Office12Mode = false;
            this.toolAnalysis.ShowCaption = false;
            this.toolAnalysis.ShowItemToolTips = true;
            this.toolAnalysis.Size = new System.Drawing.Size(1250, 31);
            this.toolAnalysis.TabIndex = 5;
            this.toolAnalysis.Tag = "1";
            this.toolAnalysis.Text = "toolStrip2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(107, 28);
            this.toolStripButton3.Text = "Show datalog";
            // 
            // btnCANTrace
            // 
            this.btnCANTrace.Image = ((System.Drawing.Image)(resources.GetObject("btnCANTrace.Image")));
            this.btnCANTrace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCANTrace.Name = "btnCANTrace";
            this.btnCANTrace.Size = new System.Drawing.Size(91, 28);
            this.btnCANTrace.Text = "CAN Trace";
            this.btnCANTrace.Click += new System.EventHandler(this.btnCANTrace_Click);
            // 
            // xmlOpenFileDialog
            // 
            this.xmlOpenFileDialog.DefaultExt = "rpf";
            this.xmlOpenFileDialog.Filter = "ReXdesk Files (*.xml; *.rpf)|*.xml;*.rpf";
            // 
            // xmlSaveFileDialog
            // 
            this.xmlSaveFileDialog.DefaultExt = "rpf";
            this.xmlSaveFileDialog.Filter = "ReXdesk Configuration(*.xml)|*.xml";
            this.xmlSaveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.xmlSaveFileDialog_FileOk);
            // 
            // dlgOpenReflash
            // 
            this.dlgOpenReflash.DefaultExt = "bin";
            this.dlgOpenReflash.Filter = "Firmware Files (*.bin;*.zip)|*.bin;*.zip";
            // 
            // toolStripEx1
            // 
            this.toolStripEx1.AutoSize = false;
            this.toolStripEx1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx1.Image = null;
            this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5});
            this.toolStripEx1.Location = new System.Drawing.Point(0, 1);
            this.toolStripEx1.Name = "toolStripEx1";
            this.toolStripEx1.Office12Mode = false;
            this.toolStripEx1.Size = new System.Drawing.Size(100, 99);
            this.toolStripEx1.TabIndex = 0;
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 96);
            this.toolStripButton5.Text = "toolStripButton5";
            // 
            // toolStripEx2
            // 
            this.toolStripEx2.AutoSize = false;
            this.toolStripEx2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripEx2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx2.Image = null;
            this.toolStripEx2.Location = new System.Drawing.Point(0, 1);
            this.toolStripEx2.Name = "toolStripEx2";
            this.toolStripEx2.Office12Mode = false;
            this.toolStripEx2.Size = new System.Drawing.Size(100, 99);
            this.toolStripEx2.TabIndex = 0;
            // 
            // dockingManager1
            // 
            this.dockingManager1.ActiveCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockingManager1.ActiveDockTabBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockingManager1.ActiveDockTabForeColor = System.Drawing.Color.White;
            this.dockingManager1.AnimateAutoHiddenWindow = true;
            this.dockingManager1.AutoHideTabFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockingManager1.AutoHideTabForeColor = System.Drawing.Color.Empty;
            this.dockingManager1.BorderColor = Drawing.Color.White;
            this.dockingManager1.CloseTabOnMiddleClick = false;
            this.dockingManager1.DockBehavior = Syncfusion.Windows.Forms.Tools.DockBehavior.VS2005;
            this.dockingManager1.DockLayoutStream = ((System.IO.MemoryStream)(resources.GetObject("dockingManager1.DockLayoutStream")));
            this.dockingManager1.DockTabBackColor = System.Drawing.Color.White;
            this.dockingManager1.DockTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockingManager1.DockTabHeight = 21;
            this.dockingManager1.DragProviderStyle = Syncfusion.Windows.Forms.Tools.DragProviderStyle.VS2012;
            this.dockingManager1.ForwardMenuShortcuts = false;
            this.dockingManager1.HostControl = this;
            this.dockingManager1.HostFormClientBorder = false;
            this.dockingManager1.InActiveCaptionBackground = new Syncfusion.Drawing.BrushInfo(Drawing.Color.FromArgb(209, 211, 212));
            this.dockingManager1.MetroButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockingManager1.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.dockingManager1.MetroSplitterBackColor = System.Drawing.Color.White;
            this.dockingManager1.Office2007MdiColorScheme = Syncfusion.Windows.Forms.Office2007Theme.Blue;
            this.dockingManager1.ReduceFlickeringInRtl = false;
            this.dockingManager1.ShowDockTabScrollButton = true;
            this.dockingManager1.ShowMetroCaptionDottedLines = false;
            this.dockingManager1.ThemeName = "Metro";
            this.dockingManager1.ThemeStyle.DockPreviewBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockingManager1.ThemeStyle.DockPreviewBorderColor = System.Drawing.Color.LightSeaGreen;
            this.dockingManager1.ThemeStyle.DockWindowStyle.ActiveCaptionBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockingManager1.ThemeStyle.DockWindowStyle.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.dockingManager1.ThemeStyle.DockWindowStyle.FocusedBorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.dockingManager1.ThemeStyle.FloatWindowStyle.ActiveCaptionBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockingManager1.VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.dockingManager1.DragAllow += new Syncfusion.Windows.Forms.Tools.DragAllowEventHandler(this.dockingManager1_DragAllow);
            this.dockingManager1.DockStateChanged += new Syncfusion.Windows.Forms.Tools.DockStateChangeEventHandler(this.dockingManager1_DockStateChanged);
            this.dockingManager1.DockVisibilityChanged += new Syncfusion.Windows.Forms.Tools.DockVisibilityChangedEventHandler(this.dockingManager1_DockVisibilityChanged);
            this.dockingManager1.DockControlActivating += new EventHandler<DockControlActivatingEventArgs>(this.dockingManager1_DockControlActivating);
            this.dockingManager1.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Close, "CloseButton"));
            this.dockingManager1.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Pin, "PinButton"));
            this.dockingManager1.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Maximize, "MaximizeButton"));
            this.dockingManager1.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Restore, "RestoreButton"));
            this.dockingManager1.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Menu, "MenuButton"));
            // 
            // toolDevice
            // 
            this.toolDevice.ClickThrough = true;
            this.toolDevice.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolDevice.Image = null;
            this.toolDevice.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolDevice.Location = new System.Drawing.Point(0, 0);
            this.toolDevice.Name = "toolDevice";
            this.toolDevice.Office12Mode = false;
            this.toolDevice.ShowCaption = false;
            this.toolDevice.ShowItemToolTips = true;
            this.toolDevice.Size = new System.Drawing.Size(1250, 25);
            this.toolDevice.TabIndex = 0;
            this.toolDevice.Text = "toolStrip1";
            // 
            // PageMenu
            // 
            this.PageMenu.ActiveTabColor = System.Drawing.Color.PaleTurquoise;
            this.PageMenu.ActiveTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.PageMenu.BeforeTouchSize = new System.Drawing.Size(1250, 53);
            this.PageMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PageMenu.Controls.Add(this.tabMenuConfig);
            this.PageMenu.Controls.Add(this.tabMenuAnalysis);
            this.PageMenu.Controls.Add(this.tabMenuLogger);
            this.PageMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageMenu.FocusOnTabClick = false;
            this.PageMenu.Location = new System.Drawing.Point(0, 24);
            this.PageMenu.Name = "PageMenu";
            this.PageMenu.Size = new System.Drawing.Size(1250, 53);
            this.PageMenu.TabIndex = 7;
            this.PageMenu.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRendererOffice2016White);
            this.PageMenu.ThemeName = "TabRendererOffice2016White";
            this.PageMenu.Visible = false;
            // 
            // tabMenuConfig
            // 
            this.tabMenuConfig.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabMenuConfig.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabMenuConfig.Image = null;
            this.tabMenuConfig.ImageSize = new System.Drawing.Size(16, 16);
            this.tabMenuConfig.Location = new System.Drawing.Point(0, 21);
            this.tabMenuConfig.Name = "tabMenuConfig";
            this.tabMenuConfig.ShowCloseButton = true;
            this.tabMenuConfig.Size = new System.Drawing.Size(1250, 32);
            this.tabMenuConfig.TabBackColor = System.Drawing.Color.White;
            this.tabMenuConfig.TabIndex = 1;
            this.tabMenuConfig.Text = "Configuration";
            this.tabMenuConfig.ThemesEnabled = false;
            // 
            // tabMenuAnalysis
            // 
            this.tabMenuAnalysis.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabMenuAnalysis.Controls.Add(this.toolAnalysis);
            this.tabMenuAnalysis.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabMenuAnalysis.Image = null;
            this.tabMenuAnalysis.ImageSize = new System.Drawing.Size(16, 16);
            this.tabMenuAnalysis.Location = new System.Drawing.Point(0, 21);
            this.tabMenuAnalysis.Name = "tabMenuAnalysis";
            this.tabMenuAnalysis.ShowCloseButton = true;
            this.tabMenuAnalysis.Size = new System.Drawing.Size(1250, 32);
            this.tabMenuAnalysis.TabIndex = 2;
            this.tabMenuAnalysis.Text = "Analysis";
            this.tabMenuAnalysis.ThemesEnabled = false;
            // 
            // tabMenuLogger
            // 
            this.tabMenuLogger.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabMenuLogger.Controls.Add(this.toolDevice);
            this.tabMenuLogger.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tabMenuLogger.Image = null;
            this.tabMenuLogger.ImageSize = new System.Drawing.Size(16, 16);
            this.tabMenuLogger.Location = new System.Drawing.Point(0, 21);
            this.tabMenuLogger.Name = "tabMenuLogger";
            this.tabMenuLogger.ShowCloseButton = true;
            this.tabMenuLogger.Size = new System.Drawing.Size(1250, 32);
            this.tabMenuLogger.TabIndex = 3;
            this.tabMenuLogger.Text = "ReXgen";
            this.tabMenuLogger.ThemesEnabled = false;
            // 
            // dlgSaveProject
            // 
            this.dlgSaveProject.DefaultExt = "rpf";
            this.dlgSaveProject.Filter = "ReXdesk Project (*.rpf)|*.rpf";
            // 
            // xmlExternalOpen
            // 
            this.xmlExternalOpen.DefaultExt = "xml";
            this.xmlExternalOpen.Filter = "XML, RXC Files (*.xml;*.rxc)|*.xml;*.rxc";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.configToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1250, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem1,
            this.openProjectToolStripMenuItem1,
            this.saveProjectToolStripMenuItem1,
            this.saveProjectAsToolStripMenuItem,
            this.importRecordedDataToolStripMenuItem,
            this.tsmiRecentFiles});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // newProjectToolStripMenuItem1
            // 
            this.newProjectToolStripMenuItem1.Image = global::EllaNor.Properties.Resources.file_new;
            this.newProjectToolStripMenuItem1.Name = "newProjectToolStripMenuItem1";
            this.newProjectToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.newProjectToolStripMenuItem1.Text = "New Project";
            this.newProjectToolStripMenuItem1.ToolTipText = "Create new project";
            this.newProjectToolStripMenuItem1.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // openProjectToolStripMenuItem1
            // 
            this.openProjectToolStripMenuItem1.Image = global::EllaNor.Properties.Resources.Folder;
            this.openProjectToolStripMenuItem1.Name = "openProjectToolStripMenuItem1";
            this.openProjectToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.openProjectToolStripMenuItem1.Text = "Open Project";
            this.openProjectToolStripMenuItem1.ToolTipText = "Open existing project";
            this.openProjectToolStripMenuItem1.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // saveProjectToolStripMenuItem1
            // 
            this.saveProjectToolStripMenuItem1.Image = global::EllaNor.Properties.Resources.save_24;
            this.saveProjectToolStripMenuItem1.Name = "saveProjectToolStripMenuItem1";
            this.saveProjectToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.saveProjectToolStripMenuItem1.Text = "Save Project";
            this.saveProjectToolStripMenuItem1.ToolTipText = "Save current project";
            this.saveProjectToolStripMenuItem1.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // saveProjectAsToolStripMenuItem
            // 
            this.saveProjectAsToolStripMenuItem.Image = global::EllaNor.Properties.Resources.save_24;
            this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
            this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveProjectAsToolStripMenuItem.Text = "Save Project As";
            this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAsToolStripMenuItem_Click);
            // 
            // importRecordedDataToolStripMenuItem
            // 
            this.importRecordedDataToolStripMenuItem.Image = global::EllaNor.Properties.Resources.View_IVD_file_24;
            this.importRecordedDataToolStripMenuItem.Name = "importRecordedDataToolStripMenuItem";
            this.importRecordedDataToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.importRecordedDataToolStripMenuItem.Text = "Import Recorded Data";
            this.importRecordedDataToolStripMenuItem.Click += new System.EventHandler(this.btnShowDatalog_Click);
            // 
            // tsmiRecentFiles
            // 
            this.tsmiRecentFiles.Name = "tsmiRecentFiles";
            this.tsmiRecentFiles.Size = new System.Drawing.Size(190, 22);
            this.tsmiRecentFiles.Text = "Recent Files";
            this.tsmiRecentFiles.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsmiRecentFiles.ToolTipText = "Open list of recent files";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem1,
            this.libraryToolStripMenuItem1,
            this.triggersToolStripMenuItem1,
            this.menuProjects});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // configurationToolStripMenuItem1
            // 
            this.configurationToolStripMenuItem1.Image = global::EllaNor.Properties.Resources.Project_Icon_24;
            this.configurationToolStripMenuItem1.Name = "configurationToolStripMenuItem1";
            this.configurationToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.configurationToolStripMenuItem1.Text = "Configuration";
            this.configurationToolStripMenuItem1.ToolTipText = "Show configuration panel";
            this.configurationToolStripMenuItem1.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // libraryToolStripMenuItem1
            // 
            this.libraryToolStripMenuItem1.Image = global::EllaNor.Properties.Resources.Edit_DAQ_list_24;
            this.libraryToolStripMenuItem1.Name = "libraryToolStripMenuItem1";
            this.libraryToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.libraryToolStripMenuItem1.Text = "Library";
            this.libraryToolStripMenuItem1.ToolTipText = "Show library panel";
            this.libraryToolStripMenuItem1.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // triggersToolStripMenuItem1
            // 
            this.triggersToolStripMenuItem1.Image = global::EllaNor.Properties.Resources.Show_Configuration_triggers_24;
            this.triggersToolStripMenuItem1.Name = "triggersToolStripMenuItem1";
            this.triggersToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.triggersToolStripMenuItem1.Text = "Triggers";
            this.triggersToolStripMenuItem1.ToolTipText = "Show triggers form";
            this.triggersToolStripMenuItem1.Click += new System.EventHandler(this.btnTriggers_Click);
            // 
            // menuProjects
            // 
            this.menuProjects.Image = ((System.Drawing.Image)(resources.GetObject("menuProjects.Image")));
            this.menuProjects.Name = "menuProjects";
            this.menuProjects.Size = new System.Drawing.Size(161, 22);
            this.menuProjects.Text = "Project Manager";
            this.menuProjects.Click += new System.EventHandler(this.menuProjects_Click);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.loggerToolStripMenuItem,
            this.toolStripSeparator2,
            this.viewSummaryToolStripMenuItem});
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.configToolStripMenuItem.Text = "Config";
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSendConfig,
            this.miSendConfigExternal});
            this.runToolStripMenuItem.Image = global::EllaNor.Properties.Resources.Run_dark3;
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.runToolStripMenuItem.Text = "Run";
            // 
            // miSendConfig
            // 
            this.miSendConfig.Enabled = false;
            this.miSendConfig.Image = global::EllaNor.Properties.Resources.Run_dark3;
            this.miSendConfig.Name = "miSendConfig";
            this.miSendConfig.Size = new System.Drawing.Size(232, 22);
            this.miSendConfig.Text = "Run Config";
            this.miSendConfig.ToolTipText = "Send current configuration to device";
            this.miSendConfig.Click += new System.EventHandler(this.btnSendConfig_Click);
            // 
            // miSendConfigExternal
            // 
            this.miSendConfigExternal.Enabled = false;
            this.miSendConfigExternal.Image = global::EllaNor.Properties.Resources.xml;
            this.miSendConfigExternal.Name = "miSendConfigExternal";
            this.miSendConfigExternal.Size = new System.Drawing.Size(232, 22);
            this.miSendConfigExternal.Text = "Run Config Using External File";
            this.miSendConfigExternal.ToolTipText = "Send config to device using external  xml file";
            this.miSendConfigExternal.Click += new System.EventHandler(this.btnSendExternalXML_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportConfigurationToRXCToolStripMenuItem,
            this.exportConfigurationToolStripMenuItem});
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportConfigurationToRXCToolStripMenuItem
            // 
            this.exportConfigurationToRXCToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportConfigurationToRXCToolStripMenuItem.Image")));
            this.exportConfigurationToRXCToolStripMenuItem.Name = "exportConfigurationToRXCToolStripMenuItem";
            this.exportConfigurationToRXCToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.exportConfigurationToRXCToolStripMenuItem.Text = "Export ReXgen Configuration (rxc)";
            this.exportConfigurationToRXCToolStripMenuItem.Click += new System.EventHandler(this.exportConfigurationToRXCToolStripMenuItem_Click);
            // 
            // exportConfigurationToolStripMenuItem
            // 
            this.exportConfigurationToolStripMenuItem.Image = global::EllaNor.Properties.Resources.xml;
            this.exportConfigurationToolStripMenuItem.Name = "exportConfigurationToolStripMenuItem";
            this.exportConfigurationToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.exportConfigurationToolStripMenuItem.Text = "Export Configuration to XML";
            this.exportConfigurationToolStripMenuItem.ToolTipText = "Export configuration to xml file";
            this.exportConfigurationToolStripMenuItem.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // loggerToolStripMenuItem
            // 
            this.loggerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolItemSaveFromLogger,
            this.ToolItemLoadFromLogger});
            this.loggerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loggerToolStripMenuItem.Image")));
            this.loggerToolStripMenuItem.Name = "loggerToolStripMenuItem";
            this.loggerToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.loggerToolStripMenuItem.Text = "Logger";
            // 
            // ToolItemSaveFromLogger
            // 
            this.ToolItemSaveFromLogger.Enabled = false;
            this.ToolItemSaveFromLogger.Image = ((System.Drawing.Image)(resources.GetObject("ToolItemSaveFromLogger.Image")));
            this.ToolItemSaveFromLogger.Name = "ToolItemSaveFromLogger";
            this.ToolItemSaveFromLogger.Size = new System.Drawing.Size(252, 22);
            this.ToolItemSaveFromLogger.Text = "Save Logger Configuration To File";
            this.ToolItemSaveFromLogger.Click += new System.EventHandler(this.saveLoggerConfigurationToFileToolStripMenuItem_Click);
            // 
            // ToolItemLoadFromLogger
            // 
            this.ToolItemLoadFromLogger.Enabled = false;
            this.ToolItemLoadFromLogger.Image = ((System.Drawing.Image)(resources.GetObject("ToolItemLoadFromLogger.Image")));
            this.ToolItemLoadFromLogger.Name = "ToolItemLoadFromLogger";
            this.ToolItemLoadFromLogger.Size = new System.Drawing.Size(252, 22);
            this.ToolItemLoadFromLogger.Text = "Load Logger Configuration";
            this.ToolItemLoadFromLogger.Click += new System.EventHandler(this.getLoggerConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // viewSummaryToolStripMenuItem
            // 
            this.viewSummaryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewSummaryToolStripMenuItem.Image")));
            this.viewSummaryToolStripMenuItem.Name = "viewSummaryToolStripMenuItem";
            this.viewSummaryToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.viewSummaryToolStripMenuItem.Text = "View Summary";
            this.viewSummaryToolStripMenuItem.Click += new System.EventHandler(this.viewSummaryToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLiveData,
            this.miSDCard,
            this.miSetTime,
            this.miReflash,
            this.miS3Root});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // miLiveData
            // 
            this.miLiveData.Enabled = false;
            this.miLiveData.Image = ((System.Drawing.Image)(resources.GetObject("miLiveData.Image")));
            this.miLiveData.Name = "miLiveData";
            this.miLiveData.Size = new System.Drawing.Size(171, 22);
            this.miLiveData.Text = "Live";
            this.miLiveData.ToolTipText = "Show Live Data";
            this.miLiveData.Click += new System.EventHandler(this.btnLiveData_Click);
            // 
            // miSDCard
            // 
            this.miSDCard.Enabled = false;
            this.miSDCard.Image = global::EllaNor.Properties.Resources.sdcard;
            this.miSDCard.Name = "miSDCard";
            this.miSDCard.Size = new System.Drawing.Size(171, 22);
            this.miSDCard.Text = "Internal Storage";
            this.miSDCard.ToolTipText = "Show stored info in internal SD card";
            this.miSDCard.Click += new System.EventHandler(this.btnLoggerSD_Click);
            // 
            // miSetTime
            // 
            this.miSetTime.Enabled = false;
            this.miSetTime.Image = global::EllaNor.Properties.Resources.Set_datalogger_time_24;
            this.miSetTime.Name = "miSetTime";
            this.miSetTime.Size = new System.Drawing.Size(171, 22);
            this.miSetTime.Text = "Set Device Time";
            this.miSetTime.ToolTipText = "Set device time";
            this.miSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // miReflash
            // 
            this.miReflash.Enabled = false;
            this.miReflash.Image = global::EllaNor.Properties.Resources.Reflash_Logger_24;
            this.miReflash.Name = "miReflash";
            this.miReflash.Size = new System.Drawing.Size(171, 22);
            this.miReflash.Text = "Reflash";
            this.miReflash.ToolTipText = "Reflash the FW device";
            this.miReflash.Click += new System.EventHandler(this.btnReflash_Click);
            // 
            // miS3Root
            // 
            this.miS3Root.Enabled = false;
            this.miS3Root.Image = ((System.Drawing.Image)(resources.GetObject("miS3Root.Image")));
            this.miS3Root.Name = "miS3Root";
            this.miS3Root.Size = new System.Drawing.Size(171, 22);
            this.miS3Root.Text = "S3 Root Certificate";
            this.miS3Root.Visible = false;
            this.miS3Root.Click += new System.EventHandler(this.setS3RootCertificateToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDatalogsToolStripMenuItem,
            this.encryptionManagerToolStripMenuItem,
            this.fTPAndMobileSettingsToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // showDatalogsToolStripMenuItem
            // 
            this.showDatalogsToolStripMenuItem.Image = global::EllaNor.Properties.Resources.View_IVD_file_24;
            this.showDatalogsToolStripMenuItem.Name = "showDatalogsToolStripMenuItem";
            this.showDatalogsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.showDatalogsToolStripMenuItem.Text = "Show Datalogs";
            this.showDatalogsToolStripMenuItem.ToolTipText = "Show logged data";
            this.showDatalogsToolStripMenuItem.Visible = false;
            this.showDatalogsToolStripMenuItem.Click += new System.EventHandler(this.btnShowDatalog_Click);
            // 
            // encryptionManagerToolStripMenuItem
            // 
            this.encryptionManagerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("encryptionManagerToolStripMenuItem.Image")));
            this.encryptionManagerToolStripMenuItem.Name = "encryptionManagerToolStripMenuItem";
            this.encryptionManagerToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.encryptionManagerToolStripMenuItem.Text = "Encryption Manager";
            this.encryptionManagerToolStripMenuItem.Click += new System.EventHandler(this.encryptionManagerToolStripMenuItem_Click);
            // 
            // fTPAndMobileSettingsToolStripMenuItem
            // 
            this.fTPAndMobileSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fTPAndMobileSettingsToolStripMenuItem.Image")));
            this.fTPAndMobileSettingsToolStripMenuItem.Name = "fTPAndMobileSettingsToolStripMenuItem";
            this.fTPAndMobileSettingsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.fTPAndMobileSettingsToolStripMenuItem.Text = "Cloud Settings";
            this.fTPAndMobileSettingsToolStripMenuItem.Click += new System.EventHandler(this.fTPAndMobileSettingsToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveWindowsLayoutToolStripMenuItem,
            this.resetWindowsToolStripMenuItem,
            this.layoutToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // saveWindowsLayoutToolStripMenuItem
            // 
            this.saveWindowsLayoutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveWindowsLayoutToolStripMenuItem.Image")));
            this.saveWindowsLayoutToolStripMenuItem.Name = "saveWindowsLayoutToolStripMenuItem";
            this.saveWindowsLayoutToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveWindowsLayoutToolStripMenuItem.Text = "Save Windows Layout";
            this.saveWindowsLayoutToolStripMenuItem.ToolTipText = "Save Windows layout";
            this.saveWindowsLayoutToolStripMenuItem.Click += new System.EventHandler(this.saveWindowsLayoutToolStripMenuItem_Click);
            // 
            // resetWindowsToolStripMenuItem
            // 
            this.resetWindowsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resetWindowsToolStripMenuItem.Image")));
            this.resetWindowsToolStripMenuItem.Name = "resetWindowsToolStripMenuItem";
            this.resetWindowsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.resetWindowsToolStripMenuItem.Text = "Reset Windows";
            this.resetWindowsToolStripMenuItem.Click += new System.EventHandler(this.resetWindowsToolStripMenuItem_Click);
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("layoutToolStripMenuItem.Image")));
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.layoutToolStripMenuItem.Text = "Layout";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpFilesToolStripMenuItem,
            this.releaseNotesToolStripMenuItem,
            this.reXgenManualToolStripMenuItem,
            this.toolStripMenuItem1,
            this.licenseToolStripMenuItem,
            this.aboutReXdeskToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpFilesToolStripMenuItem
            // 
            this.helpFilesToolStripMenuItem.Image = global::EllaNor.Properties.Resources.help;
            this.helpFilesToolStripMenuItem.Name = "helpFilesToolStripMenuItem";
            this.helpFilesToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.helpFilesToolStripMenuItem.Text = "Help Files";
            this.helpFilesToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // releaseNotesToolStripMenuItem
            // 
            this.releaseNotesToolStripMenuItem.Image = global::EllaNor.Properties.Resources.help;
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            this.releaseNotesToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.releaseNotesToolStripMenuItem.Text = "Release Notes";
            this.releaseNotesToolStripMenuItem.Visible = false;
            this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem_Click);
            // 
            // reXgenManualToolStripMenuItem
            // 
            this.reXgenManualToolStripMenuItem.Image = global::EllaNor.Properties.Resources.help;
            this.reXgenManualToolStripMenuItem.Name = "reXgenManualToolStripMenuItem";
            this.reXgenManualToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.reXgenManualToolStripMenuItem.Text = "ReXgen Manual";
            this.reXgenManualToolStripMenuItem.Click += new System.EventHandler(this.reXgenManualToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::EllaNor.Properties.Resources.help;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem1.Text = "Online Manuals";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("licenseToolStripMenuItem.Image")));
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.licenseToolStripMenuItem.Text = "License";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // aboutReXdeskToolStripMenuItem
            // 
            this.aboutReXdeskToolStripMenuItem.Name = "aboutReXdeskToolStripMenuItem";
            this.aboutReXdeskToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.aboutReXdeskToolStripMenuItem.Text = "About ReXdesk";
            this.aboutReXdeskToolStripMenuItem.Click += new System.EventHandler(this.aboutReXdeskToolStripMenuItem_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.toolStripEx3);
            this.flowLayoutPanel1.Controls.Add(this.toolStripEx4);
            this.flowLayoutPanel1.Controls.Add(this.toolStripEx5);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 77);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1250, 80);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // toolStripEx3
            // 
            this.toolStripEx3.ClickThrough = true;
            this.toolStripEx3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx3.Image = null;
            this.toolStripEx3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewProject,
            this.btnOpenProject,
            this.btnSave,
            this.btnSaveProject});
            this.toolStripEx3.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.toolStripEx3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripEx3.Location = new System.Drawing.Point(1, 0);
            this.toolStripEx3.MinimumSize = new System.Drawing.Size(0, 40);
            this.toolStripEx3.Name = "toolStripEx3";
            this.toolStripEx3.Office12Mode = false;
            this.toolStripEx3.ShowCaption = false;
            this.toolStripEx3.ShowItemToolTips = true;
            this.toolStripEx3.ShowLauncher = false;
            this.toolStripEx3.Size = new System.Drawing.Size(349, 40);
            this.toolStripEx3.TabIndex = 2;
            this.toolStripEx3.Tag = "0";
            this.toolStripEx3.Text = "toolStrip1";
            this.toolStripEx3.ThemeName = "Office2016White";
            this.toolStripEx3.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Office2016White;
            // 
            // btnNewProject
            // 
            this.btnNewProject.Image = global::EllaNor.Properties.Resources.file_new;
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(99, 37);
            this.btnNewProject.Text = "New Project";
            this.btnNewProject.ToolTipText = "Create new project";
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.Image = global::EllaNor.Properties.Resources.Folder;
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Size = new System.Drawing.Size(104, 37);
            this.btnOpenProject.Text = "Open Project";
            this.btnOpenProject.ToolTipText = "Open existing project";
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::EllaNor.Properties.Resources.save_green;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(59, 37);
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Save current project";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.Image = global::EllaNor.Properties.Resources.save_green;
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Size = new System.Drawing.Size(75, 37);
            this.btnSaveProject.Text = "Save As";
            this.btnSaveProject.ToolTipText = "Save current project";
            this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // toolStripEx4
            // 
            this.toolStripEx4.ClickThrough = true;
            this.toolStripEx4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx4.Image = null;
            this.toolStripEx4.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSendCurrentConfig,
            this.btnLiveData,
            this.btnLoggerSD,
            this.btnSetTime});
            this.toolStripEx4.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.toolStripEx4.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripEx4.Location = new System.Drawing.Point(352, 0);
            this.toolStripEx4.MinimumSize = new System.Drawing.Size(0, 40);
            this.toolStripEx4.Name = "toolStripEx4";
            this.toolStripEx4.Office12Mode = false;
            this.toolStripEx4.ShowCaption = false;
            this.toolStripEx4.ShowItemToolTips = true;
            this.toolStripEx4.ShowLauncher = false;
            this.toolStripEx4.Size = new System.Drawing.Size(331, 40);
            this.toolStripEx4.TabIndex = 3;
            this.toolStripEx4.Tag = "0";
            this.toolStripEx4.Text = "toolStrip1";
            this.toolStripEx4.ThemeName = "Office2016White";
            this.toolStripEx4.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Office2016White;
            // 
            // btnSendCurrentConfig
            // 
            this.btnSendCurrentConfig.Enabled = false;
            this.btnSendCurrentConfig.Image = global::EllaNor.Properties.Resources.Run_dark3;
            this.btnSendCurrentConfig.ImageAlign = Drawing.ContentAlignment.MiddleLeft;
            this.btnSendCurrentConfig.Name = "btnSendCurrentConfig";
            this.btnSendCurrentConfig.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnSendCurrentConfig.Size = new System.Drawing.Size(60, 37);
            this.btnSendCurrentConfig.Text = "Run";
            this.btnSendCurrentConfig.ToolTipText = "Send current configuration to device";
            this.btnSendCurrentConfig.Click += new System.EventHandler(this.btnSendConfig_Click);
            // 
            // btnLiveData
            // 
            this.btnLiveData.Enabled = false;
            this.btnLiveData.Image = ((System.Drawing.Image)(resources.GetObject("btnLiveData.Image")));
            this.btnLiveData.ImageAlign = Drawing.ContentAlignment.MiddleLeft;
            this.btnLiveData.Name = "btnLiveData";
            this.btnLiveData.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnLiveData.Size = new System.Drawing.Size(60, 37);
            this.btnLiveData.Text = "Live";
            this.btnLiveData.ToolTipText = "Show Live Data";
            this.btnLiveData.Click += new System.EventHandler(this.btnLiveData_Click);
            // 
            // btnLoggerSD
            // 
            this.btnLoggerSD.Enabled = false;
            this.btnLoggerSD.Image = global::EllaNor.Properties.Resources.sdcard;            
            this.btnLoggerSD.Name = "btnLoggerSD";
            this.btnLoggerSD.Size = new System.Drawing.Size(118, 37);
            this.btnLoggerSD.Text = "Internal Storage";
            this.btnLoggerSD.ToolTipText = "Browse Internal Storage";
            this.btnLoggerSD.Click += new System.EventHandler(this.btnLoggerSD_Click);
            // 
            // btnSetTime
            // 
            this.btnSetTime.Enabled = false;
            this.btnSetTime.Image = global::EllaNor.Properties.Resources.Set_datalogger_time_24;
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(81, 37);
            this.btnSetTime.Text = "Set Time";
            this.btnSetTime.ToolTipText = "Set device time";
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // toolStripEx5
            // 
            this.toolStripEx5.ClickThrough = true;
            this.toolStripEx5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx5.Image = null;
            this.toolStripEx5.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.btnShowConfiguration,
            this.btnLibrary,
            this.btnTriggers,
            this.btnWakeUp,
            this.btnExportOptions,
            this.btnFilesUpload,
            this.toolStripLabel1,
            this.cbView,
            this.toolStripButton2,
            this.toolStripTextBox1,
            this.toolStripButton4,
            this.toolStripButton8});
            this.toolStripEx5.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.toolStripEx5.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripEx5.Location = new System.Drawing.Point(1, 40);
            this.toolStripEx5.MinimumSize = new System.Drawing.Size(0, 40);
            this.toolStripEx5.Name = "toolStripEx5";
            this.toolStripEx5.Office12Mode = false;
            this.toolStripEx5.ShowCaption = false;
            this.toolStripEx5.ShowItemToolTips = true;
            this.toolStripEx5.ShowLauncher = false;
            this.toolStripEx5.Size = new System.Drawing.Size(1131, 40);
            this.toolStripEx5.Stretch = true;
            this.toolStripEx5.TabIndex = 4;
            this.toolStripEx5.Tag = "0";
            this.toolStripEx5.Text = "toolStrip1";
            this.toolStripEx5.ThemeName = "Office2016White";
            this.toolStripEx5.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Office2016White;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(77, 37);
            this.toolStripButton1.Text = "Projects";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // btnShowConfiguration
            // 
            this.btnShowConfiguration.Image = global::EllaNor.Properties.Resources.Project_Icon_24;
            this.btnShowConfiguration.Name = "btnShowConfiguration";
            this.btnShowConfiguration.Size = new System.Drawing.Size(109, 37);
            this.btnShowConfiguration.Text = "Configuration";
            this.btnShowConfiguration.ToolTipText = "Show configuration tools panel";
            this.btnShowConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // btnLibrary
            // 
            this.btnLibrary.Image = global::EllaNor.Properties.Resources.Edit_DAQ_list_24;
            this.btnLibrary.Name = "btnLibrary";
            this.btnLibrary.Size = new System.Drawing.Size(71, 37);
            this.btnLibrary.Text = "Library";
            this.btnLibrary.ToolTipText = "Show library panel";
            this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // btnTriggers
            // 
            this.btnTriggers.Image = ((System.Drawing.Image)(resources.GetObject("btnTriggers.Image")));
            this.btnTriggers.Name = "btnTriggers";
            this.btnTriggers.Size = new System.Drawing.Size(77, 37);
            this.btnTriggers.Text = "Triggers";
            this.btnTriggers.ToolTipText = "Open triggers wizard";
            this.btnTriggers.Click += new System.EventHandler(this.btnTriggers_Click);
            // 
            // btnWakeUp
            // 
            this.btnWakeUp.Image = ((System.Drawing.Image)(resources.GetObject("btnWakeUp.Image")));
            this.btnWakeUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWakeUp.Name = "btnWakeUp";
            this.btnWakeUp.Size = new System.Drawing.Size(127, 37);
            this.btnWakeUp.Text = "Wake Up Options";
            this.btnWakeUp.Visible = false;
            this.btnWakeUp.Click += new System.EventHandler(this.btnWakeUp_Click);
            // 
            // btnExportOptions
            // 
            this.btnExportOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportOptions.Image")));
            this.btnExportOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportOptions.Name = "btnExportOptions";
            this.btnExportOptions.Size = new System.Drawing.Size(113, 37);
            this.btnExportOptions.Text = "Export Settings";
            this.btnExportOptions.Click += new System.EventHandler(this.btnDbcConfiguration_Click);
            // 
            // btnFilesUpload
            // 
            this.btnFilesUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilesUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnFilesUpload.Image")));
            this.btnFilesUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilesUpload.Name = "btnFilesUpload";
            this.btnFilesUpload.Size = new System.Drawing.Size(28, 37);
            this.btnFilesUpload.Text = "toolStripButton1";
            this.btnFilesUpload.Visible = false;
            this.btnFilesUpload.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(32, 37);
            this.toolStripLabel1.Text = "View";
            this.toolStripLabel1.Visible = false;
            // 
            // cbView
            // 
            this.cbView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cbView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbView.Items.AddRange(new object[] {
            "Basic",
            "Advanced",
            "Expert"});
            this.cbView.Name = "cbView";
            this.cbView.Size = new System.Drawing.Size(121, 40);
            this.cbView.Visible = false;
            this.cbView.SelectedIndexChanged += new System.EventHandler(this.cbView_SelectedIndexChanged);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(101, 37);
            this.toolStripButton2.Text = "Send Stream";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 40);
            this.toolStripTextBox1.Visible = false;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(57, 37);
            this.toolStripButton4.Text = "UDS";
            this.toolStripButton4.Visible = false;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(71, 37);
            this.toolStripButton8.Text = "TCP/IP";
            this.toolStripButton8.ToolTipText = "Connect Wi-Fi";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // timerTutorial
            // 
            this.timerTutorial.Interval = 1000;
            this.timerTutorial.Tick += new System.EventHandler(this.timerTutorial_Tick);
            // 
            // dlgSaveRxc
            // 
            this.dlgSaveRxc.DefaultExt = "rxc";
            this.dlgSaveRxc.Filter = "ReXdesk Configuration(*.rxc)|*.rxc";
            // 
            // dlgOpenRxc
            // 
            this.dlgOpenRxc.DefaultExt = "bin";
            this.dlgOpenRxc.Filter = "ReXdesk Configuration(*.rxc)|*.rxc";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Drawing.Color.White;
            this.BorderThickness = 0;
            this.CaptionBarColor = System.Drawing.Color.LightSeaGreen;
            this.CaptionBarHeight = 30;
            this.CaptionButtonColor = System.Drawing.Color.White;
            this.CaptionForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1250, 498);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.toolConfig);
            this.Controls.Add(this.PageMenu);
            this.Controls.Add(this.TabsMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.Name = "FormMain";
            this.Text = "ReXdesk           New Project";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.TabsMain.ResumeLayout(false);
            this.toolConfig.ResumeLayout(false);
            this.toolConfig.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolAnalysis.ResumeLayout(false);
            this.toolAnalysis.PerformLayout();
            this.toolStripEx1.ResumeLayout(false);
            this.toolStripEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockingManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageMenu)).EndInit();
            this.PageMenu.ResumeLayout(false);
            this.tabMenuAnalysis.ResumeLayout(false);
            this.tabMenuAnalysis.PerformLayout();
            this.tabMenuLogger.ResumeLayout(false);
            this.tabMenuLogger.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.toolStripEx3.ResumeLayout(false);
            this.toolStripEx3.PerformLayout();
            this.toolStripEx4.ResumeLayout(false);
            this.toolStripEx4.PerformLayout();
            this.toolStripEx5.ResumeLayout(false);
            this.toolStripEx5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
