/*
 * Runs a colour-picker dialog where a colour is chosen with a 2D colour box and vertical slider,
 * preset swatch buttons, or typed R, G and B text boxes, and all of these are kept in step. The
 * slider and box handlers copy the picked colour into currentHsl and colorRgb, mirror it into the
 * other control, update the preview label, and then refresh the numeric fields and text boxes
 * through UpdateTextBoxes. The isUpdating flag mutes a control's change handler while the form
 * itself is writing into it. Typed RGB values only take effect once bChangeRGBEnable is set by a
 * mouse-up in an RGB box. The OK button sets the public bOK and closes, leaving the picked colour
 * in the public colorRgb.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using MechanikaDesign.WinForms.UI.ColorPicker;
using DriverCore.Utils;
namespace DriverCore.View
{
	public class ColorPickerForm2 : UIForm
	{
        //载入文件路径
        public string path = AppDomain.CurrentDomain.BaseDirectory + "Config\\";

        public UIButton btn;

		/// <summary>
		/// Working HSL colour; each handler that changes the colour also updates colorRgb from it.
		/// </summary>
		private HslColor currentHsl = HslColor.FromAhsl(byte.MaxValue);

		private ColorModes colorMode = ColorModes.Hue;

		public Color colorRgb = Color.Empty;

		/// <summary>
		/// True while the form writes into a control, so that control's change handler returns at
		/// once instead of feeding the value back.
		/// </summary>
		private bool isUpdating;

		/// <summary>
		/// Stays false until the user releases the mouse in an RGB text box, and nothing here
		/// resets it. Until then, typed text and the red/green/blue up-downs don't change the
		/// colour.
		/// </summary>
		public bool bChangeRGBEnable;

		/// <summary>
		/// Set only by the OK button just before the form closes.
		/// </summary>
		public bool bOK;

        private IContainer components;

        private Label labelHex;

		private Label labelCurrent;

		public UITextBox textboxHexColor;

		public UILabel labelCurrentColor;

        public UIButton btnSetDPIStageColor;

		private ColorSliderVertical colorSlider;

		private ColorBox2D colorBox2D;

		private RadioButton radioHue;

		private NumericUpDown numHue;

		private RadioButton radioSaturation;

		private NumericUpDown numSaturation;

		private RadioButton radioLuminance;

		private NumericUpDown numLuminance;

		public UIButton uiButton5;

		public UIButton uiButton4;

		public UIButton uiButton3;

		public UIButton uiButton2;

		public UIButton uiButton1;

		public UIButton btnDefaultRed;

		private RadioButton radioBlue;

		private RadioButton radioGreen;

		private RadioButton radioRed;

		public UITextBox tbNumB;

		public UITextBox tbNumR;

		public UITextBox tbNumG;

		private NumericUpDown numGreen;

		private NumericUpDown numRed;

		private NumericUpDown numBlue;


		

		private UILine uiLine1;


		public ColorPickerForm2()
		{
            InitializeComponent();
			// Both colour controls start in the same mode as colorMode, which is Hue.
			colorBox2D.ColorMode = colorMode;
			colorSlider.ColorMode = colorMode;

            // The Bitmap constructor throws if the file is missing. Dispose releases this image.
            this.BackgroundImage = new Bitmap(path + IniLanguageData.getInstance().strDefaultUIFolder + @"\主页背景.png");
        }








		private void ColorChangedIgnored(object sender, ColorChangedEventArgs e)
		{
		}

		private void EventIgnored(object sender, EventArgs e)
		{
		}

		private void colorSlider_ColorChanged(object sender, ColorChangedEventArgs e)
		{
			if (!isUpdating)
			{
				this.currentHsl = colorSlider.ColorHSL;
				colorRgb = this.currentHsl.RgbValue;
				// Guarded so the box's own ColorChanged handler ignores this push and doesn't
				// write back into the slider.
				isUpdating = true;
				colorBox2D.ColorHSL = this.currentHsl;
				isUpdating = false;
				labelCurrentColor.BackColor = colorRgb;
				// For a colour such as (255, 128, 0), the text becomes "#FF8000".
				textboxHexColor.Text = ColorTranslator.ToHtml(colorRgb);
				labelCurrentColor.Text = ColorTranslator.ToHtml(colorRgb);
				UpdateTextBoxes();
			}
		}

		private void colorBox2D_ColorChanged(object sender, ColorChangedEventArgs e)
		{
			if (!isUpdating)
			{
				this.currentHsl = colorBox2D.ColorHSL;
				colorRgb = this.currentHsl.RgbValue;
				isUpdating = true;
				colorSlider.ColorHSL = this.currentHsl;
				isUpdating = false;
				labelCurrentColor.BackColor = colorRgb;
				textboxHexColor.Text = ColorTranslator.ToHtml(colorRgb);
				labelCurrentColor.Text = ColorTranslator.ToHtml(colorRgb);
                // Repaints the preview now rather than waiting for the next paint cycle.
                labelCurrentColor.Refresh();
                UpdateTextBoxes();
			}
		}

		private void radioColorMode_CheckedChanged(object sender, EventArgs e)
		{
			if (sender == radioRed)
			{
				colorMode = ColorModes.Red;
			}
			else if (sender == radioGreen)
			{
				colorMode = ColorModes.Green;
			}
			else if (sender == radioBlue)
			{
				colorMode = ColorModes.Blue;
			}
			else if (sender == radioHue)
			{
				colorMode = ColorModes.Hue;
			}
			else if (sender == radioSaturation)
			{
				colorMode = ColorModes.Saturation;
			}
			else if (sender == radioLuminance)
			{
				colorMode = ColorModes.Luminance;
			}
			// Both controls must share one mode, or the slider would control a different axis from
			// the one the box leaves free.
			colorSlider.ColorMode = colorMode;
			colorBox2D.ColorMode = colorMode;
		}

		private void UpdateTextBoxes()
		{
			try
			{
				// Guards the hue, saturation and luminance fields so their ValueChanged handlers
				// skip this update. The red/green/blue handlers check bChangeRGBEnable instead.
				isUpdating = true;
				numRed.Value = colorRgb.R;
				numGreen.Value = colorRgb.G;
				numBlue.Value = colorRgb.B;
				tbNumR.Text = colorRgb.R.ToString();
				tbNumG.Text = colorRgb.G.ToString();
				tbNumB.Text = colorRgb.B.ToString();
				tbNumR.Refresh();
				tbNumG.Refresh();
				tbNumB.Refresh();
				// H runs from 0 to 1, so H = 1.0 gives 360, above numHue's maximum of 359, and is
				// clamped to 359.
				if ((int)((decimal)currentHsl.H * 360m) > numHue.Maximum)
				{
					numHue.Value = numHue.Maximum;
				}
				else
				{
					numHue.Value = (int)((decimal)currentHsl.H * 360m);
				}
				// The value is truncated rather than rounded, for example S = 0.505 gives 50.
				numSaturation.Value = (int)((decimal)currentHsl.S * 100m);
				numLuminance.Value = (int)((decimal)currentHsl.L * 100m);
				isUpdating = false;
			}
			catch (Exception ex)
			{
				// Clears the flag after an out-of-range Value throws; otherwise every later change
				// event would be ignored.
				isUpdating = false;
				Console.WriteLine(ex.Message);
			}
		}

		private void SetRgbColor(Color color)
		{
			// Only the HSL fields are written under the guard. The slider and box are assigned
			// after it is cleared, so their change handlers are not muted.
			currentHsl = HslColor.FromColor(color);
			colorRgb = color;
			isUpdating = true;
			numHue.Value = (int)((decimal)currentHsl.H * 360m);
			numSaturation.Value = (int)((decimal)currentHsl.S * 100m);
			numLuminance.Value = (int)((decimal)currentHsl.L * 100m);
			isUpdating = false;
			colorSlider.ColorHSL = currentHsl;
			colorBox2D.ColorHSL = currentHsl;
		}

		private void SetHslColor(HslColor color)
		{
			currentHsl = color;
			colorRgb = color.RgbValue;
			isUpdating = true;
			numRed.Value = colorRgb.R;
			numGreen.Value = colorRgb.G;
			numBlue.Value = colorRgb.B;
			isUpdating = false;
			colorSlider.ColorHSL = currentHsl;
			colorBox2D.ColorHSL = currentHsl;
		}

		private void numHue_ValueChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				// Whole degrees are turned back into a 0..1 hue, for example 180 gives 0.5.
				HslColor color = HslColor.FromAhsl((int)numHue.Value / 360f, currentHsl.S, currentHsl.L);
				SetHslColor(color);
			}
		}

		private void numSaturation_ValueChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				HslColor color = HslColor.FromAhsl(currentHsl.A, currentHsl.H, (int)numSaturation.Value / 100f, currentHsl.L);
				SetHslColor(color);
			}
		}

		private void numLuminance_ValueChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				HslColor color = HslColor.FromAhsl(currentHsl.A, currentHsl.H, currentHsl.S, (int)numLuminance.Value / 100f);
				SetHslColor(color);
			}
		}

		private void btnSetDPIStageColor_Click(object sender, EventArgs e)
		{
			bOK = true;
			Close();
		}

		private void labelHex_Click(object sender, EventArgs e)
		{
		}

		private void ColorPickerForm2_Load(object sender, EventArgs e)
		{
		}

		private void tbNum_MouseUp(object sender, MouseEventArgs e)
		{
			bChangeRGBEnable = true;
		}

		public bool CheckRGBValue()
		{
			// Text that isn't a base-10 integer makes Convert throw, and tbNum_TextChanged's catch
			// swallows the exception.
			bool bRedInRange = Convert.ToInt32(tbNumR.Text, 10) >= 0 && Convert.ToInt32(tbNumR.Text, 10) <= 255;
			bool bGreenInRange = Convert.ToInt32(tbNumG.Text, 10) >= 0 && Convert.ToInt32(tbNumG.Text, 10) <= 255;
			bool bBlueInRange = Convert.ToInt32(tbNumB.Text, 10) >= 0 && Convert.ToInt32(tbNumB.Text, 10) <= 255;
			if (bRedInRange && bGreenInRange && bBlueInRange)
			{
				return true;
			}
			return false;
		}

		private void tbNum_TextChanged(object sender, EventArgs e)
		{
			if (bChangeRGBEnable)
			{
				try
				{
					if (CheckRGBValue())
					{
						// Resetting the box to a fixed HSL first means the following SetRGBValue is
						// always a change, so the box repaints even when the typed RGB equals its
						// current colour. Invalid text leaves the box as it is.
						colorBox2D.ColorHSL = new HslColor(byte.MaxValue, 255.0, 0.0, 0.0);
						colorBox2D.SetRGBValue(Color.FromArgb(Convert.ToInt32(tbNumR.Text, 10), Convert.ToInt32(tbNumG.Text, 10), Convert.ToInt32(tbNumB.Text, 10)));
						// Called directly with null arguments, because the handler reads only
						// colorBox2D and ignores its parameters.
						colorBox2D_ColorChanged(null, null);
					}
					else
					{
						// A value out of range, such as 300, sets all three boxes to 255. Each
						// assignment raises TextChanged again.
						tbNumR.Text = "255";
						tbNumG.Text = "255";
						tbNumB.Text = "255";
					}
				}
				catch (Exception)
				{
				}
			}
		}

		private void numRed_ValueChanged(object sender, EventArgs e)
		{
			if (bChangeRGBEnable)
			{
				// Same reset as in tbNum_TextChanged, so the RGB value that follows always counts
				// as a change for the box.
				colorBox2D.ColorHSL = new HslColor(byte.MaxValue, 255.0, 0.0, 0.0);
				colorBox2D.SetRGBValue(Color.FromArgb((int)numRed.Value, (int)numGreen.Value, (int)numBlue.Value));
				colorBox2D_ColorChanged(null, null);
			}
		}

		private void numGreen_ValueChanged(object sender, EventArgs e)
		{
			if (bChangeRGBEnable)
			{
				colorBox2D.ColorHSL = new HslColor(byte.MaxValue, 255.0, 0.0, 0.0);
				colorBox2D.SetRGBValue(Color.FromArgb((int)numRed.Value, (int)numGreen.Value, (int)numBlue.Value));
				colorBox2D_ColorChanged(null, null);
			}
		}

		private void numBlue_ValueChanged(object sender, EventArgs e)
		{
			if (bChangeRGBEnable)
			{
				colorBox2D.ColorHSL = new HslColor(byte.MaxValue, 255.0, 0.0, 0.0);
				colorBox2D.SetRGBValue(Color.FromArgb((int)numRed.Value, (int)numGreen.Value, (int)numBlue.Value));
				colorBox2D_ColorChanged(null, null);
			}
		}

		private void btnDefaultColor_Click(object sender, EventArgs e)
		{
			// Every swatch shares this handler, and its FillColor is the preset colour to apply.
			UIButton uIButton = (UIButton)sender;
			colorBox2D.SetRGBValue(uIButton.FillColor);
			colorBox2D_ColorChanged(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The background bitmap was loaded from a file by the constructor.
			if (disposing)
			{
				BackgroundImage?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The hex box, the HSL fields and the red/green/blue up-downs are
		/// hidden, but handlers still read and write them as state.
		/// </summary>
		private void InitializeComponent()
		{
			labelHex = new Label();
			labelCurrent = new Label();
			textboxHexColor = new UITextBox();
			labelCurrentColor = new UILabel();
			btnSetDPIStageColor = new UIButton();
			colorSlider = new ColorSliderVertical();
			colorBox2D = new ColorBox2D();
			radioHue = new RadioButton();
			numHue = new NumericUpDown();
			radioSaturation = new RadioButton();
			numSaturation = new NumericUpDown();
			radioLuminance = new RadioButton();
			numLuminance = new NumericUpDown();
			uiButton5 = new UIButton();
			uiButton4 = new UIButton();
			uiButton3 = new UIButton();
			uiButton2 = new UIButton();
			uiButton1 = new UIButton();
			btnDefaultRed = new UIButton();
			radioBlue = new RadioButton();
			radioGreen = new RadioButton();
			radioRed = new RadioButton();
			tbNumB = new UITextBox();
			tbNumR = new UITextBox();
			tbNumG = new UITextBox();
			numGreen = new NumericUpDown();
			numRed = new NumericUpDown();
			numBlue = new NumericUpDown();
			uiLine1 = new UILine();
			((ISupportInitialize)numHue).BeginInit();
			((ISupportInitialize)numSaturation).BeginInit();
			((ISupportInitialize)numLuminance).BeginInit();
			((ISupportInitialize)numGreen).BeginInit();
			((ISupportInitialize)numRed).BeginInit();
			((ISupportInitialize)numBlue).BeginInit();
			SuspendLayout();
			labelHex.AutoSize = true;
			labelHex.ForeColor = Color.White;
			labelHex.Location = new Point(454, 108);
			labelHex.Name = "labelHex";
			labelHex.Size = new Size(32, 16);
			labelHex.TabIndex = 8;
			labelHex.Text = "Hex";
			labelHex.Visible = false;
			labelHex.Click += labelHex_Click;
			labelCurrent.AutoSize = true;
			labelCurrent.ForeColor = Color.White;
			labelCurrent.Location = new Point(454, 87);
			labelCurrent.Name = "labelCurrent";
			labelCurrent.Size = new Size(64, 16);
			labelCurrent.TabIndex = 6;
			labelCurrent.Text = "Current";
			labelCurrent.Visible = false;
			textboxHexColor.Cursor = Cursors.IBeam;
			textboxHexColor.DoubleValue = 1.0;
			textboxHexColor.FillColor = Color.FromArgb(19, 62, 90);
			textboxHexColor.Font = new Font("MiSans", 12f);
			textboxHexColor.ForeColor = Color.White;
			textboxHexColor.IntValue = 1;
			textboxHexColor.Location = new Point(454, 134);
			textboxHexColor.Margin = new Padding(4, 5, 4, 5);
			textboxHexColor.MinimumSize = new Size(1, 16);
			textboxHexColor.Name = "textboxHexColor";
			textboxHexColor.Padding = new Padding(5);
			textboxHexColor.Radius = 10;
			textboxHexColor.RectColor = Color.FromArgb(41, 157, 205);
			textboxHexColor.ShowText = false;
			textboxHexColor.Size = new Size(71, 26);
			textboxHexColor.Style = UIStyle.Custom;
			textboxHexColor.StyleCustomMode = true;
			textboxHexColor.TabIndex = 113;
			textboxHexColor.Text = "1";
			textboxHexColor.TextAlignment = ContentAlignment.MiddleRight;
			textboxHexColor.Visible = false;
			textboxHexColor.Watermark = "";
			labelCurrentColor.BackColor = Color.Transparent;
			labelCurrentColor.Font = new Font("MiSans", 12f);
			labelCurrentColor.ForeColor = Color.White;
			labelCurrentColor.Location = new Point(360, 156);
			labelCurrentColor.Name = "labelCurrentColor";
			labelCurrentColor.Size = new Size(105, 23);
			labelCurrentColor.Style = UIStyle.Custom;
			labelCurrentColor.StyleCustomMode = true;
			labelCurrentColor.TabIndex = 131;
			labelCurrentColor.Text = "#FFFFFF";
			labelCurrentColor.TextAlign = ContentAlignment.MiddleCenter;
			btnSetDPIStageColor.Cursor = Cursors.Hand;
			btnSetDPIStageColor.FillColor = Color.Transparent;
			btnSetDPIStageColor.FillColor2 = Color.Transparent;
			btnSetDPIStageColor.FillHoverColor = Color.FromArgb(18, 58, 84);
			btnSetDPIStageColor.FillPressColor = Color.FromArgb(18, 58, 84);
			btnSetDPIStageColor.FillSelectedColor = Color.FromArgb(18, 58, 84);
			btnSetDPIStageColor.Font = new Font("Microsoft YaHei", 12f);
			btnSetDPIStageColor.Location = new Point(364, 297);
			btnSetDPIStageColor.MinimumSize = new Size(1, 1);
			btnSetDPIStageColor.Name = "btnSetDPIStageColor";
			btnSetDPIStageColor.RectColor = Color.FromArgb(116, 59, 188);
			btnSetDPIStageColor.Size = new Size(103, 35);
			btnSetDPIStageColor.Style = UIStyle.Custom;
			btnSetDPIStageColor.StyleCustomMode = true;
			btnSetDPIStageColor.TabIndex = 132;
			btnSetDPIStageColor.Text = "OK";
			btnSetDPIStageColor.TipsFont = new Font("PMingLiU", 9f);
			btnSetDPIStageColor.Click += btnSetDPIStageColor_Click;
			colorSlider.ColorMode = ColorModes.Hue;
			colorSlider.ColorRGB = Color.FromArgb(255, 0, 0);
			colorSlider.Location = new Point(266, 49);
			colorSlider.Margin = new Padding(10);
			colorSlider.Name = "colorSlider";
			colorSlider.NubColor = Color.White;
			colorSlider.Position = 130;
			colorSlider.Size = new Size(40, 233);
			colorSlider.TabIndex = 134;
			colorSlider.ColorChanged += colorSlider_ColorChanged;
			colorBox2D.ColorMode = ColorModes.Hue;
			colorBox2D.ColorRGB = Color.Red;
			colorBox2D.Location = new Point(18, 49);
			colorBox2D.Name = "colorBox2D";
			colorBox2D.Size = new Size(245, 233);
			colorBox2D.TabIndex = 133;
			colorBox2D.ColorChanged += colorBox2D_ColorChanged;
			radioHue.AutoSize = true;
			radioHue.Checked = true;
			radioHue.Location = new Point(317, 199);
			radioHue.Name = "radioHue";
			radioHue.Size = new Size(42, 20);
			radioHue.TabIndex = 141;
			radioHue.TabStop = true;
			radioHue.Text = "H:";
			radioHue.UseVisualStyleBackColor = true;
			radioHue.Visible = false;
			numHue.Location = new Point(360, 199);
			numHue.Maximum = new decimal(new int[4] { 359, 0, 0, 0 });
			numHue.Name = "numHue";
			numHue.Size = new Size(54, 26);
			numHue.TabIndex = 142;
			numHue.Visible = false;
			radioSaturation.AutoSize = true;
			radioSaturation.Location = new Point(317, 223);
			radioSaturation.Name = "radioSaturation";
			radioSaturation.Size = new Size(42, 20);
			radioSaturation.TabIndex = 143;
			radioSaturation.Text = "S:";
			radioSaturation.UseVisualStyleBackColor = true;
			radioSaturation.Visible = false;
			numSaturation.Location = new Point(360, 223);
			numSaturation.Name = "numSaturation";
			numSaturation.Size = new Size(54, 26);
			numSaturation.TabIndex = 144;
			numSaturation.Value = new decimal(new int[4] { 100, 0, 0, 0 });
			numSaturation.Visible = false;
			radioLuminance.AutoSize = true;
			radioLuminance.Location = new Point(317, 247);
			radioLuminance.Name = "radioLuminance";
			radioLuminance.Size = new Size(42, 20);
			radioLuminance.TabIndex = 145;
			radioLuminance.Text = "L:";
			radioLuminance.UseVisualStyleBackColor = true;
			radioLuminance.Visible = false;
			numLuminance.Location = new Point(360, 247);
			numLuminance.Name = "numLuminance";
			numLuminance.Size = new Size(54, 26);
			numLuminance.TabIndex = 146;
			numLuminance.Value = new decimal(new int[4] { 100, 0, 0, 0 });
			numLuminance.Visible = false;
			uiButton5.Cursor = Cursors.Hand;
			uiButton5.FillColor = Color.Magenta;
			uiButton5.FillColor2 = Color.Transparent;
			uiButton5.FillHoverColor = Color.Magenta;
			uiButton5.FillPressColor = Color.Magenta;
			uiButton5.FillSelectedColor = Color.Magenta;
			uiButton5.Font = new Font("MiSans", 12f);
			uiButton5.Location = new Point(189, 297);
			uiButton5.MinimumSize = new Size(1, 1);
			uiButton5.Name = "uiButton5";
			uiButton5.Radius = 35;
			uiButton5.RectColor = Color.White;
			uiButton5.Size = new Size(35, 35);
			uiButton5.Style = UIStyle.Custom;
			uiButton5.StyleCustomMode = true;
			uiButton5.TabIndex = 152;
			uiButton5.TipsFont = new Font("PMingLiU", 9f);
			uiButton5.Click += btnDefaultColor_Click;
			uiButton4.Cursor = Cursors.Hand;
			uiButton4.FillColor = Color.Yellow;
			uiButton4.FillColor2 = Color.Transparent;
			uiButton4.FillHoverColor = Color.Yellow;
			uiButton4.FillPressColor = Color.Yellow;
			uiButton4.FillSelectedColor = Color.Yellow;
			uiButton4.Font = new Font("MiSans", 12f);
			uiButton4.Location = new Point(246, 297);
			uiButton4.MinimumSize = new Size(1, 1);
			uiButton4.Name = "uiButton4";
			uiButton4.Radius = 35;
			uiButton4.RectColor = Color.White;
			uiButton4.Size = new Size(35, 35);
			uiButton4.Style = UIStyle.Custom;
			uiButton4.StyleCustomMode = true;
			uiButton4.TabIndex = 151;
			uiButton4.TipsFont = new Font("PMingLiU", 9f);
			uiButton4.Click += btnDefaultColor_Click;
			uiButton3.Cursor = Cursors.Hand;
			uiButton3.FillColor = Color.FromArgb(116, 59, 188);
			uiButton3.FillColor2 = Color.Transparent;
			uiButton3.FillHoverColor = Color.FromArgb(116, 59, 188);
			uiButton3.FillPressColor = Color.FromArgb(116, 59, 188);
			uiButton3.FillSelectedColor = Color.FromArgb(116, 59, 188);
			uiButton3.Font = new Font("MiSans", 12f);
			uiButton3.Location = new Point(303, 297);
			uiButton3.MinimumSize = new Size(1, 1);
			uiButton3.Name = "uiButton3";
			uiButton3.Radius = 35;
			uiButton3.RectColor = Color.White;
			uiButton3.Size = new Size(35, 35);
			uiButton3.Style = UIStyle.Custom;
			uiButton3.StyleCustomMode = true;
			uiButton3.TabIndex = 150;
			uiButton3.TipsFont = new Font("PMingLiU", 9f);
			uiButton3.Click += btnDefaultColor_Click;
			uiButton2.Cursor = Cursors.Hand;
			uiButton2.FillColor = Color.Lime;
			uiButton2.FillColor2 = Color.Transparent;
			uiButton2.FillHoverColor = Color.Lime;
			uiButton2.FillPressColor = Color.Lime;
			uiButton2.FillSelectedColor = Color.Lime;
			uiButton2.Font = new Font("MiSans", 12f);
			uiButton2.Location = new Point(132, 297);
			uiButton2.MinimumSize = new Size(1, 1);
			uiButton2.Name = "uiButton2";
			uiButton2.Radius = 35;
			uiButton2.RectColor = Color.White;
			uiButton2.Size = new Size(35, 35);
			uiButton2.Style = UIStyle.Custom;
			uiButton2.StyleCustomMode = true;
			uiButton2.TabIndex = 149;
			uiButton2.TipsFont = new Font("PMingLiU", 9f);
			uiButton2.Click += btnDefaultColor_Click;
			uiButton1.Cursor = Cursors.Hand;
			uiButton1.FillColor = Color.Cyan;
			uiButton1.FillColor2 = Color.Transparent;
			uiButton1.FillHoverColor = Color.Cyan;
			uiButton1.FillPressColor = Color.Cyan;
			uiButton1.FillSelectedColor = Color.Cyan;
			uiButton1.Font = new Font("MiSans", 12f);
			uiButton1.Location = new Point(75, 297);
			uiButton1.MinimumSize = new Size(1, 1);
			uiButton1.Name = "uiButton1";
			uiButton1.Radius = 35;
			uiButton1.RectColor = Color.White;
			uiButton1.Size = new Size(35, 35);
			uiButton1.Style = UIStyle.Custom;
			uiButton1.StyleCustomMode = true;
			uiButton1.TabIndex = 148;
			uiButton1.TipsFont = new Font("PMingLiU", 9f);
			uiButton1.Click += btnDefaultColor_Click;
			btnDefaultRed.Cursor = Cursors.Hand;
			btnDefaultRed.FillColor = Color.Red;
			btnDefaultRed.FillColor2 = Color.Transparent;
			btnDefaultRed.FillHoverColor = Color.Red;
			btnDefaultRed.FillPressColor = Color.Red;
			btnDefaultRed.FillSelectedColor = Color.Red;
			btnDefaultRed.Font = new Font("MiSans", 12f);
			btnDefaultRed.Location = new Point(18, 297);
			btnDefaultRed.MinimumSize = new Size(1, 1);
			btnDefaultRed.Name = "btnDefaultColor_1";
			btnDefaultRed.Radius = 35;
			btnDefaultRed.RectColor = Color.White;
			btnDefaultRed.Size = new Size(35, 35);
			btnDefaultRed.Style = UIStyle.Custom;
			btnDefaultRed.StyleCustomMode = true;
			btnDefaultRed.TabIndex = 147;
			btnDefaultRed.TipsFont = new Font("PMingLiU", 9f);
			btnDefaultRed.Click += btnDefaultColor_Click;
			radioBlue.AutoSize = true;
			radioBlue.ForeColor = Color.White;
			radioBlue.Location = new Point(313, 117);
			radioBlue.Name = "radioBlue";
			radioBlue.Size = new Size(42, 20);
			radioBlue.TabIndex = 155;
			radioBlue.Text = "B:";
			radioBlue.UseVisualStyleBackColor = true;
			radioBlue.CheckedChanged += radioColorMode_CheckedChanged;
			radioGreen.AutoSize = true;
			radioGreen.ForeColor = Color.White;
			radioGreen.Location = new Point(313, 84);
			radioGreen.Name = "radioGreen";
			radioGreen.Size = new Size(42, 20);
			radioGreen.TabIndex = 154;
			radioGreen.Text = "G:";
			radioGreen.UseVisualStyleBackColor = true;
			radioGreen.CheckedChanged += radioColorMode_CheckedChanged;
			radioRed.AutoSize = true;
			radioRed.ForeColor = Color.White;
			radioRed.Location = new Point(313, 51);
			radioRed.Name = "radioRed";
			radioRed.Size = new Size(42, 20);
			radioRed.TabIndex = 153;
			radioRed.Text = "R:";
			radioRed.UseVisualStyleBackColor = true;
			radioRed.CheckedChanged += radioColorMode_CheckedChanged;
			tbNumB.Cursor = Cursors.IBeam;
			tbNumB.FillColor = Color.Black;
			tbNumB.Font = new Font("Microsoft YaHei", 12f);
			tbNumB.ForeColor = Color.White;
			tbNumB.Location = new Point(360, 117);
			tbNumB.Margin = new Padding(4, 5, 4, 5);
			tbNumB.MinimumSize = new Size(1, 16);
			tbNumB.Name = "tbNumB";
			tbNumB.Padding = new Padding(5);
			tbNumB.Radius = 20;
			tbNumB.RectColor = Color.FromArgb(116, 59, 188);
			tbNumB.ShowText=false;
			tbNumB.Size = new Size(58, 29);
			tbNumB.Style = UIStyle.Custom;
			tbNumB.StyleCustomMode = true;
			tbNumB.TabIndex = 158;
			tbNumB.Text = " ";
			tbNumB.TextAlignment = ContentAlignment.MiddleLeft;
			tbNumB.Watermark = "";
			tbNumB.MouseUp += tbNum_MouseUp;
			tbNumB.TextChanged += tbNum_TextChanged;
			tbNumR.Cursor = Cursors.IBeam;
			tbNumR.FillColor = Color.Black;
			tbNumR.Font = new Font("Microsoft YaHei", 12f);
			tbNumR.ForeColor = Color.White;
			tbNumR.Location = new Point(360, 51);
			tbNumR.Margin = new Padding(4, 5, 4, 5);
			tbNumR.MinimumSize = new Size(1, 16);
			tbNumR.Name = "tbNumR";
			tbNumR.Padding = new Padding(5);
			tbNumR.Radius = 20;
			tbNumR.RectColor = Color.FromArgb(116, 59, 188);
			tbNumR.ShowText=false;
			tbNumR.Size = new Size(58, 29);
			tbNumR.Style = UIStyle.Custom;
			tbNumR.StyleCustomMode = true;
			tbNumR.TabIndex = 156;
			tbNumR.Text = " ";
			tbNumR.TextAlignment = ContentAlignment.MiddleLeft;
			tbNumR.Watermark = "";
			tbNumR.MouseUp += tbNum_MouseUp;
			tbNumR.TextChanged += tbNum_TextChanged;
			tbNumG.Cursor = Cursors.IBeam;
			tbNumG.FillColor = Color.Black;
			tbNumG.Font = new Font("Microsoft YaHei", 12f);
			tbNumG.ForeColor = Color.White;
			tbNumG.Location = new Point(360, 84);
			tbNumG.Margin = new Padding(4, 5, 4, 5);
			tbNumG.MinimumSize = new Size(1, 16);
			tbNumG.Name = "tbNumG";
			tbNumG.Padding = new Padding(5);
			tbNumG.Radius = 20;
			tbNumG.RectColor = Color.FromArgb(116, 59, 188);
			tbNumG.ShowText=false;
			tbNumG.Size = new Size(58, 29);
			tbNumG.Style = UIStyle.Custom;
			tbNumG.StyleCustomMode = true;
			tbNumG.TabIndex = 157;
			tbNumG.Text = " ";
			tbNumG.TextAlignment = ContentAlignment.MiddleLeft;
			tbNumG.Watermark = "";
			tbNumG.MouseUp += tbNum_MouseUp;
			tbNumG.TextChanged += tbNum_TextChanged;
			numGreen.Location = new Point(211, 157);
			numGreen.Maximum = new decimal(new int[4] { byte.MaxValue, 0, 0, 0 });
			numGreen.Name = "numGreen";
			numGreen.Size = new Size(54, 26);
			numGreen.TabIndex = 160;
			numGreen.Visible = false;
			numRed.Location = new Point(211, 124);
			numRed.Maximum = new decimal(new int[4] { byte.MaxValue, 0, 0, 0 });
			numRed.Name = "numRed";
			numRed.Size = new Size(54, 26);
			numRed.TabIndex = 159;
			numRed.Value = new decimal(new int[4] { byte.MaxValue, 0, 0, 0 });
			numRed.Visible = false;
			numBlue.Location = new Point(211, 190);
			numBlue.Maximum = new decimal(new int[4] { byte.MaxValue, 0, 0, 0 });
			numBlue.Name = "numBlue";
			numBlue.Size = new Size(54, 26);
			numBlue.TabIndex = 161;
			numBlue.Visible = false;
			uiLine1.Dock = DockStyle.Top;
			uiLine1.FillColor = Color.Transparent;
			uiLine1.Font = new Font("PMingLiU", 12f);
			uiLine1.LineCapSize = 1;
			uiLine1.LineColor = Color.FromArgb(116, 59, 188);
			uiLine1.LineColor2 = Color.FromArgb(80, 160, 255);
			uiLine1.Location = new Point(0, 29);
			uiLine1.MinimumSize = new Size(1, 1);
			uiLine1.Name = "uiLine1";
			uiLine1.Size = new Size(477, 1);
			uiLine1.Style = UIStyle.Custom;
			uiLine1.TabIndex = 162;
			uiLine1.TextAlign = ContentAlignment.TopCenter;
			uiLine1.TextInterval = 1;
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.Transparent;
			base.ClientSize = new Size(477, 343);
			ControlBoxFillHoverColor = Color.FromArgb(70, 70, 70);
			Controls.Add(uiLine1);
			Controls.Add(numGreen);
			Controls.Add(numRed);
			Controls.Add(numBlue);
			Controls.Add(tbNumB);
			Controls.Add(tbNumR);
			Controls.Add(tbNumG);
			Controls.Add(radioBlue);
			Controls.Add(radioGreen);
			Controls.Add(radioRed);
			Controls.Add(uiButton5);
			Controls.Add(uiButton4);
			Controls.Add(uiButton3);
			Controls.Add(uiButton2);
			Controls.Add(uiButton1);
			Controls.Add(btnDefaultRed);
			Controls.Add(numLuminance);
			Controls.Add(radioLuminance);
			Controls.Add(numSaturation);
			Controls.Add(radioSaturation);
			Controls.Add(numHue);
			Controls.Add(radioHue);
			Controls.Add(colorSlider);
			Controls.Add(colorBox2D);
			Controls.Add(btnSetDPIStageColor);
			Controls.Add(labelCurrentColor);
			Controls.Add(textboxHexColor);
			Controls.Add(labelHex);
			Controls.Add(labelCurrent);
			ForeColor = Color.White;
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "ColorPickerForm2";
			base.Padding = new Padding(0, 29, 0, 0);
			RectColor = Color.FromArgb(8, 8, 8);
			base.ShowIcon = false;
			ShowRadius = false;
			ShowShadow = true;
			base.StartPosition = FormStartPosition.CenterParent;
			Style = UIStyle.Custom;
			StyleCustomMode = true;
			Text = "Select your color";
			TitleColor = Color.FromArgb(8, 8, 8);
			TitleHeight = 29;
			ZoomScaleRect = new Rectangle(15, 15, 560, 368);
			base.Load += ColorPickerForm2_Load;
			((ISupportInitialize)numHue).EndInit();
			((ISupportInitialize)numSaturation).EndInit();
			((ISupportInitialize)numLuminance).EndInit();
			((ISupportInitialize)numGreen).EndInit();
			((ISupportInitialize)numRed).EndInit();
			((ISupportInitialize)numBlue).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
