using Sunny.UI;

namespace DriverCore.View
{
    public class UCModelNavItem : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UCModelNavItem()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerStepThrough]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region 組件設計器產生的程式碼

        /// <summary>
        /// 設計器支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.lbDeviceModel = new Sunny.UI.UILabel();
            this.btnDevice = new Sunny.UI.UIImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDeviceModel
            // 
            this.lbDeviceModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(49)))), ((int)(((byte)(49)))));
            this.lbDeviceModel.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lbDeviceModel.ForeColor = System.Drawing.Color.White;
            this.lbDeviceModel.Location = new System.Drawing.Point(25, 64);
            this.lbDeviceModel.Name = "lbDeviceModel";
            this.lbDeviceModel.Size = new System.Drawing.Size(100, 46);
            this.lbDeviceModel.Style = Sunny.UI.UIStyle.Black;
            this.lbDeviceModel.TabIndex = 6;
            this.lbDeviceModel.Text = "MODEL";
            this.lbDeviceModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDevice
            // 
            this.btnDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(49)))), ((int)(((byte)(49)))));
            this.btnDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDevice.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.btnDevice.ForeColor = System.Drawing.Color.White;
            this.btnDevice.Image = global::DriverCore.Properties.Resources.Mice();
            this.btnDevice.ImageOffset = new System.Drawing.Point(18, 8);
            this.btnDevice.Location = new System.Drawing.Point(42, 2);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(62, 61);
            this.btnDevice.Style = Sunny.UI.UIStyle.Black;
            this.btnDevice.StyleCustomMode = true;
            this.btnDevice.TabIndex = 5;
            this.btnDevice.TabStop = false;
            this.btnDevice.Text = null;
            this.btnDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UCModelNavItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbDeviceModel);
            this.Controls.Add(this.btnDevice);
            this.Name = "UCModelNavItem";
            this.Size = new System.Drawing.Size(150, 114);
            ((System.ComponentModel.ISupportInitialize)(this.btnDevice)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UILabel lbDeviceModel;
        private Sunny.UI.UIImageButton btnDevice;

        #endregion
    }
}
