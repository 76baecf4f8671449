namespace DriverCore.View
{
    partial class SettingsPage
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;

        public Sunny.UI.UILinkLabel linkLabelWindowMS;

        private System.Windows.Forms.Timer timerPair;

        public Sunny.UI.UIImageButton imageButton_Mini;

        public Sunny.UI.UIImageButton imageButton_Close;

        public Sunny.UI.UIRadioButton chkShellStartUp;

        public Sunny.UI.UIImageButton btnPair;

        private System.Windows.Forms.PictureBox pictureBox2;

        public Sunny.UI.UILabel lbPairMouse;

        public Sunny.UI.UILabel lbPairReceiver;

        public Sunny.UI.UIButton btnTryPair;

        public Sunny.UI.UILabel lbPairTips;

        public Sunny.UI.UIGroupBox gboxProfileSelect;

        public Sunny.UI.UIComboBox comboxModelNo;

        private Sunny.UI.UISymbolButton btnEditProfileName;

        public System.Windows.Forms.PictureBox picPairMouse;

        public System.Windows.Forms.PictureBox picPairReceiver;

        public System.Windows.Forms.PictureBox picPairStatus;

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
            this.linkLabelWindowMS = new Sunny.UI.UILinkLabel();
            this.timerPair = new System.Windows.Forms.Timer(this.components);
            this.imageButton_Mini = new Sunny.UI.UIImageButton();
            this.imageButton_Close = new Sunny.UI.UIImageButton();
            this.chkShellStartUp = new Sunny.UI.UIRadioButton();
            this.btnPair = new Sunny.UI.UIImageButton();
            this.lbPairMouse = new Sunny.UI.UILabel();
            this.lbPairReceiver = new Sunny.UI.UILabel();
            this.btnTryPair = new Sunny.UI.UIButton();
            this.picPairStatus = new System.Windows.Forms.PictureBox();
            this.picPairReceiver = new System.Windows.Forms.PictureBox();
            this.picPairMouse = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbPairTips = new Sunny.UI.UILabel();
            this.gboxProfileSelect = new Sunny.UI.UIGroupBox();
            this.comboxModelNo = new Sunny.UI.UIComboBox();
            this.btnEditProfileName = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Mini)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPairStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPairReceiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPairMouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gboxProfileSelect.SuspendLayout();
            this.comboxModelNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabelWindowMS
            // 
            this.linkLabelWindowMS.ActiveLinkColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.linkLabelWindowMS.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelWindowMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.linkLabelWindowMS.ForeColor = System.Drawing.Color.White;
            this.linkLabelWindowMS.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabelWindowMS.LinkColor = System.Drawing.Color.White;
            this.linkLabelWindowMS.Location = new System.Drawing.Point(49, 100);
            this.linkLabelWindowMS.Name = "linkLabelWindowMS";
            this.linkLabelWindowMS.Size = new System.Drawing.Size(237, 23);
            this.linkLabelWindowMS.Style = Sunny.UI.UIStyle.Custom;
            this.linkLabelWindowMS.TabIndex = 17;
            this.linkLabelWindowMS.TabStop = true;
            this.linkLabelWindowMS.Text = "Windows鼠标属性";
            this.linkLabelWindowMS.VisitedLinkColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.linkLabelWindowMS.Click += new System.EventHandler(this.linkLabelWindowMS_Click);
            // 
            // timerPair
            // 
            this.timerPair.Interval = 500;
            this.timerPair.Tick += new System.EventHandler(this.timerPair_Tick);
            // 
            // imageButton_Mini
            // 
            this.imageButton_Mini.BackColor = System.Drawing.Color.Transparent;
            this.imageButton_Mini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton_Mini.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.imageButton_Mini.Location = new System.Drawing.Point(907, 23);
            this.imageButton_Mini.Name = "imageButton_Mini";
            this.imageButton_Mini.Size = new System.Drawing.Size(21, 23);
            this.imageButton_Mini.Style = Sunny.UI.UIStyle.Custom;
            this.imageButton_Mini.TabIndex = 70;
            this.imageButton_Mini.TabStop = false;
            this.imageButton_Mini.Text = null;
            this.imageButton_Mini.Click += new System.EventHandler(this.imageButton_Mini_Click);
            // 
            // imageButton_Close
            // 
            this.imageButton_Close.BackColor = System.Drawing.Color.Transparent;
            this.imageButton_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.imageButton_Close.Location = new System.Drawing.Point(964, 23);
            this.imageButton_Close.Name = "imageButton_Close";
            this.imageButton_Close.Size = new System.Drawing.Size(21, 23);
            this.imageButton_Close.Style = Sunny.UI.UIStyle.Custom;
            this.imageButton_Close.TabIndex = 69;
            this.imageButton_Close.TabStop = false;
            this.imageButton_Close.Text = null;
            this.imageButton_Close.Click += new System.EventHandler(this.imageButton_Close_Click);
            // 
            // chkShellStartUp
            // 
            this.chkShellStartUp.BackColor = System.Drawing.Color.Transparent;
            this.chkShellStartUp.Checked = true;
            this.chkShellStartUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkShellStartUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkShellStartUp.ForeColor = System.Drawing.Color.White;
            this.chkShellStartUp.Location = new System.Drawing.Point(25, 54);
            this.chkShellStartUp.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkShellStartUp.Name = "chkShellStartUp";
            this.chkShellStartUp.RadioButtonColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.chkShellStartUp.Size = new System.Drawing.Size(625, 24);
            this.chkShellStartUp.Style = Sunny.UI.UIStyle.Custom;
            this.chkShellStartUp.StyleCustomMode = true;
            this.chkShellStartUp.TabIndex = 71;
            this.chkShellStartUp.Text = "开机启动项123213";
            this.chkShellStartUp.Click += new System.EventHandler(this.chkShellStartUp_Click);
            // 
            // btnPair
            // 
            this.btnPair.BackColor = System.Drawing.Color.Transparent;
            this.btnPair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPair.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnPair.ForeColor = System.Drawing.Color.White;
            this.btnPair.ImageOffset = new System.Drawing.Point(0, 5);
            this.btnPair.Location = new System.Drawing.Point(49, 139);
            this.btnPair.Name = "btnPair";
            this.btnPair.Selected = true;
            this.btnPair.Size = new System.Drawing.Size(146, 31);
            this.btnPair.Style = Sunny.UI.UIStyle.Custom;
            this.btnPair.StyleCustomMode = true;
            this.btnPair.TabIndex = 72;
            this.btnPair.TabStop = false;
            this.btnPair.Text = "配对";
            this.btnPair.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPair.Click += new System.EventHandler(this.btnScanPair_Click);
            // 
            // lbPairMouse
            // 
            this.lbPairMouse.BackColor = System.Drawing.Color.Transparent;
            this.lbPairMouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbPairMouse.ForeColor = System.Drawing.Color.White;
            this.lbPairMouse.Location = new System.Drawing.Point(204, 538);
            this.lbPairMouse.Name = "lbPairMouse";
            this.lbPairMouse.Size = new System.Drawing.Size(367, 25);
            this.lbPairMouse.Style = Sunny.UI.UIStyle.Custom;
            this.lbPairMouse.StyleCustomMode = true;
            this.lbPairMouse.TabIndex = 75;
            this.lbPairMouse.Text = "请插入鼠标";
            this.lbPairMouse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPairReceiver
            // 
            this.lbPairReceiver.BackColor = System.Drawing.Color.Transparent;
            this.lbPairReceiver.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbPairReceiver.ForeColor = System.Drawing.Color.White;
            this.lbPairReceiver.Location = new System.Drawing.Point(578, 538);
            this.lbPairReceiver.Name = "lbPairReceiver";
            this.lbPairReceiver.Size = new System.Drawing.Size(367, 25);
            this.lbPairReceiver.Style = Sunny.UI.UIStyle.Custom;
            this.lbPairReceiver.StyleCustomMode = true;
            this.lbPairReceiver.TabIndex = 77;
            this.lbPairReceiver.Text = "请插入接收器";
            this.lbPairReceiver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTryPair
            // 
            this.btnTryPair.BackColor = System.Drawing.Color.Transparent;
            this.btnTryPair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTryPair.FillColor = System.Drawing.Color.Transparent;
            this.btnTryPair.FillColor2 = System.Drawing.Color.Transparent;
            this.btnTryPair.FillHoverColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.btnTryPair.FillPressColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.btnTryPair.FillSelectedColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.btnTryPair.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnTryPair.Location = new System.Drawing.Point(446, 591);
            this.btnTryPair.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTryPair.Name = "btnTryPair";
            this.btnTryPair.Radius = 20;
            this.btnTryPair.RectColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.btnTryPair.Size = new System.Drawing.Size(248, 35);
            this.btnTryPair.Style = Sunny.UI.UIStyle.Custom;
            this.btnTryPair.StyleCustomMode = true;
            this.btnTryPair.TabIndex = 130;
            this.btnTryPair.Text = "配对";
            this.btnTryPair.TipsFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnTryPair.Click += new System.EventHandler(this.btnTryPair_Click);
            // 
            // picPairStatus
            // 
            this.picPairStatus.BackColor = System.Drawing.Color.Transparent;
            this.picPairStatus.BackgroundImage = DriverCore.Properties.Resources.Pair;
            this.picPairStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPairStatus.Location = new System.Drawing.Point(553, 299);
            this.picPairStatus.Name = "picPairStatus";
            this.picPairStatus.Size = new System.Drawing.Size(52, 48);
            this.picPairStatus.TabIndex = 131;
            this.picPairStatus.TabStop = false;
            // 
            // picPairReceiver
            // 
            this.picPairReceiver.BackColor = System.Drawing.Color.Transparent;
            this.picPairReceiver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPairReceiver.Location = new System.Drawing.Point(648, 113);
            this.picPairReceiver.Name = "picPairReceiver";
            this.picPairReceiver.Size = new System.Drawing.Size(226, 421);
            this.picPairReceiver.TabIndex = 76;
            this.picPairReceiver.TabStop = false;
            // 
            // picPairMouse
            // 
            this.picPairMouse.BackColor = System.Drawing.Color.Transparent;
            this.picPairMouse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPairMouse.Location = new System.Drawing.Point(274, 113);
            this.picPairMouse.Name = "picPairMouse";
            this.picPairMouse.Size = new System.Drawing.Size(226, 421);
            this.picPairMouse.TabIndex = 74;
            this.picPairMouse.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = DriverCore.Properties.Resources.UnPair();
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(25, 144);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 21);
            this.pictureBox2.TabIndex = 73;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = DriverCore.Properties.Resources.WinSysMouse();
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(25, 101);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 21);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.linkLabelWindowMS_Click);
            // 
            // lbPairTips
            // 
            this.lbPairTips.BackColor = System.Drawing.Color.Transparent;
            this.lbPairTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbPairTips.ForeColor = System.Drawing.Color.White;
            this.lbPairTips.Location = new System.Drawing.Point(522, 352);
            this.lbPairTips.Name = "lbPairTips";
            this.lbPairTips.Size = new System.Drawing.Size(115, 25);
            this.lbPairTips.Style = Sunny.UI.UIStyle.Custom;
            this.lbPairTips.StyleCustomMode = true;
            this.lbPairTips.TabIndex = 132;
            this.lbPairTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gboxProfileSelect
            // 
            this.gboxProfileSelect.BackColor = System.Drawing.Color.Transparent;
            this.gboxProfileSelect.Controls.Add(this.comboxModelNo);
            this.gboxProfileSelect.FillColor = System.Drawing.Color.Transparent;
            this.gboxProfileSelect.FillColor2 = System.Drawing.Color.White;
            this.gboxProfileSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gboxProfileSelect.ForeColor = System.Drawing.Color.White;
            this.gboxProfileSelect.Location = new System.Drawing.Point(13, 197);
            this.gboxProfileSelect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gboxProfileSelect.MinimumSize = new System.Drawing.Size(1, 1);
            this.gboxProfileSelect.Name = "gboxProfileSelect";
            this.gboxProfileSelect.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gboxProfileSelect.RectColor = System.Drawing.Color.Transparent;
            this.gboxProfileSelect.Size = new System.Drawing.Size(221, 85);
            this.gboxProfileSelect.Style = Sunny.UI.UIStyle.Custom;
            this.gboxProfileSelect.StyleCustomMode = true;
            this.gboxProfileSelect.TabIndex = 133;
            this.gboxProfileSelect.Text = "Model Select";
            this.gboxProfileSelect.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboxModelNo
            // 
            this.comboxModelNo.Controls.Add(this.btnEditProfileName);
            this.comboxModelNo.DataSource = null;
            this.comboxModelNo.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.comboxModelNo.FillColor = System.Drawing.Color.FromArgb(8, 8, 8);
            this.comboxModelNo.FillColor2 = System.Drawing.Color.FromArgb(24, 24, 24);
            this.comboxModelNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboxModelNo.ForeColor = System.Drawing.Color.White;
            this.comboxModelNo.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.comboxModelNo.ItemRectColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.comboxModelNo.ItemSelectBackColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.comboxModelNo.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.comboxModelNo.Location = new System.Drawing.Point(10, 39);
            this.comboxModelNo.Margin = new System.Windows.Forms.Padding(0, 5, 4, 5);
            this.comboxModelNo.MinimumSize = new System.Drawing.Size(63, 0);
            this.comboxModelNo.Name = "comboxModelNo";
            this.comboxModelNo.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.comboxModelNo.Radius = 20;
            this.comboxModelNo.RectColor = System.Drawing.Color.White;
            this.comboxModelNo.Size = new System.Drawing.Size(203, 38);
            this.comboxModelNo.Style = Sunny.UI.UIStyle.Custom;
            this.comboxModelNo.StyleCustomMode = true;
            this.comboxModelNo.SymbolSize = 24;
            this.comboxModelNo.TabIndex = 10;
            this.comboxModelNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxModelNo.Watermark = "";
            this.comboxModelNo.SelectedIndexChanged += new System.EventHandler(this.comboxModelNo_SelectedIndexChanged);
            // 
            // btnEditProfileName
            // 
            this.btnEditProfileName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditProfileName.FillColor = System.Drawing.Color.Transparent;
            this.btnEditProfileName.FillHoverColor = System.Drawing.Color.Transparent;
            this.btnEditProfileName.FillPressColor = System.Drawing.Color.Black;
            this.btnEditProfileName.FillSelectedColor = System.Drawing.Color.Black;
            this.btnEditProfileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnEditProfileName.Location = new System.Drawing.Point(208, 5);
            this.btnEditProfileName.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnEditProfileName.Name = "btnEditProfileName";
            this.btnEditProfileName.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnEditProfileName.RectColor = System.Drawing.Color.Transparent;
            this.btnEditProfileName.RectHoverColor = System.Drawing.Color.Black;
            this.btnEditProfileName.RectPressColor = System.Drawing.Color.Black;
            this.btnEditProfileName.RectSelectedColor = System.Drawing.Color.Black;
            this.btnEditProfileName.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnEditProfileName.Size = new System.Drawing.Size(26, 26);
            this.btnEditProfileName.Style = Sunny.UI.UIStyle.Custom;
            this.btnEditProfileName.StyleCustomMode = true;
            this.btnEditProfileName.Symbol = 61508;
            this.btnEditProfileName.SymbolOffset = new System.Drawing.Point(2, 2);
            this.btnEditProfileName.SymbolSize = 30;
            this.btnEditProfileName.TabIndex = 130;
            this.btnEditProfileName.TipsFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            // 
            // SettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 661);
            this.Controls.Add(this.gboxProfileSelect);
            this.Controls.Add(this.chkShellStartUp);
            this.Controls.Add(this.lbPairTips);
            this.Controls.Add(this.picPairStatus);
            this.Controls.Add(this.btnTryPair);
            this.Controls.Add(this.lbPairReceiver);
            this.Controls.Add(this.picPairReceiver);
            this.Controls.Add(this.lbPairMouse);
            this.Controls.Add(this.picPairMouse);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnPair);
            this.Controls.Add(this.imageButton_Mini);
            this.Controls.Add(this.imageButton_Close);
            this.Controls.Add(this.linkLabelWindowMS);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Name = "SettingsPage";
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "btnPair";
            this.PageDeselecting += new Sunny.UI.PageDeselectingEventHandler(this.SettingsPage_PageDeselecting);
            this.Initialize += new System.EventHandler(this.SettingsPage_Initialize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsPage_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Mini)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPairStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPairReceiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPairMouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gboxProfileSelect.ResumeLayout(false);
            this.comboxModelNo.ResumeLayout(false);
            this.comboxModelNo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
