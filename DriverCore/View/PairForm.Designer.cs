namespace DriverCore.View
{
    partial class PairForm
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
            this.lbTips = new Sunny.UI.UILabel();
            this.btnApply = new Sunny.UI.UIButton();
            this.btnIcon = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // lbTips
            // 
            this.lbTips.BackColor = System.Drawing.Color.Transparent;
            this.lbTips.Font = new System.Drawing.Font("MiSans", 12F);
            this.lbTips.ForeColor = System.Drawing.Color.White;
            this.lbTips.Location = new System.Drawing.Point(56, 43);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(421, 64);
            this.lbTips.Style = Sunny.UI.UIStyle.Custom;
            this.lbTips.StyleCustomMode = true;
            this.lbTips.TabIndex = 19;
            this.lbTips.Text = "配对成功";
            // 
            // btnApply
            // 
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.FillColor = System.Drawing.Color.Black;
            this.btnApply.FillColor2 = System.Drawing.Color.Black;
            this.btnApply.FillHoverColor = System.Drawing.Color.Black;
            this.btnApply.FillPressColor = System.Drawing.Color.Black;
            this.btnApply.FillSelectedColor = System.Drawing.Color.Black;
            this.btnApply.Font = new System.Drawing.Font("MiSans", 12F);
            this.btnApply.Location = new System.Drawing.Point(173, 116);
            this.btnApply.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnApply.Name = "btnApply";
            this.btnApply.Radius = 20;
            this.btnApply.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.btnApply.Size = new System.Drawing.Size(144, 35);
            this.btnApply.Style = Sunny.UI.UIStyle.Custom;
            this.btnApply.StyleCustomMode = true;
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "我已知晓";
            this.btnApply.TipsFont = new System.Drawing.Font("MiSans", 12F);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnIcon
            // 
            this.btnIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIcon.FillColor = System.Drawing.Color.Black;
            this.btnIcon.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.btnIcon.Location = new System.Drawing.Point(20, 61);
            this.btnIcon.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.Radius = 28;
            this.btnIcon.RectColor = System.Drawing.Color.Black;
            this.btnIcon.Size = new System.Drawing.Size(30, 29);
            this.btnIcon.Style = Sunny.UI.UIStyle.Custom;
            this.btnIcon.StyleCustomMode = true;
            this.btnIcon.Symbol = 61530;
            this.btnIcon.SymbolOffset = new System.Drawing.Point(0, 1);
            this.btnIcon.SymbolSize = 30;
            this.btnIcon.TabIndex = 21;
            this.btnIcon.TabStop = false;
            this.btnIcon.TipsFont = new System.Drawing.Font("PMingLiU", 9F);
            // 
            // PairForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(491, 159);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.Controls.Add(this.btnIcon);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lbTips);
            this.Font = new System.Drawing.Font("MiSans", 12F);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PairForm";
            this.Padding = new System.Windows.Forms.Padding(0, 29, 0, 0);
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(58)))), ((int)(((byte)(92)))));
            this.ShowIcon = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "Pair";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            this.TitleFont = new System.Drawing.Font("MiSans", 12F);
            this.TitleHeight = 29;
            this.TopMost = true;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

        #endregion

        public Sunny.UI.UILabel lbTips;
        public Sunny.UI.UIButton btnApply;
        public Sunny.UI.UISymbolButton btnIcon;
    }
}
