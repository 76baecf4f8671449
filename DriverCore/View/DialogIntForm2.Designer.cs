namespace DriverCore.View
{
    partial class DialogIntForm2 : Sunny.UI.UIForm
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
            this.tbEditDPIValue = new Sunny.UI.UITextBox();
            this.btnSetDPIStageValue = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // tbEditDPIValue
            // 
            this.tbEditDPIValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbEditDPIValue.DoubleValue = 1D;
            this.tbEditDPIValue.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.tbEditDPIValue.IntValue = 1;
            this.tbEditDPIValue.Location = new System.Drawing.Point(17, 59);
            this.tbEditDPIValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEditDPIValue.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbEditDPIValue.Name = "tbEditDPIValue";
            this.tbEditDPIValue.Padding = new System.Windows.Forms.Padding(5);
            this.tbEditDPIValue.ShowText = false;
            this.tbEditDPIValue.Size = new System.Drawing.Size(300, 29);
            this.tbEditDPIValue.Style = Sunny.UI.UIStyle.Custom;
            this.tbEditDPIValue.StyleCustomMode = true;
            this.tbEditDPIValue.TabIndex = 11;
            this.tbEditDPIValue.Text = "1";
            this.tbEditDPIValue.Watermark = "";
            this.tbEditDPIValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetDPIStageValue
            // 
            this.btnSetDPIStageValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetDPIStageValue.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDPIStageValue.FillColor2 = System.Drawing.Color.WhiteSmoke;
            this.btnSetDPIStageValue.FillHoverColor = System.Drawing.Color.Black;
            this.btnSetDPIStageValue.FillPressColor = System.Drawing.Color.Black;
            this.btnSetDPIStageValue.FillSelectedColor = System.Drawing.Color.Black;
            this.btnSetDPIStageValue.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetDPIStageValue.ForeColor = System.Drawing.Color.Black;
            this.btnSetDPIStageValue.Location = new System.Drawing.Point(238, 101);
            this.btnSetDPIStageValue.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetDPIStageValue.Name = "btnSetDPIStageValue";
            this.btnSetDPIStageValue.RectColor = System.Drawing.Color.Black;
            this.btnSetDPIStageValue.Size = new System.Drawing.Size(79, 35);
            this.btnSetDPIStageValue.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetDPIStageValue.StyleCustomMode = true;
            this.btnSetDPIStageValue.TabIndex = 10;
            this.btnSetDPIStageValue.Text = "OK";
            this.btnSetDPIStageValue.TipsFont = new System.Drawing.Font("PMingLiU", 9F);
            this.btnSetDPIStageValue.Click += new System.EventHandler(this.btnSetDPIStageValue_Click);
            // 
            // DialogIntForm2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(331, 145);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.Controls.Add(this.tbEditDPIValue);
            this.Controls.Add(this.btnSetDPIStageValue);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogIntForm2";
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(58)))), ((int)(((byte)(92)))));
            this.ShowIcon = false;
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "Please edit your dpi value";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Shown += new System.EventHandler(this.DialogIntForm2_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        public Sunny.UI.UITextBox tbEditDPIValue;
        public Sunny.UI.UIButton btnSetDPIStageValue;
    }
}
