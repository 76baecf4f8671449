/*
 * Runs a small dialog that records one key and at most one modifier choice. Keyboard hook events
 * go to hook_KeyDown, which keeps the latest KeyEventArgs in curKey and shows its display name in
 * a read-only text box. Apply sets bit 0x1 of nStatus, detaches the hook and closes the dialog,
 * leaving nStatus, curKey and the four check boxes for the owner to read. The hook reports nothing
 * until AddKBHook runs, and closing the dialog by any route detaches it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Sunny.UI;
using KeyMapping;

namespace DriverCore.View
{
    public class KeyCombineEditForm : UIForm
    {
        /// <summary>
        /// Stays 0 unless Apply succeeds, so a dialog closed from the title bar still reads 0 and
        /// its curKey should not be taken as the chosen key.
        /// </summary>
        public int nStatus = 0;
        KeyboardHook hook;

        KeyNameMapper keyNameMapper;
        /// <summary>
        /// Null until the first hooked key press; each later press replaces it, so only the last
        /// key counts.
        /// </summary>
        public System.Windows.Forms.KeyEventArgs curKey = null;
        private System.ComponentModel.IContainer components;
        public UIButton btnSetMacroType;
        public UILabel lbEnterSingleKey;
        public UILabel lbSelectModifierKey;
        public UICheckBox chkShift;
        public UICheckBox chkCtrl;
        public UICheckBox chkAlt;
        public UICheckBox chkWin;
        public UITextBox tbSingleKey;

        #region Functions to help organizes tools.
        /// <summary>
        /// Must be called after construction; without it the text box never fills and Apply does
        /// nothing because curKey stays null.
        /// </summary>
        public void AddKBHook()
        {
            //The following code is required for capturing keypress events
            hook.KeyDown += new KeyEventHandler(hook_KeyDown);
            hook.Start();
        }
        #endregion

        public KeyCombineEditForm()
        {
            // The hook is created here but stays idle until AddKBHook subscribes to it and starts
            // it.
            hook = new KeyboardHook();
            keyNameMapper = new KeyNameMapper();
            // Wires the Apply click, the four CheckedChanged handlers and Shown; tbSingleKey is
            // read-only, so only hook_KeyDown writes its text.
            InitializeComponent();
        }


        #region shorcutkey event
        /// <summary>Called when [down].</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        void hook_KeyDown(object sender, KeyEventArgs e)
        {
            KeysConverter converter = new KeysConverter();
            // Only KeyCode is used, so modifier bits held during the press are dropped;
            // KeysConverter turns, for example, Keys.F5 into "F5" before the mapper gives the
            // display name.
            string keyString = keyNameMapper.ToDisplayKeyName(converter.ConvertToString(e.KeyCode));

            curKey = e;
            tbSingleKey.Text = keyString;
        }

        /// <summary>
        /// However the dialog closes, the hook stops listening, so keys pressed later do not
        /// reach the closed dialog.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A fresh delegate still removes the earlier subscription because delegates compare by
            // target and method.
            hook.KeyDown -= new KeyEventHandler(hook_KeyDown);
            hook.Stop();
            base.OnFormClosed(e);
        }

        /// <summary>Handles the Click event of the btnSetMacroType control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSetMacroType_Click(object sender, EventArgs e)
        {
            // Apply is ignored until a key has been captured, and the dialog stays open.
            if (curKey == null)
                return;

            // Sets bit 0 while keeping any other bits already in the field.
            nStatus |= 0x1;
            hook.KeyDown -= new KeyEventHandler(hook_KeyDown);
            hook.Stop();

            this.Close();
        }

        #region Add modifier management shift ctrl alt win
        /// <summary>Handles the CheckedChanged event of the chkShift control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkShift_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the modifiers mutually exclusive: ticking Shift after Ctrl clears Ctrl.
            // Clearing a box raises its handler with Checked false, so the clearing does not
            // cascade. All four boxes may be clear.
            if (chkShift.Checked)
            {
                chkAlt.Checked = false;
                chkWin.Checked = false;
                chkCtrl.Checked = false;
            }
        }

        /// <summary>Handles the CheckedChanged event of the chkCtrl control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCtrl.Checked)
            {
                chkAlt.Checked = false;
                chkWin.Checked = false;
                chkShift.Checked = false;
            }
        }

        /// <summary>Handles the CheckedChanged event of the chkAlt control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlt.Checked)
            {
                chkCtrl.Checked = false;
                chkWin.Checked = false;
                chkShift.Checked = false;
            }
        }

        /// <summary>Handles the CheckedChanged event of the chkWin control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkWin_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWin.Checked)
            {
                chkCtrl.Checked = false;
                chkAlt.Checked = false;
                chkShift.Checked = false;
            }
        }
        #endregion

        /// <summary>Handles the Shown event of the KeyCombineEditForm control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void KeyCombineEditForm_Shown(object sender, EventArgs e)
        {
            //Initial when loaded put default focus to button
            this.btnSetMacroType.Focus();
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSetMacroType = new Sunny.UI.UIButton();
            this.lbEnterSingleKey = new Sunny.UI.UILabel();
            this.lbSelectModifierKey = new Sunny.UI.UILabel();
            this.chkShift = new Sunny.UI.UICheckBox();
            this.chkCtrl = new Sunny.UI.UICheckBox();
            this.chkAlt = new Sunny.UI.UICheckBox();
            this.chkWin = new Sunny.UI.UICheckBox();
            this.tbSingleKey = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            // 
            // btnSetMacroType
            // 
            this.btnSetMacroType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetMacroType.FillColor = System.Drawing.Color.Transparent;
            this.btnSetMacroType.FillColor2 = System.Drawing.Color.WhiteSmoke;
            this.btnSetMacroType.FillHoverColor = System.Drawing.Color.Black;
            this.btnSetMacroType.FillPressColor = System.Drawing.Color.Black;
            this.btnSetMacroType.FillSelectedColor = System.Drawing.Color.Black;
            this.btnSetMacroType.Font = new System.Drawing.Font("MiSans", 12F);
            this.btnSetMacroType.Location = new System.Drawing.Point(367, 107);
            this.btnSetMacroType.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetMacroType.Name = "btnSetMacroType";
            this.btnSetMacroType.RectColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.btnSetMacroType.Size = new System.Drawing.Size(100, 35);
            this.btnSetMacroType.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetMacroType.StyleCustomMode = true;
            this.btnSetMacroType.TabIndex = 10;
            this.btnSetMacroType.TabStop = false;
            this.btnSetMacroType.Text = "Apply";
            this.btnSetMacroType.TipsFont = new System.Drawing.Font("PMingLiU", 9F);
            this.btnSetMacroType.Click += new System.EventHandler(this.btnSetMacroType_Click);
            // 
            // lbEnterSingleKey
            // 
            this.lbEnterSingleKey.BackColor = System.Drawing.Color.Transparent;
            this.lbEnterSingleKey.Font = new System.Drawing.Font("MiSans", 12F);
            this.lbEnterSingleKey.ForeColor = System.Drawing.Color.White;
            this.lbEnterSingleKey.Location = new System.Drawing.Point(3, 42);
            this.lbEnterSingleKey.Name = "lbEnterSingleKey";
            this.lbEnterSingleKey.Size = new System.Drawing.Size(167, 25);
            this.lbEnterSingleKey.Style = Sunny.UI.UIStyle.Custom;
            this.lbEnterSingleKey.StyleCustomMode = true;
            this.lbEnterSingleKey.TabIndex = 11;
            this.lbEnterSingleKey.Text = "Press single key:";
            this.lbEnterSingleKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSelectModifierKey
            // 
            this.lbSelectModifierKey.BackColor = System.Drawing.Color.Transparent;
            this.lbSelectModifierKey.Font = new System.Drawing.Font("MiSans", 12F);
            this.lbSelectModifierKey.ForeColor = System.Drawing.Color.White;
            this.lbSelectModifierKey.Location = new System.Drawing.Point(3, 74);
            this.lbSelectModifierKey.Name = "lbSelectModifierKey";
            this.lbSelectModifierKey.Size = new System.Drawing.Size(167, 25);
            this.lbSelectModifierKey.Style = Sunny.UI.UIStyle.Custom;
            this.lbSelectModifierKey.StyleCustomMode = true;
            this.lbSelectModifierKey.TabIndex = 11;
            this.lbSelectModifierKey.Text = "Select modifier key:";
            this.lbSelectModifierKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkShift
            // 
            this.chkShift.BackColor = System.Drawing.Color.Transparent;
            this.chkShift.CheckBoxColor = System.Drawing.Color.White;
            this.chkShift.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkShift.Font = new System.Drawing.Font("MiSans", 12F);
            this.chkShift.ForeColor = System.Drawing.Color.White;
            this.chkShift.Location = new System.Drawing.Point(180, 74);
            this.chkShift.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkShift.Name = "chkShift";
            this.chkShift.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.chkShift.Size = new System.Drawing.Size(65, 25);
            this.chkShift.Style = Sunny.UI.UIStyle.Custom;
            this.chkShift.StyleCustomMode = true;
            this.chkShift.TabIndex = 14;
            this.chkShift.Text = "Shift";
            this.chkShift.CheckedChanged += new System.EventHandler(this.chkShift_CheckedChanged);
            // 
            // chkCtrl
            // 
            this.chkCtrl.BackColor = System.Drawing.Color.Transparent;
            this.chkCtrl.CheckBoxColor = System.Drawing.Color.White;
            this.chkCtrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCtrl.Font = new System.Drawing.Font("MiSans", 12F);
            this.chkCtrl.ForeColor = System.Drawing.Color.White;
            this.chkCtrl.Location = new System.Drawing.Point(254, 74);
            this.chkCtrl.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.chkCtrl.Size = new System.Drawing.Size(65, 25);
            this.chkCtrl.Style = Sunny.UI.UIStyle.Custom;
            this.chkCtrl.StyleCustomMode = true;
            this.chkCtrl.TabIndex = 14;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.CheckedChanged += new System.EventHandler(this.chkCtrl_CheckedChanged);
            // 
            // chkAlt
            // 
            this.chkAlt.BackColor = System.Drawing.Color.Transparent;
            this.chkAlt.CheckBoxColor = System.Drawing.Color.White;
            this.chkAlt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAlt.Font = new System.Drawing.Font("MiSans", 12F);
            this.chkAlt.ForeColor = System.Drawing.Color.White;
            this.chkAlt.Location = new System.Drawing.Point(328, 74);
            this.chkAlt.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.chkAlt.Size = new System.Drawing.Size(65, 25);
            this.chkAlt.Style = Sunny.UI.UIStyle.Custom;
            this.chkAlt.StyleCustomMode = true;
            this.chkAlt.TabIndex = 14;
            this.chkAlt.Text = "Alt";
            this.chkAlt.CheckedChanged += new System.EventHandler(this.chkAlt_CheckedChanged);
            // 
            // chkWin
            // 
            this.chkWin.BackColor = System.Drawing.Color.Transparent;
            this.chkWin.CheckBoxColor = System.Drawing.Color.White;
            this.chkWin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkWin.Font = new System.Drawing.Font("MiSans", 12F);
            this.chkWin.ForeColor = System.Drawing.Color.White;
            this.chkWin.Location = new System.Drawing.Point(402, 74);
            this.chkWin.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkWin.Name = "chkWin";
            this.chkWin.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.chkWin.Size = new System.Drawing.Size(65, 25);
            this.chkWin.Style = Sunny.UI.UIStyle.Custom;
            this.chkWin.StyleCustomMode = true;
            this.chkWin.TabIndex = 14;
            this.chkWin.Text = "Win";
            this.chkWin.CheckedChanged += new System.EventHandler(this.chkWin_CheckedChanged);
            // 
            // tbSingleKey
            // 
            this.tbSingleKey.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbSingleKey.FillColor = System.Drawing.Color.Black;
            this.tbSingleKey.FillDisableColor = System.Drawing.Color.Transparent;
            this.tbSingleKey.Font = new System.Drawing.Font("MiSans", 12F);
            this.tbSingleKey.ForeColor = System.Drawing.Color.Black;
            this.tbSingleKey.ForeDisableColor = System.Drawing.Color.Transparent;
            this.tbSingleKey.Location = new System.Drawing.Point(180, 40);
            this.tbSingleKey.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbSingleKey.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbSingleKey.Name = "tbSingleKey";
            this.tbSingleKey.Padding = new System.Windows.Forms.Padding(5);
            this.tbSingleKey.Radius = 10;
            this.tbSingleKey.ReadOnly = true;
            this.tbSingleKey.RectColor = System.Drawing.Color.FromArgb(116, 59, 188);
            this.tbSingleKey.ShowText = false;
            this.tbSingleKey.Size = new System.Drawing.Size(98, 29);
            this.tbSingleKey.Style = Sunny.UI.UIStyle.Custom;
            this.tbSingleKey.StyleCustomMode = true;
            this.tbSingleKey.TabIndex = 116;
            this.tbSingleKey.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.tbSingleKey.Watermark = "";
            // 
            // KeyCombineEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(476, 150);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.Controls.Add(this.tbSingleKey);
            this.Controls.Add(this.chkWin);
            this.Controls.Add(this.chkAlt);
            this.Controls.Add(this.chkCtrl);
            this.Controls.Add(this.chkShift);
            this.Controls.Add(this.lbSelectModifierKey);
            this.Controls.Add(this.lbEnterSingleKey);
            this.Controls.Add(this.btnSetMacroType);
            this.Font = new System.Drawing.Font("MiSans", 12F);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyCombineEditForm";
            this.RectColor = System.Drawing.Color.FromArgb(18, 58, 92);
            this.ShowIcon = false;
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.Style = Sunny.UI.UIStyle.Black;
            this.StyleCustomMode = true;
            this.Text = "KeyCode Edit";
            this.TitleColor = System.Drawing.Color.FromArgb(21, 21, 21);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Shown += new System.EventHandler(this.KeyCombineEditForm_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
