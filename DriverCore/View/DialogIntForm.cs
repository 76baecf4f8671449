/*
 * Modal dialog that reads an integer and accepts it only if it is at least 50 and a multiple of
 * 50. Clicking OK checks the text. On success it sets IsConfirmed and closes, so the caller checks
 * IsConfirmed and then reads tbEditDPIValue. Bad or unparsable input shows a message in the
 * language from IniLanguageData and keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DriverCore.Utils;
using Sunny.UI;

namespace DriverCore.View;

public class DialogIntForm : UIForm
{
    /// <summary>
    /// Set only when OK passes the check, so closing by the title bar leaves it false.
    /// </summary>
    public bool IsConfirmed;

    private IContainer components;

    public UITextBox tbEditDPIValue;

    public UIButton btnSetDPIStageValue;

    public DialogIntForm()
    {
        InitializeComponent();
    }

    private void BtnSetDPIStageValue_Click(object sender, EventArgs e)
    {
        try
        {
            // Convert.ToInt32 with base 10 throws on empty, non-numeric or too-large text, which
            // goes to the catch below. Examples: 150 passes; 75 fails the modulo test (75 % 50 =
            // 25); 25 fails the lower bound.
            if (Convert.ToInt32(tbEditDPIValue.Text, 10) < 50 || Convert.ToInt32(tbEditDPIValue.Text, 10) % 50 != 0)
            {
                // Each language code is tested on its own, so a code matching none of the four
                // shows no message but still returns without confirming.
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    MessageBox.Show("must not less than 50 and exactly divisible by 50");
                }

                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    MessageBox.Show("请设置值不小于50, 且被50整除");
                }

                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    MessageBox.Show("50より小さくない値に設定してください,50で割り切れます");
                }

                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    MessageBox.Show("값을 50보다 낮게 설정하고 50으로 나누십시오");
                }

                return;
            }

            // The flag must be set before Close so that it is already true when the caller regains
            // control.
            IsConfirmed = true;
            Close();
        }
        catch (Exception)
        {
            // A parse failure shows the same range message as a failed check and leaves
            // IsConfirmed unchanged.
            if (IniLanguageData.getInstance().strLanguage == "EN")
            {
                MessageBox.Show("must not less than 50 and exactly divisible by 50");
            }

            if (IniLanguageData.getInstance().strLanguage == "CN")
            {
                MessageBox.Show("请设置值不小于50, 且被50整除");
            }

            if (IniLanguageData.getInstance().strLanguage == "JP")
            {
                MessageBox.Show("50より小さくない値に設定してください,50で割り切れます");
            }

            if (IniLanguageData.getInstance().strLanguage == "KR")
            {
                MessageBox.Show("값을 50보다 낮게 설정하고 50으로 나누십시오");
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        tbEditDPIValue = new UITextBox();
        btnSetDPIStageValue = new UIButton();
        SuspendLayout();
        tbEditDPIValue.Cursor = Cursors.IBeam;
        tbEditDPIValue.DoubleValue = 1.0;
        tbEditDPIValue.Font = new System.Drawing.Font("Microsoft YaHei", 12f);
        tbEditDPIValue.IntValue = 1;
        tbEditDPIValue.Location = new System.Drawing.Point(17, 59);
        tbEditDPIValue.Margin = new Padding(4, 5, 4, 5);
        tbEditDPIValue.MinimumSize = new System.Drawing.Size(1, 16);
        tbEditDPIValue.Name = "tbEditDPIValue";
        tbEditDPIValue.ShowText = false;
        tbEditDPIValue.Size = new System.Drawing.Size(300, 29);
        tbEditDPIValue.Style = UIStyle.Custom;
        tbEditDPIValue.StyleCustomMode = true;
        tbEditDPIValue.TabIndex = 11;
        tbEditDPIValue.Text = "1";
        tbEditDPIValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        tbEditDPIValue.Watermark = "";
        btnSetDPIStageValue.Cursor = Cursors.Hand;
        btnSetDPIStageValue.FillColor = System.Drawing.Color.WhiteSmoke;
        btnSetDPIStageValue.FillColor2 = System.Drawing.Color.WhiteSmoke;
        btnSetDPIStageValue.FillHoverColor = System.Drawing.Color.Black;
        btnSetDPIStageValue.FillPressColor = System.Drawing.Color.Black;
        btnSetDPIStageValue.FillSelectedColor = System.Drawing.Color.Black;
        btnSetDPIStageValue.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, 0);
        btnSetDPIStageValue.ForeColor = System.Drawing.Color.Black;
        btnSetDPIStageValue.Location = new System.Drawing.Point(238, 101);
        btnSetDPIStageValue.MinimumSize = new System.Drawing.Size(1, 1);
        btnSetDPIStageValue.Name = "btnSetDPIStageValue";
        btnSetDPIStageValue.RectColor = System.Drawing.Color.Black;
        btnSetDPIStageValue.Size = new System.Drawing.Size(79, 35);
        btnSetDPIStageValue.Style = UIStyle.Custom;
        btnSetDPIStageValue.StyleCustomMode = true;
        btnSetDPIStageValue.TabIndex = 10;
        btnSetDPIStageValue.Text = "OK";
        btnSetDPIStageValue.Click += BtnSetDPIStageValue_Click;
        AutoScaleMode = AutoScaleMode.None;
        BackColor = System.Drawing.Color.WhiteSmoke;
        ClientSize = new System.Drawing.Size(331, 145);
        ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(70, 70, 70);
        Controls.Add(tbEditDPIValue);
        Controls.Add(btnSetDPIStageValue);
        ForeColor = System.Drawing.Color.White;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DialogIntForm";
        RectColor = System.Drawing.Color.FromArgb(18, 58, 92);
        ShowIcon = false;
        ShowRadius = false;
        ShowShadow = true;
        Style = UIStyle.Custom;
        Text = "Please edit your dpi value";
        TitleColor = System.Drawing.Color.FromArgb(21, 21, 21);
        ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
        ResumeLayout(false);
    }
}
