namespace DriverCore.View
{
    partial class ProgressBarForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBarupdate = new Sunny.UI.UIProcessBar();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.lbProgressBarFomTitleTips = new Sunny.UI.UILabel();
            this.btnClose = new Sunny.UI.UISymbolButton();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBarupdate
            // 
            this.progressBarupdate.FillColor = System.Drawing.Color.Transparent;
            this.progressBarupdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.progressBarupdate.ForeColor = System.Drawing.Color.Black;
            this.progressBarupdate.Location = new System.Drawing.Point(10, 9);
            this.progressBarupdate.MinimumSize = new System.Drawing.Size(70, 3);
            this.progressBarupdate.Name = "progressBarupdate";
            this.progressBarupdate.RectColor = System.Drawing.SystemColors.Window;
            this.progressBarupdate.Size = new System.Drawing.Size(288, 23);
            this.progressBarupdate.TabIndex = 0;
            this.progressBarupdate.Text = "uiProcessBar1";
            this.progressBarupdate.Value = 50;
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Controls.Add(this.progressBarupdate);
            this.uiPanel1.FillColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.uiPanel1.Location = new System.Drawing.Point(12, 33);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Size = new System.Drawing.Size(310, 40);
            this.uiPanel1.TabIndex = 1;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbProgressBarFomTitleTips
            // 
            this.lbProgressBarFomTitleTips.BackColor = System.Drawing.Color.Transparent;
            this.lbProgressBarFomTitleTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbProgressBarFomTitleTips.ForeColor = System.Drawing.Color.White;
            this.lbProgressBarFomTitleTips.Location = new System.Drawing.Point(12, 1);
            this.lbProgressBarFomTitleTips.Name = "lbProgressBarFomTitleTips";
            this.lbProgressBarFomTitleTips.Size = new System.Drawing.Size(100, 28);
            this.lbProgressBarFomTitleTips.TabIndex = 2;
            this.lbProgressBarFomTitleTips.Text = "123123";
            this.lbProgressBarFomTitleTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FillColor = System.Drawing.Color.Transparent;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnClose.Location = new System.Drawing.Point(296, 5);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnClose.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.Symbol = 558829;
            this.btnClose.TabIndex = 3;
            this.btnClose.TipsFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ProgressBarForm
            // 
            this.AllowShowTitle = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(334, 84);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbProgressBarFomTitleTips);
            this.Controls.Add(this.uiPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarForm";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.RectColor = System.Drawing.Color.White;
            this.ShowIcon = false;
            this.ShowRadius = true;
            this.ShowShadow = false;
            this.ShowTitle = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "Please wait a few seconds...";
            this.TitleColor = System.Drawing.Color.Black;
            this.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.TopMost = true;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressBarForm_FormClosing);
            this.Shown += new System.EventHandler(this.ProgressBarForm_Shown);
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Sunny.UI.UIProcessBar progressBarupdate;
        public Sunny.UI.UIPanel uiPanel1;
        public Sunny.UI.UILabel lbProgressBarFomTitleTips;
        public Sunny.UI.UISymbolButton btnClose;
    }
}
