namespace EllaNor.TutorialForms
{
    partial class FormDrag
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHighlight = new System.Windows.Forms.Panel();
            this.lblDrag = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlHighlight2 = new System.Windows.Forms.Panel();
            this.btnDrag = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlHighlight
            // 
            this.pnlHighlight.BackColor = System.Drawing.Color.LightGray;
            this.pnlHighlight.Location = new System.Drawing.Point(2, 51);
            this.pnlHighlight.Name = "pnlHighlight";
            this.pnlHighlight.Size = new System.Drawing.Size(64, 290);
            this.pnlHighlight.TabIndex = 0;
            // 
            // lblDrag
            // 
            this.lblDrag.BackColor = System.Drawing.Color.Transparent;
            this.lblDrag.Font = new System.Drawing.Font("Lucida Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDrag.ForeColor = System.Drawing.Color.White;
            this.lblDrag.Location = new System.Drawing.Point(86, 75);
            this.lblDrag.Name = "lblDrag";
            this.lblDrag.Size = new System.Drawing.Size(182, 67);
            this.lblDrag.TabIndex = 1;
            this.lblDrag.Text = "Drag and drop tools to the Configuration ";
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlHighlight2
            // 
            this.pnlHighlight2.BackColor = System.Drawing.Color.LightGray;
            this.pnlHighlight2.Location = new System.Drawing.Point(368, 80);
            this.pnlHighlight2.Name = "pnlHighlight2";
            this.pnlHighlight2.Size = new System.Drawing.Size(286, 62);
            this.pnlHighlight2.TabIndex = 2;
            this.pnlHighlight2.Visible = false;
            // 
            // btnDrag
            // 
            this.btnDrag.BackColor = System.Drawing.Color.White;
            this.btnDrag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrag.Location = new System.Drawing.Point(138, 156);
            this.btnDrag.Name = "btnDrag";
            this.btnDrag.Size = new System.Drawing.Size(75, 23);
            this.btnDrag.TabIndex = 3;
            this.btnDrag.Text = "OK";
            this.btnDrag.UseVisualStyleBackColor = false;
            this.btnDrag.Visible = false;
            this.btnDrag.Click += new System.EventHandler(this.btnDrag_Click);
            // 
            // FormDrag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnDrag);
            this.Controls.Add(this.pnlHighlight2);
            this.Controls.Add(this.lblDrag);
            this.Controls.Add(this.pnlHighlight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDrag";
            this.Opacity = 0.5D;
            this.Text = "FormDrag";
            this.TransparencyKey = System.Drawing.Color.LightGray;
            this.Load += new System.EventHandler(this.FormDrag_Load);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel pnlHighlight;
        private System.Windows.Forms.Label lblDrag;
        private System.Windows.Forms.Timer timer1;
        protected System.Windows.Forms.Panel pnlHighlight2;
        private System.Windows.Forms.Button btnDrag;
    }
}
