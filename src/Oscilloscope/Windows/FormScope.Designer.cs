namespace Oscilloscope.Windows
{
    partial class FormScope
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
            this.view = new OxyPlot.WindowsForms.PlotView();
            this.channelList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // view
            // 
            this.view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view.Location = new System.Drawing.Point(220, 0);
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(64, 261);
            this.view.TabIndex = 0;
            this.view.SizeChanged += new System.EventHandler(this.view_SizeChanged);
            // 
            // channelList
            // 
            this.channelList.CheckOnClick = true;
            this.channelList.Dock = System.Windows.Forms.DockStyle.Left;
            this.channelList.IntegralHeight = false;
            this.channelList.Location = new System.Drawing.Point(0, 0);
            this.channelList.Name = "channelList";
            this.channelList.Size = new System.Drawing.Size(220, 261);
            this.channelList.TabIndex = 1;
            this.channelList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.channelList_ItemCheck);
            // 
            // FormScope
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.view);
            this.Controls.Add(this.channelList);
            this.Name = "FormScope";
            this.Text = "Chart";
            this.ResumeLayout(false);
        }

        #endregion

        private OxyPlot.WindowsForms.PlotView view;
        private System.Windows.Forms.CheckedListBox channelList;
    }
}
