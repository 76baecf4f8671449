/*
 * A colour picker dialog that keeps a 2D colour box and a vertical slider in step through one
 * shared HslColor. Each pick mirrors the colour into the other picker, the preview label, the hex
 * label and the R/G/B text boxes. Typing in those text boxes sends the parsed colour into the box
 * and then re-runs the box's handler by hand. The bInternalChange flag stops these paths from
 * calling back into each other. Apply sets Confirmed and closes the form, after which a caller can
 * read colorRgb.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Sunny.UI;

using MechanikaDesign.WinForms.UI.ColorPicker;

namespace DriverCore.View
{
    public class ColorPickerForm : UIForm
    {
        #region 界面

        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.gboxColor = new Sunny.UI.UIGroupBox();
            this.tbNumB = new Sunny.UI.UITextBox();
            this.tbNumG = new Sunny.UI.UITextBox();
            this.tbNumR = new Sunny.UI.UITextBox();
            this.lbColor = new Sunny.UI.UILabel();
            this.tbCurrentColor = new Sunny.UI.UITextBox();
            this.lbColorHex = new Sunny.UI.UILabel();
            this.numLuminance = new System.Windows.Forms.NumericUpDown();
            this.radioLuminance = new System.Windows.Forms.RadioButton();
            this.numSaturation = new System.Windows.Forms.NumericUpDown();
            this.radioSaturation = new System.Windows.Forms.RadioButton();
            this.numHue = new System.Windows.Forms.NumericUpDown();
            this.radioHue = new System.Windows.Forms.RadioButton();
            this.numBlue = new System.Windows.Forms.NumericUpDown();
            this.radioBlue = new System.Windows.Forms.RadioButton();
            this.numGreen = new System.Windows.Forms.NumericUpDown();
            this.radioGreen = new System.Windows.Forms.RadioButton();
            this.numRed = new System.Windows.Forms.NumericUpDown();
            this.radioRed = new System.Windows.Forms.RadioButton();
            this.colorSlider = new MechanikaDesign.WinForms.UI.ColorPicker.ColorSliderVertical();
            this.colorBox2D = new MechanikaDesign.WinForms.UI.ColorPicker.ColorBox2D();
            this.btnSetDPIStageColor = new Sunny.UI.UIButton();
            this.gboxColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLuminance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxColor
            // 
            this.gboxColor.BackColor = System.Drawing.Color.Gainsboro;
            this.gboxColor.Controls.Add(this.tbNumB);
            this.gboxColor.Controls.Add(this.tbNumG);
            this.gboxColor.Controls.Add(this.tbNumR);
            this.gboxColor.Controls.Add(this.lbColor);
            this.gboxColor.Controls.Add(this.tbCurrentColor);
            this.gboxColor.Controls.Add(this.lbColorHex);
            this.gboxColor.Controls.Add(this.numLuminance);
            this.gboxColor.Controls.Add(this.radioLuminance);
            this.gboxColor.Controls.Add(this.numSaturation);
            this.gboxColor.Controls.Add(this.radioSaturation);
            this.gboxColor.Controls.Add(this.numHue);
            this.gboxColor.Controls.Add(this.radioHue);
            this.gboxColor.Controls.Add(this.numBlue);
            this.gboxColor.Controls.Add(this.radioBlue);
            this.gboxColor.Controls.Add(this.numGreen);
            this.gboxColor.Controls.Add(this.radioGreen);
            this.gboxColor.Controls.Add(this.numRed);
            this.gboxColor.Controls.Add(this.radioRed);
            this.gboxColor.Controls.Add(this.colorSlider);
            this.gboxColor.Controls.Add(this.colorBox2D);
            this.gboxColor.FillColor = System.Drawing.Color.WhiteSmoke;
            this.gboxColor.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.gboxColor.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.gboxColor.ForeColor = System.Drawing.Color.Black;
            this.gboxColor.Location = new System.Drawing.Point(13, 40);
            this.gboxColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gboxColor.MinimumSize = new System.Drawing.Size(1, 1);
            this.gboxColor.Name = "gboxColor";
            this.gboxColor.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gboxColor.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(58)))), ((int)(((byte)(92)))));
            this.gboxColor.Size = new System.Drawing.Size(458, 296);
            this.gboxColor.Style = Sunny.UI.UIStyle.Custom;
            this.gboxColor.StyleCustomMode = true;
            this.gboxColor.TabIndex = 17;
            this.gboxColor.Text = "Color";
            this.gboxColor.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbNumB
            // 
            this.tbNumB.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbNumB.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.tbNumB.Location = new System.Drawing.Point(385, 136);
            this.tbNumB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbNumB.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbNumB.Name = "tbNumB";
            this.tbNumB.ShowText = false;
            this.tbNumB.Size = new System.Drawing.Size(63, 29);
            this.tbNumB.Style = Sunny.UI.UIStyle.Custom;
            this.tbNumB.StyleCustomMode = true;
            this.tbNumB.TabIndex = 112;
            this.tbNumB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbNumB.Watermark = "";
            this.tbNumB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.winformTextBox_MouseUp);
            this.tbNumB.TextChanged += new System.EventHandler(this.tbNumRGB_TextChanged);
            // 
            // tbNumG
            // 
            this.tbNumG.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbNumG.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.tbNumG.Location = new System.Drawing.Point(385, 103);
            this.tbNumG.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbNumG.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbNumG.Name = "tbNumG";
            this.tbNumG.ShowText = false;
            this.tbNumG.Size = new System.Drawing.Size(63, 29);
            this.tbNumG.Style = Sunny.UI.UIStyle.Custom;
            this.tbNumG.StyleCustomMode = true;
            this.tbNumG.TabIndex = 111;
            this.tbNumG.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbNumG.Watermark = "";
            this.tbNumG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.winformTextBox_MouseUp);
            this.tbNumG.TextChanged += new System.EventHandler(this.tbNumRGB_TextChanged);
            // 
            // tbNumR
            // 
            this.tbNumR.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbNumR.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.tbNumR.Location = new System.Drawing.Point(385, 70);
            this.tbNumR.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbNumR.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbNumR.Name = "tbNumR";
            this.tbNumR.ShowText = false;
            this.tbNumR.Size = new System.Drawing.Size(63, 29);
            this.tbNumR.Style = Sunny.UI.UIStyle.Custom;
            this.tbNumR.StyleCustomMode = true;
            this.tbNumR.TabIndex = 110;
            this.tbNumR.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbNumR.Watermark = "";
            this.tbNumR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.winformTextBox_MouseUp);
            this.tbNumR.TextChanged += new System.EventHandler(this.tbNumRGB_TextChanged);
            // 
            // lbColor
            // 
            this.lbColor.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lbColor.Location = new System.Drawing.Point(10, 32);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(94, 40);
            this.lbColor.Style = Sunny.UI.UIStyle.Custom;
            this.lbColor.TabIndex = 107;
            this.lbColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCurrentColor
            // 
            this.tbCurrentColor.BackColor = System.Drawing.Color.White;
            this.tbCurrentColor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbCurrentColor.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.tbCurrentColor.Location = new System.Drawing.Point(267, 30);
            this.tbCurrentColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCurrentColor.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbCurrentColor.Name = "tbCurrentColor";
            this.tbCurrentColor.ShowText = false;
            this.tbCurrentColor.Size = new System.Drawing.Size(90, 29);
            this.tbCurrentColor.Style = Sunny.UI.UIStyle.Custom;
            this.tbCurrentColor.TabIndex = 106;
            this.tbCurrentColor.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbCurrentColor.Visible = false;
            this.tbCurrentColor.Watermark = "";
            // 
            // lbColorHex
            // 
            this.lbColorHex.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbColorHex.Location = new System.Drawing.Point(371, 30);
            this.lbColorHex.Name = "lbColorHex";
            this.lbColorHex.Size = new System.Drawing.Size(82, 29);
            this.lbColorHex.Style = Sunny.UI.UIStyle.Custom;
            this.lbColorHex.StyleCustomMode = true;
            this.lbColorHex.TabIndex = 26;
            this.lbColorHex.Text = "#FFFFFF";
            this.lbColorHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numLuminance
            // 
            this.numLuminance.Location = new System.Drawing.Point(394, 260);
            this.numLuminance.Name = "numLuminance";
            this.numLuminance.Size = new System.Drawing.Size(54, 29);
            this.numLuminance.TabIndex = 25;
            this.numLuminance.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numLuminance.Visible = false;
            // 
            // radioLuminance
            // 
            this.radioLuminance.AutoSize = true;
            this.radioLuminance.Location = new System.Drawing.Point(337, 262);
            this.radioLuminance.Name = "radioLuminance";
            this.radioLuminance.Size = new System.Drawing.Size(40, 25);
            this.radioLuminance.TabIndex = 24;
            this.radioLuminance.Text = "L:";
            this.radioLuminance.UseVisualStyleBackColor = true;
            this.radioLuminance.Visible = false;
            // 
            // numSaturation
            // 
            this.numSaturation.Location = new System.Drawing.Point(394, 225);
            this.numSaturation.Name = "numSaturation";
            this.numSaturation.Size = new System.Drawing.Size(54, 29);
            this.numSaturation.TabIndex = 23;
            this.numSaturation.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numSaturation.Visible = false;
            // 
            // radioSaturation
            // 
            this.radioSaturation.AutoSize = true;
            this.radioSaturation.Location = new System.Drawing.Point(337, 227);
            this.radioSaturation.Name = "radioSaturation";
            this.radioSaturation.Size = new System.Drawing.Size(41, 25);
            this.radioSaturation.TabIndex = 22;
            this.radioSaturation.Text = "S:";
            this.radioSaturation.UseVisualStyleBackColor = true;
            this.radioSaturation.Visible = false;
            // 
            // numHue
            // 
            this.numHue.Location = new System.Drawing.Point(394, 190);
            this.numHue.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.numHue.Name = "numHue";
            this.numHue.Size = new System.Drawing.Size(54, 29);
            this.numHue.TabIndex = 21;
            this.numHue.Visible = false;
            // 
            // radioHue
            // 
            this.radioHue.AutoSize = true;
            this.radioHue.Checked = true;
            this.radioHue.Location = new System.Drawing.Point(337, 192);
            this.radioHue.Name = "radioHue";
            this.radioHue.Size = new System.Drawing.Size(44, 25);
            this.radioHue.TabIndex = 20;
            this.radioHue.TabStop = true;
            this.radioHue.Text = "H:";
            this.radioHue.UseVisualStyleBackColor = true;
            this.radioHue.Visible = false;
            // 
            // numBlue
            // 
            this.numBlue.Location = new System.Drawing.Point(201, 46);
            this.numBlue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBlue.Name = "numBlue";
            this.numBlue.Size = new System.Drawing.Size(54, 29);
            this.numBlue.TabIndex = 19;
            this.numBlue.Visible = false;
            // 
            // radioBlue
            // 
            this.radioBlue.AutoSize = true;
            this.radioBlue.Location = new System.Drawing.Point(336, 138);
            this.radioBlue.Name = "radioBlue";
            this.radioBlue.Size = new System.Drawing.Size(42, 25);
            this.radioBlue.TabIndex = 18;
            this.radioBlue.Text = "B:";
            this.radioBlue.UseVisualStyleBackColor = true;
            // 
            // numGreen
            // 
            this.numGreen.Location = new System.Drawing.Point(201, 13);
            this.numGreen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numGreen.Name = "numGreen";
            this.numGreen.Size = new System.Drawing.Size(54, 29);
            this.numGreen.TabIndex = 17;
            this.numGreen.Visible = false;
            // 
            // radioGreen
            // 
            this.radioGreen.AutoSize = true;
            this.radioGreen.Location = new System.Drawing.Point(336, 105);
            this.radioGreen.Name = "radioGreen";
            this.radioGreen.Size = new System.Drawing.Size(44, 25);
            this.radioGreen.TabIndex = 16;
            this.radioGreen.Text = "G:";
            this.radioGreen.UseVisualStyleBackColor = true;
            // 
            // numRed
            // 
            this.numRed.Location = new System.Drawing.Point(201, -20);
            this.numRed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRed.Name = "numRed";
            this.numRed.Size = new System.Drawing.Size(54, 29);
            this.numRed.TabIndex = 15;
            this.numRed.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRed.Visible = false;
            // 
            // radioRed
            // 
            this.radioRed.AutoSize = true;
            this.radioRed.Location = new System.Drawing.Point(336, 72);
            this.radioRed.Name = "radioRed";
            this.radioRed.Size = new System.Drawing.Size(42, 25);
            this.radioRed.TabIndex = 14;
            this.radioRed.Text = "R:";
            this.radioRed.UseVisualStyleBackColor = true;
            // 
            // colorSlider
            // 
            this.colorSlider.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colorSlider.ColorMode = MechanikaDesign.WinForms.UI.ColorPicker.ColorModes.Hue;
            this.colorSlider.ColorRGB = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorSlider.Location = new System.Drawing.Point(279, 78);
            this.colorSlider.Margin = new System.Windows.Forms.Padding(13, 16, 13, 16);
            this.colorSlider.Name = "colorSlider";
            this.colorSlider.NubColor = System.Drawing.Color.White;
            this.colorSlider.Position = 130;
            this.colorSlider.Size = new System.Drawing.Size(42, 205);
            this.colorSlider.TabIndex = 2;
            this.colorSlider.ColorChanged += new MechanikaDesign.WinForms.UI.ColorPicker.ColorSliderVertical.ColorChangedEventHandler(this.colorSlider_ColorChanged);
            // 
            // colorBox2D
            // 
            this.colorBox2D.ColorMode = MechanikaDesign.WinForms.UI.ColorPicker.ColorModes.Hue;
            this.colorBox2D.ColorRGB = System.Drawing.Color.Red;
            this.colorBox2D.Location = new System.Drawing.Point(10, 78);
            this.colorBox2D.Margin = new System.Windows.Forms.Padding(13, 16, 13, 16);
            this.colorBox2D.Name = "colorBox2D";
            this.colorBox2D.Size = new System.Drawing.Size(268, 205);
            this.colorBox2D.TabIndex = 1;
            this.colorBox2D.ColorChanged += new MechanikaDesign.WinForms.UI.ColorPicker.ColorBox2D.ColorChangedEventHandler(this.colorBox2D_ColorChanged);
            // 
            // btnSetDPIStageColor
            // 
            this.btnSetDPIStageColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetDPIStageColor.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDPIStageColor.FillColor2 = System.Drawing.Color.WhiteSmoke;
            this.btnSetDPIStageColor.FillHoverColor = System.Drawing.Color.Black;
            this.btnSetDPIStageColor.FillPressColor = System.Drawing.Color.Black;
            this.btnSetDPIStageColor.FillSelectedColor = System.Drawing.Color.Black;
            this.btnSetDPIStageColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetDPIStageColor.ForeColor = System.Drawing.Color.Black;
            this.btnSetDPIStageColor.Location = new System.Drawing.Point(327, 349);
            this.btnSetDPIStageColor.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetDPIStageColor.Name = "btnSetDPIStageColor";
            this.btnSetDPIStageColor.RectColor = System.Drawing.Color.Black;
            this.btnSetDPIStageColor.Size = new System.Drawing.Size(144, 35);
            this.btnSetDPIStageColor.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetDPIStageColor.StyleCustomMode = true;
            this.btnSetDPIStageColor.TabIndex = 18;
            this.btnSetDPIStageColor.Text = "Apply";
            this.btnSetDPIStageColor.Click += new System.EventHandler(this.btnSetDPIStageColor_Click);
            // 
            // ColorPickerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(485, 396);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.Controls.Add(this.btnSetDPIStageColor);
            this.Controls.Add(this.gboxColor);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorPickerForm";
            this.Padding = new System.Windows.Forms.Padding(0, 29, 0, 0);
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(58)))), ((int)(((byte)(92)))));
            this.ShowIcon = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "Color picker";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(21)))), ((int)(((byte)(21)))));
            this.TitleHeight = 29;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.gboxColor.ResumeLayout(false);
            this.gboxColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLuminance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).EndInit();
            this.ResumeLayout(false);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public UIGroupBox gboxColor;
        UITextBox tbCurrentColor;   //当前颜色存放的框
        public UILabel lbColorHex;      //颜色16进制显示
        /// <summary>
        /// These numeric controls are hidden but still receive values in UpdateControlValues, so
        /// their Maximum limits (255 for RGB, 359 for hue, the default 100 for S and L) still
        /// apply.
        /// </summary>
        private NumericUpDown numLuminance; //L、S、H、R、G、B设置2个控件
        private RadioButton radioLuminance;
        private NumericUpDown numSaturation;
        private RadioButton radioSaturation;
        private NumericUpDown numHue;
        private RadioButton radioHue;
        private NumericUpDown numBlue;
        private RadioButton radioBlue;
        private NumericUpDown numGreen;
        private RadioButton radioGreen;
        private NumericUpDown numRed;
        private RadioButton radioRed;
        private ColorSliderVertical colorSlider;    //右侧亮度选择条
        private ColorBox2D colorBox2D;  //左侧调色板
        public UIButton btnSetDPIStageColor;
        UILabel lbColor;
        public UITextBox tbNumB;
        public UITextBox tbNumG;
        public UITextBox tbNumR;
        #endregion

        #region 变量
        //用最接近我们想象的颜色模型HSL来表示HsL的颜色模型
        HslColor hslColor = HslColor.FromAhsl(255);
        private ColorModes colorMode = ColorModes.Hue;//保存L、S、H、R、G、B六种模式

        /// <summary>
        /// 向拾色器传递顏色值数据并显示
        /// </summary>
        public Color colorRgb = Color.Empty;//存储颜色的变量
        /// <summary>
        /// Raised while one control is written from code, so that ColorChanged handlers fired by
        /// that write return without acting instead of echoing back.
        /// </summary>
        private bool bInternalChange = false;//避免无限循环
        public bool Confirmed;//标志是否确认修改颜色
        /// <summary>
        /// Set by a mouse-up in an RGB text box and cleared only when the 2D box raises its own
        /// event; nothing shown here reads it.
        /// </summary>
        public bool bChangeRGBEnable;
        #endregion

        #region 颜色模式下拉框事件
        //设置交互界面
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateControlValues()
        {
            try
            {

                // Writing the text boxes below fires tbNumRGB_TextChanged, and its call into
                // colorBox2D_ColorChanged returns early only because this flag is up.
                bInternalChange = true;
                //直接设置RGB颜色值为空间模型控件大小
                ////最大值为 255超出最大值会报错提示
                numRed.Value = colorRgb.R;
                numGreen.Value = colorRgb.G;
                numBlue.Value = colorRgb.B;
                //设置HSL值乘以100以百分比显示
                //数据类型转换
                numHue.Value = (int)((decimal)hslColor.H * 360);
                // Each of these assignments fires tbNumRGB_TextChanged for that box.
                tbNumR.Text = colorRgb.R.ToString();
                tbNumG.Text = colorRgb.G.ToString();
                tbNumB.Text = colorRgb.B.ToString();
                Console.WriteLine(numHue.Value);
                numSaturation.Value = (int)((decimal)hslColor.S * 100);
                numLuminance.Value = (int)((decimal)hslColor.L * 100);

                bInternalChange = false;
            }
            catch (System.Exception ex)
            {
                // Lowering the flag here keeps later picker events from being ignored for good
                // after a failed write.
                bInternalChange = false;
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region  拾色器事件处理
        //左侧2D颜色拾色器事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void colorBox2D_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            // A null sender means tbNumRGB_TextChanged made the call, so the flag is left alone.
            if (sender != null)
                bChangeRGBEnable = false;
            //如果不是当前正在使用三维颜色拾色器，拾色【左侧拾色器和 右侧拾色条】 则不做操作，反之同理
            if (bInternalChange == false)
            {
                //拾色器选择的颜色HslColor转换成RGB颜色
                hslColor = colorBox2D.ColorHSL;
                colorRgb = hslColor.RgbValue;
                // The flag keeps the slider's ColorChanged handler from pushing the colour
                // straight back into the box.
                bInternalChange = true;//标记正在使用三角色拾色器
                colorSlider.ColorHSL = hslColor;
                bInternalChange = false;//取消正在使用三维拾色器标志
                lbColor.BackColor = colorRgb;//当前颜色值显示在指定控件上
                lbColorHex.Text = ColorTranslator.ToHtml(colorRgb);//HTML格式字符串#FFFFFF
                UpdateControlValues();
            }
        }
        #endregion

        #region 界面控件事件处理
        //右侧彩色条位置改变事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void colorSlider_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            //如果不是当前正在使用三维颜色拾色器，拾色【左侧拾色器和 右侧拾色条】 则不做操作，反之同理
            if (bInternalChange == false)
            {
                //HL颜色空间模型的颜色HslColor转换成RGB颜色
                hslColor = colorSlider.ColorHSL;
                colorRgb = hslColor.RgbValue;

                // Same guard in the other direction: the box's handler ignores the change this
                // write causes.
                bInternalChange = true;//标记正在使用三角色拾色器

                colorBox2D.ColorHSL = hslColor;//HslColor转换成HSL颜色模型
                bInternalChange = false;//取消正在使用三维拾色器标志

                lbColor.BackColor = colorRgb;//当前颜色值显示在指定控件上
                lbColorHex.Text = ColorTranslator.ToHtml(colorRgb);//HTML格式字符串#FFFFFF
                UpdateControlValues();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSetDPIStageColor_Click(object sender, EventArgs e)
        {
            // Closing from the title bar leaves this false, so the caller can tell Apply apart
            // from cancel.
            Confirmed = true;      //按确定标志改为真
            Close();            //关闭拾色器
        }
        //RGB文本框值被改变时应用颜色
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbNumRGB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or non-numeric text makes Convert.ToInt32 throw, and the empty catch
                // leaves all boxes as they are.
                if (CheckRGBValue() == true)
                {
                    // The box is reset only once the text parses, so invalid text keeps the
                    // colour shown.
                    colorBox2D.ColorHSL = new HslColor(255, 255, 0, 0);
                    // The text is parsed as base 10; the value is only used here because
                    // CheckRGBValue has already accepted all three boxes.
                    colorBox2D.SetRGBValue(Color.FromArgb(Convert.ToInt32(tbNumR.Text, 10), Convert.ToInt32(tbNumG.Text, 10),
                        Convert.ToInt32(tbNumB.Text, 10)));
                    //趁热打铁,当彩条值改变时把颜色反馈回去
                    colorBox2D_ColorChanged(null, null);
                }
                else
                {
                    // Each reset fires this handler again. For example, with R = 300 and G, B =
                    // 10, setting R to "255" applies (255,10,10), then G and B follow, so the
                    // colour ends as white (255,255,255).
                    tbNumR.Text = "255";
                    tbNumG.Text = "255";
                    tbNumB.Text = "255";
                }
            }
            catch (Exception)
            {

            }
        }

        //输入相应的数值，才能够判断是否保存成功
        public bool CheckRGBValue()
        {
            //判断输入的值是否合法
            bool bR = (Convert.ToInt32(tbNumR.Text, 10) >= 0 && Convert.ToInt32(tbNumR.Text, 10) <= 255);
            bool bG = (Convert.ToInt32(tbNumG.Text, 10) >= 0 && Convert.ToInt32(tbNumG.Text, 10) <= 255);
            bool bB = (Convert.ToInt32(tbNumB.Text, 10) >= 0 && Convert.ToInt32(tbNumB.Text, 10) <= 255);
            // All three channels must lie in 0..255 inclusive; one bad channel rejects the whole
            // colour.
            if (true == bR && true == bG && true == bB)
            {
                return true;
            }
            return false;
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColorPickerForm()
        {
            InitializeComponent();
            // Any other language string keeps the designer text, "Color picker" and "Apply".
            if (DriverCore.Utils.IniLanguageData.getInstance().strLanguage == "EN")
            {
                this.Text = "Color Picker";
                btnSetDPIStageColor.Text = "Apply";
            }
            if (DriverCore.Utils.IniLanguageData.getInstance().strLanguage == "CN")
            {
                this.Text = "修改颜色";
                btnSetDPIStageColor.Text = "设置";
            }
            if (DriverCore.Utils.IniLanguageData.getInstance().strLanguage == "JP")
            {
                this.Text = "色を変えます";
                btnSetDPIStageColor.Text = "設置します";
            }
            if (DriverCore.Utils.IniLanguageData.getInstance().strLanguage == "KR")
            {
                this.Text = "색상 수정";
                btnSetDPIStageColor.Text = "설정";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void winformTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Marks the RGB change as coming from the user; colorBox2D_ColorChanged clears it when
            // the 2D box itself raises an event.
            bChangeRGBEnable = true;
        }


    }
}
