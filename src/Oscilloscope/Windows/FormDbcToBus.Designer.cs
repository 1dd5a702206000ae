namespace Oscilloscope.Windows
{
	partial class FormDbcToBus
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

	    #region Windows Form Designer generated code

	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo treeColumnAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv2 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv3 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv5 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv6 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv7 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv8 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv9 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv10 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDbcToBus));
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.busTree = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView();
			this.contextTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.popupDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.busTree)).BeginInit();
			this.contextTarget.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.White;
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.Controls.Add(this.busTree);
			this.splitContainerMain.Size = new System.Drawing.Size(800, 450);
			this.splitContainerMain.SplitterDistance = 393;
			this.splitContainerMain.TabIndex = 0;
			// 
			// busTree
			// 
			this.busTree.AllowDrop = true;
			this.busTree.AutoAdjustMultiLineHeight = true;
			this.busTree.AutoGenerateColumns = false;
			this.busTree.BackColor = System.Drawing.Color.White;
			treeNodeAdvStyleInfo1.CheckBoxTickThickness = 1;
			treeNodeAdvStyleInfo1.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			treeNodeAdvStyleInfo1.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
			treeNodeAdvStyleInfo1.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
			treeNodeAdvStyleInfo1.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			treeNodeAdvStyleInfo1.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
			treeNodeAdvStyleInfo1.InteractiveCheckBox = true;
			treeNodeAdvStyleInfo1.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			treeNodeAdvStyleInfo1.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
			treeNodeAdvStyleInfo1.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			treeNodeAdvStyleInfo1.NoChildrenImgIndex = -1;
			treeNodeAdvStyleInfo1.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			treeNodeAdvStyleInfo1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			treeNodeAdvStyleInfo1.ShowPlusMinus = true;
			treeColumnAdvStyleInfo1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdvStyleInfo1.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdvStyleInfo1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdvStyleInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdvStyleInfo1.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdvStyleInfo1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.busTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
						new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo1),
						new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo1),
						new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo1)});
			this.busTree.BeforeTouchSize = new System.Drawing.Size(403, 450);
			this.busTree.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.busTree.BorderSides = System.Windows.Forms.Border3DSide.Middle;
			this.busTree.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
			this.busTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv1.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv1.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv1.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv1.Highlighted = false;
			treeColumnAdv1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv1.Text = "Message/Signal";
			treeColumnAdv1.Width = 320;
			treeColumnAdv2.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv2.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv2.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv2.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv2.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv2.Highlighted = false;
			treeColumnAdv2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv2.Text = "Size";
			treeColumnAdv2.Width = 33;
			treeColumnAdv3.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv3.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv3.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv3.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv3.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv3.Highlighted = false;
			treeColumnAdv3.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv3.Text = "Type";
			treeColumnAdv3.Width = 108;
			treeColumnAdv4.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv4.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv4.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv4.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv4.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv4.Highlighted = false;
			treeColumnAdv4.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv4.Text = "Units/Transmitter";
			treeColumnAdv4.Width = 108;
			treeColumnAdv5.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv5.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv5.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv5.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv5.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv5.Highlighted = false;
			treeColumnAdv5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv5.Text = "Pos";
			treeColumnAdv5.Width = 30;
			treeColumnAdv6.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv6.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv6.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv6.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv6.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv6.Highlighted = false;
			treeColumnAdv6.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv6.Text = "Length";
			treeColumnAdv6.Width = 48;
			treeColumnAdv7.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv7.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv7.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv7.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv7.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv7.Highlighted = false;
			treeColumnAdv7.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv7.Text = "Order";
			treeColumnAdv7.Width = 58;
			treeColumnAdv8.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv8.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv8.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv8.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv8.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv8.Highlighted = false;
			treeColumnAdv8.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv8.Text = "Value type";
			treeColumnAdv8.Width = 80;
			treeColumnAdv9.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv9.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv9.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv9.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv9.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv9.Highlighted = false;
			treeColumnAdv9.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv9.Text = "Formula";
			treeColumnAdv10.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv10.BorderSides = System.Windows.Forms.Border3DSide.Right;
			treeColumnAdv10.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			treeColumnAdv10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			treeColumnAdv10.Font = new System.Drawing.Font("Verdana", 8F);
			treeColumnAdv10.HighlightBorderColor = System.Drawing.Color.Transparent;
			treeColumnAdv10.Highlighted = false;
			treeColumnAdv10.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv10.Text = "Comment";
			treeColumnAdv10.Width = 200;
			this.busTree.Columns.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv[] {
						treeColumnAdv1,
						treeColumnAdv2,
						treeColumnAdv3,
						treeColumnAdv4,
						treeColumnAdv5,
						treeColumnAdv6,
						treeColumnAdv7,
						treeColumnAdv8,
						treeColumnAdv9,
						treeColumnAdv10});
			this.busTree.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			this.busTree.ContextMenuStrip = this.contextTarget;
			this.busTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.busTree.ForeColor = System.Drawing.SystemColors.ControlText;
			this.busTree.FullRowSelect = true;
			this.busTree.HeaderHeight = 20;
			this.busTree.HelpTextControl.BaseThemeName = null;
			this.busTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.busTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
			this.busTree.HelpTextControl.Name = "m_helpText";
			this.busTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
			this.busTree.HelpTextControl.TabIndex = 0;
			this.busTree.HelpTextControl.Text = "help text";
			this.busTree.HideSelection = false;
			this.busTree.InactiveSelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.PaleTurquoise);
			this.busTree.InactiveSelectedNodeForeColor = System.Drawing.Color.Black;
			this.busTree.InteractiveCheckBoxes = true;
			this.busTree.ItemHeight = 20;
			this.busTree.KeepDottedSelection = false;
			this.busTree.LeftImageList = this.imageList1;
			this.busTree.Location = new System.Drawing.Point(0, 0);
			this.busTree.MetroColor = System.Drawing.Color.LightSeaGreen;
			this.busTree.MetroScrollBars = true;
			this.busTree.Name = "busTree";
			this.busTree.NoChildrenImgIndex = -1;
			this.busTree.NodeHoverColor = System.Drawing.Color.Empty;
			this.busTree.SelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.PaleTurquoise);
			this.busTree.SelectedNodeForeColor = System.Drawing.Color.Black;
			this.busTree.Size = new System.Drawing.Size(403, 450);
			this.busTree.Style = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnVisualStyle.VS2005;
			this.busTree.TabIndex = 4;
			this.busTree.Text = "multiColumnTreeView1";
			this.busTree.ThemeName = "Metro";
			// 
			// busTree.ThemeStyle
			// 
			this.busTree.ThemeStyle.TreeColumnAdvStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
			this.busTree.ThemeStyle.TreeColumnAdvStyle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.busTree.ThemeStyle.TreeNodeAdvStyle.CheckBoxBorderColor = System.Drawing.Color.LightSeaGreen;
			this.busTree.ThemeStyle.TreeNodeAdvStyle.CheckBoxTickThickness = 0;
			this.busTree.ThemeStyle.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.EnabledButtons = true;
			this.busTree.ThemeStyle.TreeNodeAdvStyle.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.busTree.ThemeStyle.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.busTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
			this.busTree.ToolTipControl.BaseThemeName = null;
			this.busTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.busTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
			this.busTree.ToolTipControl.Name = "m_toolTip";
			this.busTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
			this.busTree.ToolTipControl.TabIndex = 1;
			this.busTree.ToolTipControl.Text = "toolTip";
			this.busTree.AfterSelect += new System.EventHandler(this.busTree_AfterSelect);
			this.busTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.busTree_DragDrop);
			this.busTree.DragOver += new System.Windows.Forms.DragEventHandler(this.busTree_DragOver);
			this.busTree.Enter += new System.EventHandler(this.busTree_Enter);
			// 
			// contextTarget
			// 
			this.contextTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popupDelete});
			this.contextTarget.Name = "contextTarget";
			this.contextTarget.Size = new System.Drawing.Size(132, 26);
			// 
			// popupDelete
			// 
			this.popupDelete.Enabled = false;
			this.popupDelete.Name = "popupDelete";
			this.popupDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.popupDelete.Size = new System.Drawing.Size(131, 22);
			this.popupDelete.Text = "Delete";
			this.popupDelete.Click += new System.EventHandler(this.popupDelete_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "dbc file 16.png");
			this.imageList1.Images.SetKeyName(1, "Message_16.png");
			this.imageList1.Images.SetKeyName(2, "DBC Signal Item 16.png");
			this.imageList1.Images.SetKeyName(3, "checked.png");
			this.imageList1.Images.SetKeyName(4, "can bus_16.png");
			this.imageList1.Images.SetKeyName(5, "lin bus 16.png");
			// 
			// FormDbcToBus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.CaptionBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.CaptionButtonColor = System.Drawing.Color.WhiteSmoke;
			this.CaptionButtonHoverColor = System.Drawing.Color.White;
			this.CaptionForeColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.splitContainerMain);
			this.MetroColor = System.Drawing.Color.LightSeaGreen;
			this.Name = "FormDbcToBus";
			this.ShowIcon = false;
			this.Text = "Export settings";
			this.splitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.busTree)).EndInit();
			this.contextTarget.ResumeLayout(false);
			this.ResumeLayout(false);

	    }

	    #endregion

		private Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView busTree;
		public System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip contextTarget;
		private System.Windows.Forms.ToolStripMenuItem popupDelete;
	}
}
