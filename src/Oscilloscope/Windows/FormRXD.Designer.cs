namespace Oscilloscope.Windows
{
    partial class FormRXD
    {
        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip1;
        private System.Windows.Forms.ToolStripButton btnTrace;
        private System.Windows.Forms.ToolStripButton btnChart;
        private System.Windows.Forms.ToolStripButton btnMap;
        private System.Windows.Forms.ToolStripButton btnStatistic;
        private System.Windows.Forms.ToolStripButton btnHistogram;
        private System.Windows.Forms.ToolStripButton btnTrackOverlay;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnBusConfig;
        private Syncfusion.Windows.Forms.Tools.DockingManager dockManager;
        private Syncfusion.Windows.Forms.Tools.DockingClientPanel dockClientPnl;
        private System.Windows.Forms.ImageList dockImages;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnAdvancedExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRXD));
            this.toolStrip1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnAdvancedExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBusConfig = new System.Windows.Forms.ToolStripButton();
            this.btnTrace = new System.Windows.Forms.ToolStripButton();
            this.btnChart = new System.Windows.Forms.ToolStripButton();
            this.btnStatistic = new System.Windows.Forms.ToolStripButton();
            this.btnHistogram = new System.Windows.Forms.ToolStripButton();
            this.btnMap = new System.Windows.Forms.ToolStripButton();
            this.btnTrackOverlay = new System.Windows.Forms.ToolStripButton();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.dockManager = new Syncfusion.Windows.Forms.Tools.DockingManager(this.components);
            this.dockImages = new System.Windows.Forms.ImageList(this.components);
            this.dockClientPnl = new Syncfusion.Windows.Forms.Tools.DockingClientPanel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Image = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport,
            this.btnAdvancedExport,
            this.toolStripSeparator1,
            this.btnBusConfig,
            this.btnTrace,
            this.btnChart,
            this.btnStatistic,
            this.btnHistogram,
            this.btnMap,
            this.btnTrackOverlay});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Office12Mode = false;
            this.toolStrip1.ShowCaption = false;
            this.toolStrip1.ShowItemToolTips = true;
            this.toolStrip1.Size = new System.Drawing.Size(1495, 40);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Margin = new System.Windows.Forms.Padding(2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(69, 36);
            this.btnExport.Text = "Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnAdvancedExport
            // 
            this.btnAdvancedExport.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvancedExport.Image")));
            this.btnAdvancedExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdvancedExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdvancedExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdvancedExport.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdvancedExport.Name = "btnAdvancedExport";
            this.btnAdvancedExport.Size = new System.Drawing.Size(69, 36);
            this.btnAdvancedExport.Text = "Export";
            this.btnAdvancedExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdvancedExport.Click += new System.EventHandler(this.btnAdvancedExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // btnBusConfig
            // 
            this.btnBusConfig.CheckOnClick = true;
            this.btnBusConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnBusConfig.Image")));
            this.btnBusConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBusConfig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBusConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBusConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnBusConfig.Name = "btnBusConfig";
            this.btnBusConfig.Size = new System.Drawing.Size(71, 36);
            this.btnBusConfig.Text = "Config";
            this.btnBusConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTrace
            // 
            this.btnTrace.Image = ((System.Drawing.Image)(resources.GetObject("btnTrace.Image")));
            this.btnTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrace.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTrace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTrace.Margin = new System.Windows.Forms.Padding(2);
            this.btnTrace.Name = "btnTrace";
            this.btnTrace.Size = new System.Drawing.Size(62, 36);
            this.btnTrace.Text = "Trace";
            this.btnTrace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChart
            // 
            this.btnChart.Image = ((System.Drawing.Image)(resources.GetObject("btnChart.Image")));
            this.btnChart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChart.Margin = new System.Windows.Forms.Padding(2);
            this.btnChart.Name = "btnChart";
            this.btnChart.Size = new System.Drawing.Size(64, 36);
            this.btnChart.Text = "Chart";
            this.btnChart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStatistic
            // 
            this.btnStatistic.Image = ((System.Drawing.Image)(resources.GetObject("btnStatistic.Image")));
            this.btnStatistic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStatistic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStatistic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStatistic.Margin = new System.Windows.Forms.Padding(2);
            this.btnStatistic.Name = "btnStatistic";
            this.btnStatistic.Size = new System.Drawing.Size(81, 36);
            this.btnStatistic.Text = "Statistics";
            this.btnStatistic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnHistogram
            // 
            this.btnHistogram.Image = ((System.Drawing.Image)(resources.GetObject("btnHistogram.Image")));
            this.btnHistogram.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHistogram.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHistogram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHistogram.Margin = new System.Windows.Forms.Padding(2);
            this.btnHistogram.Name = "btnHistogram";
            this.btnHistogram.Size = new System.Drawing.Size(91, 36);
            this.btnHistogram.Text = "Histogram";
            this.btnHistogram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMap
            // 
            this.btnMap.Image = ((System.Drawing.Image)(resources.GetObject("btnMap.Image")));
            this.btnMap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMap.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMap.Margin = new System.Windows.Forms.Padding(2);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(104, 36);
            this.btnMap.Text = "Routing map";
            this.btnMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTrackOverlay
            // 
            this.btnTrackOverlay.Image = ((System.Drawing.Image)(resources.GetObject("btnTrackOverlay.Image")));
            this.btnTrackOverlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackOverlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTrackOverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTrackOverlay.Margin = new System.Windows.Forms.Padding(2);
            this.btnTrackOverlay.Name = "btnTrackOverlay";
            this.btnTrackOverlay.Size = new System.Drawing.Size(103, 36);
            this.btnTrackOverlay.Text = "Track overlay";
            this.btnTrackOverlay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "mf4";
            this.dlgSave.Filter = "MDF4 Files (*.mf4)|*.mf4";
            // 
            // dockManager
            // 
            this.dockManager.ActiveCaptionBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.LightSeaGreen);
            this.dockManager.ActiveCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dockManager.ActiveDockTabBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockManager.ActiveDockTabForeColor = System.Drawing.Color.White;
            this.dockManager.AnimateAutoHiddenWindow = true;
            this.dockManager.AutoHideTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockManager.AutoHideTabForeColor = System.Drawing.Color.Empty;
            this.dockManager.AutoHideTabHeight = 22;
            this.dockManager.BorderColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.dockManager.CloseEnabled = false;
            this.dockManager.CloseTabOnMiddleClick = false;
            this.dockManager.DockBehavior = Syncfusion.Windows.Forms.Tools.DockBehavior.VS2005;
            this.dockManager.DockLabelAlignment = Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Center;
            this.dockManager.DockLayoutStream = ((System.IO.MemoryStream)(resources.GetObject("dockManager.DockLayoutStream")));
            this.dockManager.DockTabAlignment = Syncfusion.Windows.Forms.Tools.DockTabAlignmentStyle.Left;
            this.dockManager.DockTabBackColor = System.Drawing.Color.White;
            this.dockManager.DockTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockManager.DockTabHeight = 22;
            this.dockManager.DockTabPanelBackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.dockManager.DockTabSeparatorColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.dockManager.DragProviderStyle = Syncfusion.Windows.Forms.Tools.DragProviderStyle.VS2012;
            this.dockManager.EnableContextMenu = false;
            this.dockManager.HostControl = this;
            this.dockManager.HostFormClientBorder = false;
            this.dockManager.ImageList = this.dockImages;
            this.dockManager.InActiveCaptionBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(209, 211, 212));
            this.dockManager.InActiveCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dockManager.InActiveCaptionForeGround = System.Drawing.Color.Black;
            this.dockManager.MenuButtonEnabled = false;
            this.dockManager.MetroButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockManager.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.dockManager.MetroSplitterBackColor = System.Drawing.Color.White;
            this.dockManager.Office2007Theme = Syncfusion.Windows.Forms.Office2007Theme.Managed;
            this.dockManager.Office2010Theme = Syncfusion.Windows.Forms.Office2010Theme.Managed;
            this.dockManager.ReduceFlickeringInRtl = false;
            this.dockManager.ShowDockTabScrollButton = true;
            this.dockManager.ShowMetroCaptionDottedLines = false;
            this.dockManager.ThemeName = "Metro";
            this.dockManager.ThemeStyle.DockPreviewBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockManager.ThemeStyle.DockWindowStyle.ActiveCaptionBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockManager.ThemeStyle.DockWindowStyle.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.dockManager.ThemeStyle.DockWindowStyle.FocusedBorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.dockManager.ThemeStyle.FloatWindowStyle.ActiveCaptionBackColor = System.Drawing.Color.LightSeaGreen;
            this.dockManager.VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.dockManager.DockAllow += new Syncfusion.Windows.Forms.Tools.DockAllowEventHandler(this.dockManager_DockAllow);
            this.dockManager.DockControlActivating += new System.EventHandler<Syncfusion.Windows.Forms.Tools.DockControlActivatingEventArgs>(this.dockManager_DockControlActivating);
            this.dockManager.PreviewDockHints += new System.EventHandler<Syncfusion.Windows.Forms.Tools.PreviewDockHintsEventArgs>(this.dockManager_PreviewDockHints);
            this.dockManager.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Close, "CloseButton"));
            this.dockManager.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Pin, "PinButton"));
            this.dockManager.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Maximize, "MaximizeButton"));
            this.dockManager.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Restore, "RestoreButton"));
            this.dockManager.CaptionButtons.Add(new Syncfusion.Windows.Forms.Tools.CaptionButton(Syncfusion.Windows.Forms.Tools.CaptionButtonType.Menu, "MenuButton", -1, System.Drawing.Color.Transparent, "Menu"));
            // 
            // dockImages
            // 
            this.dockImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("dockImages.ImageStream")));
            this.dockImages.TransparentColor = System.Drawing.Color.Transparent;
            this.dockImages.Images.SetKeyName(0, "BusConfigDockTab16.png");
            this.dockImages.Images.SetKeyName(1, "trace16.ico");
            this.dockImages.Images.SetKeyName(2, "ChartDockTab16.png");
            // 
            // dockClientPnl
            // 
            this.dockClientPnl.AutoSize = true;
            this.dockClientPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dockClientPnl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dockClientPnl.Location = new System.Drawing.Point(0, 40);
            this.dockClientPnl.Name = "dockClientPnl";
            this.dockClientPnl.Size = new System.Drawing.Size(0, 0);
            this.dockClientPnl.SizeToFit = true;
            this.dockClientPnl.TabIndex = 1;
            // 
            // FormRXD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(41, 73, 95);
            this.BorderThickness = 0;
            this.CaptionBarColor = System.Drawing.Color.FromArgb(41, 73, 95);
            this.CaptionButtonColor = System.Drawing.Color.WhiteSmoke;
            this.CaptionButtonHoverColor = System.Drawing.Color.White;
            this.CaptionForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1495, 674);
            this.Controls.Add(this.dockClientPnl);
            this.Controls.Add(this.toolStrip1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.Name = "FormRXD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "<empty>";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRXD_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
