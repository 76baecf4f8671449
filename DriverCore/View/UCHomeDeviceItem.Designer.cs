namespace DriverCore.View
{
    partial class UCHomeDeviceItem
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbCustomerModel = new Sunny.UI.UILabel();
            this.lbPnpID = new Sunny.UI.UILabel();
            this.lbHidPath = new Sunny.UI.UILabel();
            this.lbBatPer = new Sunny.UI.UILabel();
            this.lbDeviceMode = new Sunny.UI.UILabel();
            this.timerBat = new System.Windows.Forms.Timer(this.components);
            this.uiToolTip1 = new Sunny.UI.UIToolTip(this.components);
            this.picDongle = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbDongleModeTips = new Sunny.UI.UILabel();
            this.lbGoldenDongleKit = new Sunny.UI.UILabel();
            this.picBat = new System.Windows.Forms.PictureBox();
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbFWVer = new Sunny.UI.UILabel();
            this.lbReceiverFWVer = new Sunny.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.picDongle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCustomerModel
            // 
            this.lbCustomerModel.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerModel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbCustomerModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lbCustomerModel.ForeColor = System.Drawing.Color.White;
            this.lbCustomerModel.Location = new System.Drawing.Point(0, 0);
            this.lbCustomerModel.Name = "lbCustomerModel";
            this.lbCustomerModel.Size = new System.Drawing.Size(382, 57);
            this.lbCustomerModel.Style = Sunny.UI.UIStyle.Custom;
            this.lbCustomerModel.StyleCustomMode = true;
            this.lbCustomerModel.TabIndex = 5;
            this.lbCustomerModel.Text = "Model Name: N/A";
            this.lbCustomerModel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPnpID
            // 
            this.lbPnpID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPnpID.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lbPnpID.Location = new System.Drawing.Point(0, 510);
            this.lbPnpID.Name = "lbPnpID";
            this.lbPnpID.Size = new System.Drawing.Size(45, 25);
            this.lbPnpID.Style = Sunny.UI.UIStyle.Custom;
            this.lbPnpID.StyleCustomMode = true;
            this.lbPnpID.TabIndex = 4;
            this.lbPnpID.Text = "PnpID";
            this.lbPnpID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbPnpID.Visible = false;
            // 
            // lbHidPath
            // 
            this.lbHidPath.AutoEllipsis = true;
            this.lbHidPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHidPath.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lbHidPath.Location = new System.Drawing.Point(0, 539);
            this.lbHidPath.Name = "lbHidPath";
            this.lbHidPath.Size = new System.Drawing.Size(400, 25);
            this.lbHidPath.Style = Sunny.UI.UIStyle.Custom;
            this.lbHidPath.StyleCustomMode = true;
            this.lbHidPath.TabIndex = 4;
            this.lbHidPath.Text = "HidPath";
            this.lbHidPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHidPath.Visible = false;
            // 
            // lbBatPer
            // 
            this.lbBatPer.BackColor = System.Drawing.Color.Transparent;
            this.lbBatPer.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbBatPer.ForeColor = System.Drawing.Color.White;
            this.lbBatPer.Location = new System.Drawing.Point(266, 450);
            this.lbBatPer.Name = "lbBatPer";
            this.lbBatPer.Size = new System.Drawing.Size(52, 21);
            this.lbBatPer.Style = Sunny.UI.UIStyle.Custom;
            this.lbBatPer.TabIndex = 7;
            this.lbBatPer.Text = "100%";
            this.lbBatPer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBatPer.Visible = false;
            // 
            // lbDeviceMode
            // 
            this.lbDeviceMode.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceMode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbDeviceMode.ForeColor = System.Drawing.Color.White;
            this.lbDeviceMode.Location = new System.Drawing.Point(303, 427);
            this.lbDeviceMode.Name = "lbDeviceMode";
            this.lbDeviceMode.Size = new System.Drawing.Size(79, 23);
            this.lbDeviceMode.TabIndex = 8;
            this.lbDeviceMode.Text = "Wired";
            this.lbDeviceMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDeviceMode.Visible = false;
            // 
            // timerBat
            // 
            this.timerBat.Interval = 1200;
            this.timerBat.Tick += new System.EventHandler(this.timerBat_Tick);
            // 
            // uiToolTip1
            // 
            this.uiToolTip1.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.uiToolTip1.ForeColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.uiToolTip1.OwnerDraw = true;
            // 
            // picDongle
            // 
            this.picDongle.BackColor = System.Drawing.Color.Transparent;
            this.picDongle.BackgroundImage = DriverCore.Properties.Resources.DongleYellow();
            this.picDongle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDongle.Cursor = System.Windows.Forms.Cursors.Default;
            this.picDongle.Location = new System.Drawing.Point(343, 350);
            this.picDongle.Name = "picDongle";
            this.picDongle.Size = new System.Drawing.Size(28, 28);
            this.picDongle.TabIndex = 9;
            this.picDongle.TabStop = false;
            this.uiToolTip1.SetToolTip(this.picDongle, "Connect via USB Receiver");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = DriverCore.Properties.Resources.DeviceSide();
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Location = new System.Drawing.Point(327, 294);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 189);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.uiToolTip1.SetToolTip(this.pictureBox1, "Connect via USB Receiver");
            this.pictureBox1.Visible = false;
            // 
            // lbDongleModeTips
            // 
            this.lbDongleModeTips.BackColor = System.Drawing.Color.Transparent;
            this.lbDongleModeTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbDongleModeTips.Enabled = false;
            this.lbDongleModeTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbDongleModeTips.ForeColor = System.Drawing.Color.White;
            this.lbDongleModeTips.Location = new System.Drawing.Point(3, 50);
            this.lbDongleModeTips.Name = "lbDongleModeTips";
            this.lbDongleModeTips.Size = new System.Drawing.Size(382, 30);
            this.lbDongleModeTips.Style = Sunny.UI.UIStyle.Custom;
            this.lbDongleModeTips.StyleCustomMode = true;
            this.lbDongleModeTips.TabIndex = 13;
            this.lbDongleModeTips.Text = "Connect via USB Receiver, Please wave up device";
            this.lbDongleModeTips.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.uiToolTip1.SetToolTip(this.lbDongleModeTips, "now, device is not active");
            this.lbDongleModeTips.Visible = false;
            // 
            // lbGoldenDongleKit
            // 
            this.lbGoldenDongleKit.BackColor = System.Drawing.Color.Gainsboro;
            this.lbGoldenDongleKit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGoldenDongleKit.Enabled = false;
            this.lbGoldenDongleKit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGoldenDongleKit.ForeColor = System.Drawing.Color.Black;
            this.lbGoldenDongleKit.Location = new System.Drawing.Point(8, 111);
            this.lbGoldenDongleKit.Name = "lbGoldenDongleKit";
            this.lbGoldenDongleKit.Size = new System.Drawing.Size(124, 67);
            this.lbGoldenDongleKit.Style = Sunny.UI.UIStyle.Custom;
            this.lbGoldenDongleKit.StyleCustomMode = true;
            this.lbGoldenDongleKit.TabIndex = 10;
            this.lbGoldenDongleKit.Text = "Golden Dongle Kit";
            this.lbGoldenDongleKit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbGoldenDongleKit.Visible = false;
            // 
            // picBat
            // 
            this.picBat.BackColor = System.Drawing.Color.Transparent;
            this.picBat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBat.Cursor = System.Windows.Forms.Cursors.Default;
            this.picBat.Location = new System.Drawing.Point(340, 393);
            this.picBat.Name = "picBat";
            this.picBat.Size = new System.Drawing.Size(42, 18);
            this.picBat.TabIndex = 6;
            this.picBat.TabStop = false;
            // 
            // picDevice
            // 
            this.picDevice.BackColor = System.Drawing.Color.Transparent;
            this.picDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDevice.Location = new System.Drawing.Point(0, 60);
            this.picDevice.Name = "picDevice";
            this.picDevice.Size = new System.Drawing.Size(382, 427);
            this.picDevice.TabIndex = 3;
            this.picDevice.TabStop = false;
            this.picDevice.Click += new System.EventHandler(this.picDevice_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lbFWVer);
            this.flowLayoutPanel1.Controls.Add(this.lbReceiverFWVer);
            this.flowLayoutPanel1.Controls.Add(this.lbDongleModeTips);
            this.flowLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 489);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(382, 87);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // lbFWVer
            // 
            this.lbFWVer.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbFWVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbFWVer.ForeColor = System.Drawing.Color.White;
            this.lbFWVer.Location = new System.Drawing.Point(3, 0);
            this.lbFWVer.Name = "lbFWVer";
            this.lbFWVer.Size = new System.Drawing.Size(382, 25);
            this.lbFWVer.Style = Sunny.UI.UIStyle.Custom;
            this.lbFWVer.StyleCustomMode = true;
            this.lbFWVer.TabIndex = 12;
            this.lbFWVer.Text = "Firmware Version: N/A";
            this.lbFWVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbReceiverFWVer
            // 
            this.lbReceiverFWVer.BackColor = System.Drawing.Color.Transparent;
            this.lbReceiverFWVer.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbReceiverFWVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbReceiverFWVer.ForeColor = System.Drawing.Color.White;
            this.lbReceiverFWVer.Location = new System.Drawing.Point(3, 25);
            this.lbReceiverFWVer.Name = "lbReceiverFWVer";
            this.lbReceiverFWVer.Size = new System.Drawing.Size(382, 25);
            this.lbReceiverFWVer.Style = Sunny.UI.UIStyle.Custom;
            this.lbReceiverFWVer.TabIndex = 14;
            this.lbReceiverFWVer.Text = "Receiver:v01.00.00.00";
            this.lbReceiverFWVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCHomeDeviceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbDeviceMode);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.picDongle);
            this.Controls.Add(this.picBat);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbGoldenDongleKit);
            this.Controls.Add(this.lbBatPer);
            this.Controls.Add(this.lbCustomerModel);
            this.Controls.Add(this.lbHidPath);
            this.Controls.Add(this.lbPnpID);
            this.Controls.Add(this.picDevice);
            this.Cursor = System.Windows.Forms.Cursors.No;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Name = "UCHomeDeviceItem";
            this.Size = new System.Drawing.Size(388, 600);
            ((System.ComponentModel.ISupportInitialize)(this.picDongle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Sunny.UI.UILabel lbCustomerModel;
        public Sunny.UI.UILabel lbPnpID;
        public Sunny.UI.UILabel lbHidPath;
        public System.Windows.Forms.PictureBox picDevice;
        public System.Windows.Forms.PictureBox picBat;
        public Sunny.UI.UILabel lbBatPer;
        public System.Windows.Forms.PictureBox picDongle;
        public Sunny.UI.UILabel lbDeviceMode;
        public System.Windows.Forms.Timer timerBat;
        public Sunny.UI.UIToolTip uiToolTip1;
        public Sunny.UI.UILabel lbGoldenDongleKit;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public Sunny.UI.UILabel lbFWVer;
        public Sunny.UI.UILabel lbReceiverFWVer;
        public Sunny.UI.UILabel lbDongleModeTips;
    }
}
