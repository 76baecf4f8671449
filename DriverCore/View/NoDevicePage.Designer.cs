namespace DriverCore.View
{
    partial class NoDevicePage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNoMOuseConTips = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.imageButton_Mini = new Sunny.UI.UIImageButton();
            this.imageButton_Close = new Sunny.UI.UIImageButton();
            this.comboxLanguage = new Sunny.UI.UIComboBox();
            this.lbSWVer = new Sunny.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Mini)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNoMOuseConTips
            // 
            this.lbNoMOuseConTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNoMOuseConTips.BackColor = System.Drawing.Color.Transparent;
            this.lbNoMOuseConTips.Font = new System.Drawing.Font("Montserrat Medium", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoMOuseConTips.Location = new System.Drawing.Point(6, 347);
            this.lbNoMOuseConTips.Name = "uiLabel2";
            this.lbNoMOuseConTips.Size = new System.Drawing.Size(1011, 63);
            this.lbNoMOuseConTips.Style = Sunny.UI.UIStyle.Custom;
            this.lbNoMOuseConTips.StyleCustomMode = true;
            this.lbNoMOuseConTips.TabIndex = 5;
            this.lbNoMOuseConTips.Text = " It may take a few seconds for devices to appear ";
            this.lbNoMOuseConTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNoMOuseConTips.Visible = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Font = new System.Drawing.Font("Montserrat Medium", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiLabel1.Location = new System.Drawing.Point(2, 308);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(1019, 68);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 4;
            this.uiLabel1.Text = "PLEASE CONNECT YOUR PRODUCTS";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiLabel1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::DriverCore.Properties.Resources.ConnectIcon();
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(410, 240);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(203, 65);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // imageButton_Mini
            // 
            this.imageButton_Mini.BackColor = System.Drawing.Color.Transparent;
            this.imageButton_Mini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton_Mini.Font = new System.Drawing.Font("PMingLiU", 12F);
            this.imageButton_Mini.Location = new System.Drawing.Point(907, 23);
            this.imageButton_Mini.Name = "imageButton_Mini";
            this.imageButton_Mini.Size = new System.Drawing.Size(21, 23);
            this.imageButton_Mini.Style = Sunny.UI.UIStyle.Custom;
            this.imageButton_Mini.TabIndex = 7;
            this.imageButton_Mini.TabStop = false;
            this.imageButton_Mini.Text = null;
            this.imageButton_Mini.Click += new System.EventHandler(this.imageButton_Mini_Click);
            // 
            // imageButton_Close
            // 
            this.imageButton_Close.BackColor = System.Drawing.Color.Transparent;
            this.imageButton_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton_Close.Font = new System.Drawing.Font("PMingLiU", 12F);
            this.imageButton_Close.Location = new System.Drawing.Point(964, 23);
            this.imageButton_Close.Name = "imageButton_Close";
            this.imageButton_Close.Size = new System.Drawing.Size(21, 23);
            this.imageButton_Close.Style = Sunny.UI.UIStyle.Custom;
            this.imageButton_Close.TabIndex = 6;
            this.imageButton_Close.TabStop = false;
            this.imageButton_Close.Text = null;
            this.imageButton_Close.Click += new System.EventHandler(this.imageButton_Close_Click);
            // 
            // comboxLanguage
            // 
            this.comboxLanguage.DataSource = null;
            this.comboxLanguage.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.comboxLanguage.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.comboxLanguage.Font = new System.Drawing.Font("MiSans", 12F);
            this.comboxLanguage.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboxLanguage.ItemRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.comboxLanguage.ItemSelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.comboxLanguage.Location = new System.Drawing.Point(720, 20);
            this.comboxLanguage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboxLanguage.MinimumSize = new System.Drawing.Size(63, 0);
            this.comboxLanguage.Name = "comboxLanguage";
            this.comboxLanguage.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.comboxLanguage.Radius = 0;
            this.comboxLanguage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.comboxLanguage.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.comboxLanguage.Size = new System.Drawing.Size(150, 29);
            this.comboxLanguage.Style = Sunny.UI.UIStyle.Custom;
            this.comboxLanguage.StyleCustomMode = true;
            this.comboxLanguage.TabIndex = 8;
            this.comboxLanguage.Text = "English";
            this.comboxLanguage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxLanguage.Watermark = "";
            // 
            // lbSWVer
            // 
            this.lbSWVer.BackColor = System.Drawing.Color.Transparent;
            this.lbSWVer.Font = new System.Drawing.Font("MiSans", 12F);
            this.lbSWVer.ForeColor = System.Drawing.Color.DimGray;
            this.lbSWVer.Location = new System.Drawing.Point(210, 20);
            this.lbSWVer.Name = "lbSWVer";
            this.lbSWVer.Size = new System.Drawing.Size(150, 29);
            this.lbSWVer.Style = Sunny.UI.UIStyle.Custom;
            this.lbSWVer.TabIndex = 32;
            this.lbSWVer.Text = "v1.0.0.0";
            this.lbSWVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NoDevicePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 703);
            this.Controls.Add(this.lbSWVer);
            this.Controls.Add(this.comboxLanguage);
            this.Controls.Add(this.imageButton_Mini);
            this.Controls.Add(this.imageButton_Close);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.lbNoMOuseConTips);
            this.Controls.Add(this.pictureBox2);
            this.Font = new System.Drawing.Font("MiSans", 12F);
            this.Name = "NoDevicePage";
            this.RectColor = System.Drawing.Color.Black;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "NoDevicePage";
            this.TitleFont = new System.Drawing.Font("MiSans", 12F);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Mini)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Close)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel lbNoMOuseConTips;
        private Sunny.UI.UILabel uiLabel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        public Sunny.UI.UIComboBox comboxLanguage;
        public Sunny.UI.UIImageButton imageButton_Mini;
        public Sunny.UI.UIImageButton imageButton_Close;
        public Sunny.UI.UILabel lbSWVer;
    }
}
