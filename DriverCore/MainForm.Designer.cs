namespace DriverCore
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TabControl tabControlPages;
        public System.Windows.Forms.Panel panelHeader;
        public System.Windows.Forms.Button btnHome;
        public System.Windows.Forms.Button btnSettings;
        public System.Windows.Forms.Button btnPair;
        public System.Windows.Forms.Label lbPair;
        public System.Windows.Forms.Button btnMinimize;
        public System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.NotifyIcon notifyIcon1;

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
            this.tabControlPages = new System.Windows.Forms.TabControl();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnPair = new System.Windows.Forms.Button();
            this.lbPair = new System.Windows.Forms.Label();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.panelHeader.Controls.Add(this.btnHome);
            this.panelHeader.Controls.Add(this.btnSettings);
            this.panelHeader.Controls.Add(this.btnPair);
            this.panelHeader.Controls.Add(this.lbPair);
            this.panelHeader.Controls.Add(this.btnMinimize);
            this.panelHeader.Controls.Add(this.btnExit);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1024, 48);
            // 
            // btnHome
            // 
            this.btnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHome.ForeColor = System.Drawing.Color.White;
            this.btnHome.Location = new System.Drawing.Point(12, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(110, 36);
            this.btnHome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Location = new System.Drawing.Point(132, 6);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(110, 36);
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnPair
            // 
            this.btnPair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPair.Location = new System.Drawing.Point(700, 6);
            this.btnPair.Name = "btnPair";
            this.btnPair.Size = new System.Drawing.Size(36, 36);
            this.btnPair.Visible = false;
            this.btnPair.Click += new System.EventHandler(this.btnPair_Click);
            // 
            // lbPair
            // 
            this.lbPair.ForeColor = System.Drawing.Color.White;
            this.lbPair.Location = new System.Drawing.Point(740, 6);
            this.lbPair.Name = "lbPair";
            this.lbPair.Size = new System.Drawing.Size(120, 36);
            this.lbPair.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPair.Visible = false;
            // 
            // btnMinimize
            // 
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimize.ForeColor = System.Drawing.Color.White;
            this.btnMinimize.Location = new System.Drawing.Point(940, 6);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(36, 36);
            this.btnMinimize.Text = "_";
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(980, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(36, 36);
            this.btnExit.Text = "X";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tabControlPages
            // 
            this.tabControlPages.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPages.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControlPages.Name = "tabControlPages";
            this.tabControlPages.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 760);
            this.Controls.Add(this.tabControlPages);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
