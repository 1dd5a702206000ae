namespace EllaNor.Forms
{
    partial class FormTools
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
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLogAll = new ToolButton();
            this.btnError = new ToolButton();
            this.btnFilter = new ToolButton();
            this.btnJ1939 = new ToolButton();
            this.btnDBC = new ToolButton();
            this.btnTrigger = new ToolButton();
            this.btnDigital = new ToolButton();
            this.btnAnalog = new ToolButton();
            this.btnAccelerometer = new ToolButton();
            this.btnGyro = new ToolButton();
            this.btnGNSS = new ToolButton();
            this.btnPeriodic = new ToolButton();
            this.btnParam = new ToolButton();
            this.btnFTP = new ToolButton();
            this.btnUds = new ToolButton();
            this.btnSnapshot = new ToolButton();
            this.btnLinLogAll = new ToolButton();
            this.btnLINMaster = new ToolButton();
            this.btnXCP = new ToolButton();
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.Controls.Add(this.btnLogAll);
            this.pnlButtons.Controls.Add(this.btnError);
            this.pnlButtons.Controls.Add(this.btnFilter);
            this.pnlButtons.Controls.Add(this.btnJ1939);
            this.pnlButtons.Controls.Add(this.btnDBC);
            this.pnlButtons.Controls.Add(this.btnTrigger);
            this.pnlButtons.Controls.Add(this.btnDigital);
            this.pnlButtons.Controls.Add(this.btnAnalog);
            this.pnlButtons.Controls.Add(this.btnAccelerometer);
            this.pnlButtons.Controls.Add(this.btnGyro);
            this.pnlButtons.Controls.Add(this.btnGNSS);
            this.pnlButtons.Controls.Add(this.btnPeriodic);
            this.pnlButtons.Controls.Add(this.btnParam);
            this.pnlButtons.Controls.Add(this.btnFTP);
            this.pnlButtons.Controls.Add(this.btnUds);
            this.pnlButtons.Controls.Add(this.btnSnapshot);
            this.pnlButtons.Controls.Add(this.btnLinLogAll);
            this.pnlButtons.Controls.Add(this.btnLINMaster);
            this.pnlButtons.Controls.Add(this.btnXCP);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(244, 261);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnLogAll
            // 
            this.btnLogAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogAll.ImageIndex = 1;
            this.btnLogAll.ImageList = this.imageList24;
            this.btnLogAll.Location = new System.Drawing.Point(3, 3);
            this.btnLogAll.Name = "btnLogAll";
            this.btnLogAll.Size = new System.Drawing.Size(110, 56);
            this.btnLogAll.TabIndex = 0;
            this.btnLogAll.Tag = EllaNor.Blocks.BlockType.LogAll;
            this.btnLogAll.Text = "Log All";
            this.btnLogAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLogAll.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnLogAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnLogAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnError
            // 
            this.btnError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnError.ImageIndex = 8;
            this.btnError.ImageList = this.imageList24;
            this.btnError.Location = new System.Drawing.Point(119, 3);
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(110, 56);
            this.btnError.TabIndex = 1;
            this.btnError.Tag = EllaNor.Blocks.BlockType.LogErrors;
            this.btnError.Text = "Log Errors";
            this.btnError.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnError.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnError.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnError.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnFilter
            // 
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ImageIndex = 9;
            this.btnFilter.ImageList = this.imageList24;
            this.btnFilter.Location = new System.Drawing.Point(3, 65);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(110, 56);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Tag = EllaNor.Blocks.BlockType.Filter;
            this.btnFilter.Text = "Filter";
            this.btnFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFilter.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnFilter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnJ1939
            // 
            this.btnJ1939.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJ1939.ImageIndex = 12;
            this.btnJ1939.ImageList = this.imageList24;
            this.btnJ1939.Location = new System.Drawing.Point(119, 65);
            this.btnJ1939.Name = "btnJ1939";
            this.btnJ1939.Size = new System.Drawing.Size(110, 56);
            this.btnJ1939.TabIndex = 3;
            this.btnJ1939.Tag = EllaNor.Blocks.BlockType.J1939;
            this.btnJ1939.Text = "J1939";
            this.btnJ1939.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnJ1939.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnJ1939.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnJ1939.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnDBC
            // 
            this.btnDBC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDBC.ImageIndex = 2;
            this.btnDBC.ImageList = this.imageList24;
            this.btnDBC.Location = new System.Drawing.Point(3, 127);
            this.btnDBC.Name = "btnDBC";
            this.btnDBC.Size = new System.Drawing.Size(110, 56);
            this.btnDBC.TabIndex = 4;
            this.btnDBC.Tag = EllaNor.Blocks.BlockType.Dbc;
            this.btnDBC.Text = "DBC";
            this.btnDBC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDBC.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnDBC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnDBC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnTrigger
            // 
            this.btnTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTrigger.ImageIndex = 11;
            this.btnTrigger.ImageList = this.imageList24;
            this.btnTrigger.Location = new System.Drawing.Point(119, 127);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(110, 56);
            this.btnTrigger.TabIndex = 5;
            this.btnTrigger.Tag = EllaNor.Blocks.BlockType.Trigger;
            this.btnTrigger.Text = "Trigger";
            this.btnTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTrigger.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnTrigger.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnTrigger.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnDigital
            // 
            this.btnDigital.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDigital.ImageIndex = 13;
            this.btnDigital.ImageList = this.imageList24;
            this.btnDigital.Location = new System.Drawing.Point(3, 189);
            this.btnDigital.Name = "btnDigital";
            this.btnDigital.Size = new System.Drawing.Size(110, 56);
            this.btnDigital.TabIndex = 6;
            this.btnDigital.Tag = EllaNor.Blocks.BlockType.DigitalInput;
            this.btnDigital.Text = "Digital";
            this.btnDigital.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDigital.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnDigital.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnDigital.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnAnalog
            // 
            this.btnAnalog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnalog.ImageIndex = 14;
            this.btnAnalog.ImageList = this.imageList24;
            this.btnAnalog.Location = new System.Drawing.Point(119, 189);
            this.btnAnalog.Name = "btnAnalog";
            this.btnAnalog.Size = new System.Drawing.Size(110, 56);
            this.btnAnalog.TabIndex = 7;
            this.btnAnalog.Tag = EllaNor.Blocks.BlockType.ADC;
            this.btnAnalog.Text = "Analogue";
            this.btnAnalog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAnalog.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnAnalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnAnalog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnAccelerometer
            // 
            this.btnAccelerometer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccelerometer.ImageIndex = 15;
            this.btnAccelerometer.ImageList = this.imageList24;
            this.btnAccelerometer.Location = new System.Drawing.Point(3, 251);
            this.btnAccelerometer.Name = "btnAccelerometer";
            this.btnAccelerometer.Size = new System.Drawing.Size(110, 56);
            this.btnAccelerometer.TabIndex = 8;
            this.btnAccelerometer.Tag = EllaNor.Blocks.BlockType.Accelerometer;
            this.btnAccelerometer.Text = "Accelerometer";
            this.btnAccelerometer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAccelerometer.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnAccelerometer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnAccelerometer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnGyro
            // 
            this.btnGyro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGyro.ImageIndex = 16;
            this.btnGyro.ImageList = this.imageList24;
            this.btnGyro.Location = new System.Drawing.Point(119, 251);
            this.btnGyro.Name = "btnGyro";
            this.btnGyro.Size = new System.Drawing.Size(110, 56);
            this.btnGyro.TabIndex = 9;
            this.btnGyro.Tag = EllaNor.Blocks.BlockType.Gyro;
            this.btnGyro.Text = "Gyro";
            this.btnGyro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGyro.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnGyro.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnGyro.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnGNSS
            // 
            this.btnGNSS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGNSS.ImageIndex = 17;
            this.btnGNSS.ImageList = this.imageList24;
            this.btnGNSS.Location = new System.Drawing.Point(3, 313);
            this.btnGNSS.Name = "btnGNSS";
            this.btnGNSS.Size = new System.Drawing.Size(110, 56);
            this.btnGNSS.TabIndex = 10;
            this.btnGNSS.Tag = EllaNor.Blocks.BlockType.GNSS;
            this.btnGNSS.Text = "GNSS";
            this.btnGNSS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGNSS.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnGNSS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnGNSS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnPeriodic
            // 
            this.btnPeriodic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPeriodic.ImageIndex = 18;
            this.btnPeriodic.ImageList = this.imageList24;
            this.btnPeriodic.Location = new System.Drawing.Point(119, 313);
            this.btnPeriodic.Name = "btnPeriodic";
            this.btnPeriodic.Size = new System.Drawing.Size(110, 56);
            this.btnPeriodic.TabIndex = 11;
            this.btnPeriodic.Tag = EllaNor.Blocks.BlockType.Periodic;
            this.btnPeriodic.Text = "Periodic";
            this.btnPeriodic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPeriodic.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnPeriodic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnPeriodic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnParam
            // 
            this.btnParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParam.ImageIndex = 19;
            this.btnParam.ImageList = this.imageList24;
            this.btnParam.Location = new System.Drawing.Point(3, 375);
            this.btnParam.Name = "btnParam";
            this.btnParam.Size = new System.Drawing.Size(110, 56);
            this.btnParam.TabIndex = 12;
            this.btnParam.Tag = EllaNor.Blocks.BlockType.InternalParam;
            this.btnParam.Text = "Logger Info";
            this.btnParam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnParam.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnParam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnParam.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnFTP
            // 
            this.btnFTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFTP.ImageIndex = 21;
            this.btnFTP.ImageList = this.imageList24;
            this.btnFTP.Location = new System.Drawing.Point(119, 375);
            this.btnFTP.Name = "btnFTP";
            this.btnFTP.Size = new System.Drawing.Size(110, 56);
            this.btnFTP.TabIndex = 13;
            this.btnFTP.Tag = EllaNor.Blocks.BlockType.FTP;
            this.btnFTP.Text = "Upload";
            this.btnFTP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFTP.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnFTP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnFTP.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnUds
            // 
            this.btnUds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUds.ImageIndex = 23;
            this.btnUds.ImageList = this.imageList24;
            this.btnUds.Location = new System.Drawing.Point(3, 437);
            this.btnUds.Name = "btnUds";
            this.btnUds.Size = new System.Drawing.Size(110, 56);
            this.btnUds.TabIndex = 14;
            this.btnUds.Tag = EllaNor.Blocks.BlockType.PID;
            this.btnUds.Text = "UDS";
            this.btnUds.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUds.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnUds.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnUds.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnSnapshot
            // 
            this.btnSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSnapshot.ImageIndex = 22;
            this.btnSnapshot.ImageList = this.imageList24;
            this.btnSnapshot.Location = new System.Drawing.Point(119, 437);
            this.btnSnapshot.Name = "btnSnapshot";
            this.btnSnapshot.Size = new System.Drawing.Size(110, 56);
            this.btnSnapshot.TabIndex = 15;
            this.btnSnapshot.Tag = EllaNor.Blocks.BlockType.DAQ;
            this.btnSnapshot.Text = "DAQ";
            this.btnSnapshot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSnapshot.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnSnapshot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnSnapshot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnLinLogAll
            // 
            this.btnLinLogAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLinLogAll.ImageIndex = 25;
            this.btnLinLogAll.ImageList = this.imageList24;
            this.btnLinLogAll.Location = new System.Drawing.Point(3, 499);
            this.btnLinLogAll.Name = "btnLinLogAll";
            this.btnLinLogAll.Size = new System.Drawing.Size(110, 56);
            this.btnLinLogAll.TabIndex = 16;
            this.btnLinLogAll.Tag = EllaNor.Blocks.BlockType.LINLogAll;
            this.btnLinLogAll.Text = "LIN Log All";
            this.btnLinLogAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLinLogAll.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnLinLogAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnLinLogAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnLINMaster
            // 
            this.btnLINMaster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLINMaster.ImageIndex = 26;
            this.btnLINMaster.ImageList = this.imageList24;
            this.btnLINMaster.Location = new System.Drawing.Point(119, 499);
            this.btnLINMaster.Name = "btnLINMaster";
            this.btnLINMaster.Size = new System.Drawing.Size(110, 56);
            this.btnLINMaster.TabIndex = 17;
            this.btnLINMaster.Tag = EllaNor.Blocks.BlockType.LINMaster;
            this.btnLINMaster.Text = "LIN Master";
            this.btnLINMaster.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLINMaster.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnLINMaster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnLINMaster.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnXCP
            // 
            this.btnXCP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXCP.ImageIndex = 7;
            this.btnXCP.ImageList = this.imageList24;
            this.btnXCP.Location = new System.Drawing.Point(3, 561);
            this.btnXCP.Name = "btnXCP";
            this.btnXCP.Size = new System.Drawing.Size(110, 56);
            this.btnXCP.TabIndex = 18;
            this.btnXCP.Tag = EllaNor.Blocks.BlockType.XCP;
            this.btnXCP.Text = "XCP";
            this.btnXCP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnXCP.DoubleClick += new System.EventHandler(this.Button_DoubleClick);
            this.btnXCP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnXCP.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // imageList24
            // 
            this.imageList24.ImageSize = new System.Drawing.Size(24, 24);
            // 
            // FormTools
            // 
            this.Controls.Add(this.pnlButtons);
            this.Name = "FormTools";
            this.Size = new System.Drawing.Size(260, 300);
            this.Text = "Tools";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        public System.Windows.Forms.Button btnLogAll;
        public System.Windows.Forms.Button btnError;
        public System.Windows.Forms.Button btnFilter;
        public System.Windows.Forms.Button btnJ1939;
        public System.Windows.Forms.Button btnDigital;
        public System.Windows.Forms.Button btnAnalog;
        public System.Windows.Forms.Button btnGNSS;
        public System.Windows.Forms.Button btnAccelerometer;
        public System.Windows.Forms.Button btnGyro;
        public System.Windows.Forms.Button btnUds;
        public System.Windows.Forms.Button btnDBC;
        public System.Windows.Forms.Button btnTrigger;
        public System.Windows.Forms.Button btnFTP;
        public System.Windows.Forms.Button btnLINMaster;
        public System.Windows.Forms.Button btnLinLogAll;
        public System.Windows.Forms.Button btnParam;
        public System.Windows.Forms.Button btnPeriodic;
        public System.Windows.Forms.Button btnSnapshot;
        public System.Windows.Forms.Button btnXCP;
        private System.Windows.Forms.ImageList imageList24;
    }
}
