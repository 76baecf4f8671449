/*
 * Modal dialog that collects a profile name and accepts it when it is non-empty and encodes to at
 * most 56 bytes. Clicking OK and pressing Enter both reach the same check. The multiline box
 * accepts Return, and the TextChanged handler strips the line break and calls the click handler
 * directly. On success IsConfirmed is set and the form closes, so the caller reads
 * tbEditProfileName afterwards. The Shown handler moves focus to the box so typing can start at
 * once.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DriverCore.Utils;
using Sunny.UI;

namespace DriverCore.View;

public class DialogStringForm : UIForm
{
    private IContainer components;

    /// <summary>
    /// Becomes true only after a name passes both checks.
    /// </summary>
    public bool IsConfirmed = false;

    public UITextBox tbEditProfileName;

    public UIButton btnSetProfileName;

    public DialogStringForm()
    {
        InitializeComponent();
    }

    private void BtnSetProfileName_Click(object sender, EventArgs e)
    {
        try
        {
            // An empty name returns silently, with no message, and the dialog stays open.
            if (tbEditProfileName.Text == "")
            {
                return;
            }

            // UnicodeEncoding gives two bytes per UTF-16 code unit, so the limit is 28 code units:
            // "abc" is 6 bytes, while a 29-character name is 58 bytes and is rejected.
            if (new UnicodeEncoding().GetBytes(tbEditProfileName.Text).Length > 56)
            {
                if (IniLanguageData.getInstance().strLanguage == "EN")
                {
                    MessageBox.Show("length is too long");
                }

                if (IniLanguageData.getInstance().strLanguage == "CN")
                {
                    MessageBox.Show("名字过长");
                }

                if (IniLanguageData.getInstance().strLanguage == "JP")
                {
                    MessageBox.Show("length is too long");
                }

                if (IniLanguageData.getInstance().strLanguage == "KR")
                {
                    MessageBox.Show("length is too long");
                }

                return;
            }

            IsConfirmed = true;
            Close();
        }
        catch (Exception)
        {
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

    private void TbEditProfileName_TextChanged(object sender, EventArgs e)
    {
        // Enter puts \r\n into the text because Multiline and AcceptsReturn are set. Removing it
        // keeps the break out of the name before the check runs.
        if (tbEditProfileName.Text.IndexOf("\r\n") != -1)
        {
            // Reassigning Text raises TextChanged again, but that pass finds no \r\n and does
            // nothing, so the handler does not recurse further.
            tbEditProfileName.Text = tbEditProfileName.Text.Replace("\r\n", "");
            // Null arguments are harmless here because the click handler reads neither.
            BtnSetProfileName_Click(null, null);
        }
    }

    private void DialogStringForm_Shown(object sender, EventArgs e)
    {
        tbEditProfileName.Focus();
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
        tbEditProfileName = new UITextBox();
        btnSetProfileName = new UIButton();
        SuspendLayout();
        tbEditProfileName.AcceptsReturn = true;
        tbEditProfileName.Cursor = Cursors.IBeam;
        tbEditProfileName.DoubleValue = 1.0;
        tbEditProfileName.Font = new System.Drawing.Font("MiSans", 12f);
        tbEditProfileName.IntValue = 1;
        tbEditProfileName.Location = new System.Drawing.Point(17, 59);
        tbEditProfileName.Margin = new Padding(4, 5, 4, 5);
        tbEditProfileName.MinimumSize = new System.Drawing.Size(1, 16);
        tbEditProfileName.Multiline = true;
        tbEditProfileName.Name = "tbEditProfileName";
        tbEditProfileName.Padding = new Padding(5);
        tbEditProfileName.ShowText = false;
        tbEditProfileName.Size = new System.Drawing.Size(300, 29);
        tbEditProfileName.Style = UIStyle.Custom;
        tbEditProfileName.StyleCustomMode = true;
        tbEditProfileName.TabIndex = 0;
        tbEditProfileName.TabStop = false;
        tbEditProfileName.Text = "1";
        tbEditProfileName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        tbEditProfileName.Watermark = "";
        tbEditProfileName.TextChanged += TbEditProfileName_TextChanged;
        btnSetProfileName.Cursor = Cursors.Hand;
        btnSetProfileName.FillColor = System.Drawing.Color.WhiteSmoke;
        btnSetProfileName.FillColor2 = System.Drawing.Color.WhiteSmoke;
        btnSetProfileName.FillHoverColor = System.Drawing.Color.Black;
        btnSetProfileName.FillPressColor = System.Drawing.Color.Black;
        btnSetProfileName.FillSelectedColor = System.Drawing.Color.Black;
        btnSetProfileName.Font = new System.Drawing.Font("MiSans", 12f);
        btnSetProfileName.ForeColor = System.Drawing.Color.Black;
        btnSetProfileName.Location = new System.Drawing.Point(238, 105);
        btnSetProfileName.MinimumSize = new System.Drawing.Size(1, 1);
        btnSetProfileName.Name = "btnSetProfileName";
        btnSetProfileName.RectColor = System.Drawing.Color.Black;
        btnSetProfileName.Size = new System.Drawing.Size(79, 31);
        btnSetProfileName.Style = UIStyle.Custom;
        btnSetProfileName.StyleCustomMode = true;
        btnSetProfileName.TabIndex = 10;
        btnSetProfileName.Text = "OK";
        btnSetProfileName.TipsFont = new System.Drawing.Font("MiSans", 12f);
        btnSetProfileName.Click += BtnSetProfileName_Click;
        AutoScaleMode = AutoScaleMode.None;
        BackColor = System.Drawing.Color.WhiteSmoke;
        ClientSize = new System.Drawing.Size(331, 145);
        ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(70, 70, 70);
        Controls.Add(tbEditProfileName);
        Controls.Add(btnSetProfileName);
        ForeColor = System.Drawing.Color.White;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DialogStringForm";
        RectColor = System.Drawing.Color.FromArgb(18, 58, 92);
        ShowIcon = false;
        ShowRadius = false;
        ShowShadow = true;
        StartPosition = FormStartPosition.CenterParent;
        Style = UIStyle.Custom;
        StyleCustomMode = true;
        Text = "Please edit your profile name";
        TitleColor = System.Drawing.Color.FromArgb(21, 21, 21);
        ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
        Shown += DialogStringForm_Shown;
        ResumeLayout(false);
    }
}
