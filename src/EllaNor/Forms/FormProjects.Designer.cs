namespace EllaNor.Forms
{
    partial class FormProjects
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjects));
            this.tvProjects = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupRun = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupOpenInExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnOpenProject = new System.Windows.Forms.ToolStripButton();
            this.btnOpenInExternal = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnRunConfig = new System.Windows.Forms.ToolStripButton();
            this.tbFindText = new System.Windows.Forms.ToolStripTextBox();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvProjects
            // 
            this.tvProjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvProjects.ContextMenuStrip = this.contextMenuStrip1;
            this.tvProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvProjects.ImageIndex = 0;
            this.tvProjects.ImageList = this.imageList1;
            this.tvProjects.Location = new System.Drawing.Point(0, 31);
            this.tvProjects.Name = "tvProjects";
            this.tvProjects.SelectedImageIndex = 0;
            this.tvProjects.ShowNodeToolTips = true;
            this.tvProjects.Size = new System.Drawing.Size(238, 344);
            this.tvProjects.TabIndex = 0;
            this.tvProjects.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvProjects_AfterCollapse);
            this.tvProjects.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvProjects_AfterExpand);
            this.tvProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProjects_AfterSelect);
            this.tvProjects.DoubleClick += new System.EventHandler(this.tvProjects_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupDelete,
            this.PopupRun,
            this.PopupOpenInExternal});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(195, 94);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // PopupDelete
            // 
            this.PopupDelete.Enabled = false;
            this.PopupDelete.Image = ((System.Drawing.Image)(resources.GetObject("PopupDelete.Image")));
            this.PopupDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PopupDelete.Name = "PopupDelete";
            this.PopupDelete.Size = new System.Drawing.Size(194, 30);
            this.PopupDelete.Text = "Delete";
            this.PopupDelete.Click += new System.EventHandler(this.PopupDelete_Click);
            // 
            // PopupRun
            // 
            this.PopupRun.Enabled = false;
            this.PopupRun.Image = global::EllaNor.Properties.Resources.Run_dark3;
            this.PopupRun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PopupRun.Name = "PopupRun";
            this.PopupRun.Size = new System.Drawing.Size(194, 30);
            this.PopupRun.Text = "Run Configuration";
            this.PopupRun.Click += new System.EventHandler(this.PopupRun_Click);
            // 
            // PopupOpenInExternal
            // 
            this.PopupOpenInExternal.Enabled = false;
            this.PopupOpenInExternal.Image = ((System.Drawing.Image)(resources.GetObject("PopupOpenInExternal.Image")));
            this.PopupOpenInExternal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PopupOpenInExternal.Name = "PopupOpenInExternal";
            this.PopupOpenInExternal.Size = new System.Drawing.Size(194, 30);
            this.PopupOpenInExternal.Text = "Open In External App";
            this.PopupOpenInExternal.Click += new System.EventHandler(this.PopupOpenInExternal_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder closed dark.png");
            this.imageList1.Images.SetKeyName(1, "folder opened dark.png");
            this.imageList1.Images.SetKeyName(2, "data list 16.png");
            this.imageList1.Images.SetKeyName(3, "Logger 16 dark.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Image = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenProject,
            this.btnOpenInExternal,
            this.btnDelete,
            this.btnRunConfig,
            this.tbFindText});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Office12Mode = false;
            this.toolStrip1.ShowCaption = false;
            this.toolStrip1.ShowItemToolTips = true;
            this.toolStrip1.Size = new System.Drawing.Size(238, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.ThemeName = "Office2016White";
            this.toolStrip1.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenProject.Image = global::EllaNor.Properties.Resources.Folder;
            this.btnOpenProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Size = new System.Drawing.Size(28, 28);
            this.btnOpenProject.Text = "Import DBC";
            this.btnOpenProject.ToolTipText = "Import Project";
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnOpenInExternal
            // 
            this.btnOpenInExternal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenInExternal.Enabled = false;
            this.btnOpenInExternal.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenInExternal.Image")));
            this.btnOpenInExternal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenInExternal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenInExternal.Name = "btnOpenInExternal";
            this.btnOpenInExternal.Size = new System.Drawing.Size(28, 28);
            this.btnOpenInExternal.Text = "toolStripButton1";
            this.btnOpenInExternal.ToolTipText = "Edit in external application";
            this.btnOpenInExternal.Click += new System.EventHandler(this.btnOpenInExternal_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.Text = "Delete Project";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRunConfig
            // 
            this.btnRunConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRunConfig.Enabled = false;
            this.btnRunConfig.Image = global::EllaNor.Properties.Resources.Run_dark3;
            this.btnRunConfig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRunConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRunConfig.Name = "btnRunConfig";
            this.btnRunConfig.Size = new System.Drawing.Size(28, 28);
            this.btnRunConfig.ToolTipText = "Run Configuration";
            this.btnRunConfig.Visible = false;
            this.btnRunConfig.Click += new System.EventHandler(this.btnRunConfig_Click);
            // 
            // tbFindText
            // 
            this.tbFindText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbFindText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbFindText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFindText.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tbFindText.Name = "tbFindText";
            this.tbFindText.Size = new System.Drawing.Size(120, 31);
            this.tbFindText.Visible = false;
            // 
            // FormProjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 375);
            this.Controls.Add(this.tvProjects);
            this.Controls.Add(this.toolStrip1);
            this.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.Name = "FormProjects";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Projects";
            this.Load += new System.EventHandler(this.FormProjects_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView tvProjects;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip1;
        public System.Windows.Forms.ToolStripButton btnOpenProject;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripTextBox tbFindText;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton btnRunConfig;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PopupDelete;
        private System.Windows.Forms.ToolStripMenuItem PopupRun;
        private System.Windows.Forms.ToolStripButton btnOpenInExternal;
        private System.Windows.Forms.ToolStripMenuItem PopupOpenInExternal;
    }
}
