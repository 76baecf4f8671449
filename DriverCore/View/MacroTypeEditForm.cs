using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using DriverCore.Utils;

namespace DriverCore.View
{
    /// <summary>
    /// Dialog that binds a button to a macro: one of the macros on the device, the macro type
    /// (Macro1 repeats tbRepeatCount times, Macro2, Macro3) and Apply; callers read nStatus, the
    /// radio buttons, comboxExistIDList.Text and tbRepeatCount.Text after it closes.
    /// </summary>
    public class MacroTypeEditForm : UIForm
    {
        /// <summary>
        /// 1 once Apply was pressed; the caller sets it to 0 before showing the dialog.
        /// </summary>
        public int nStatus = 0;
        private System.ComponentModel.IContainer components;
        public UILabel lbExistIDList;
        public UIComboBox comboxExistIDList;
        public UIRadioButton chkMacro1;
        public UIRadioButton chkMacro2;
        public UIRadioButton chkMacro3;
        public UITextBox tbRepeatCount;
        public UIButton btnApply;

        public MacroTypeEditForm()
        {
            // Controls exist only after InitializeComponent, so the localized texts below must be
            // set after it.
            InitializeComponent();
            lbExistIDList.Text = IniLanguageData.getInstance().strExistIDList;
            chkMacro1.Text = IniLanguageData.getInstance().strMacroITips;
            chkMacro2.Text = IniLanguageData.getInstance().strMacroIITips;
            chkMacro3.Text = IniLanguageData.getInstance().strMacroIIITips;
            btnApply.Text = IniLanguageData.getInstance().strMacroFormApply;
        }

        /// <summary>Handles the Click event of the btnApply control.</summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply needs a macro to bind to.
            if (comboxExistIDList.Text == "")
                return;

            // Set before Close so the caller reads 1 once the dialog returns; closing any other
            // way leaves nStatus as the caller set it.
            nStatus = 1;
            this.Close();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // This guard lets Dispose run when no container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Defaults are Macro1 checked with repeat count "1", so pressing Apply without changes
        /// binds Macro1 repeating once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbExistIDList = new Sunny.UI.UILabel();
            this.comboxExistIDList = new Sunny.UI.UIComboBox();
            this.chkMacro1 = new Sunny.UI.UIRadioButton();
            this.chkMacro2 = new Sunny.UI.UIRadioButton();
            this.chkMacro3 = new Sunny.UI.UIRadioButton();
            this.tbRepeatCount = new Sunny.UI.UITextBox();
            this.btnApply = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lbExistIDList
            // 
            this.lbExistIDList.Location = new System.Drawing.Point(20, 50);
            this.lbExistIDList.Name = "lbExistIDList";
            this.lbExistIDList.Size = new System.Drawing.Size(160, 29);
            // 
            // comboxExistIDList
            // 
            this.comboxExistIDList.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.comboxExistIDList.Location = new System.Drawing.Point(190, 50);
            this.comboxExistIDList.Name = "comboxExistIDList";
            this.comboxExistIDList.Size = new System.Drawing.Size(150, 29);
            // 
            // chkMacro1
            // 
            this.chkMacro1.Checked = true;
            this.chkMacro1.Location = new System.Drawing.Point(20, 95);
            this.chkMacro1.Name = "chkMacro1";
            this.chkMacro1.Size = new System.Drawing.Size(250, 29);
            // 
            // tbRepeatCount
            // 
            this.tbRepeatCount.Location = new System.Drawing.Point(280, 95);
            this.tbRepeatCount.Name = "tbRepeatCount";
            this.tbRepeatCount.Size = new System.Drawing.Size(60, 29);
            this.tbRepeatCount.Text = "1";
            // 
            // chkMacro2
            // 
            this.chkMacro2.Location = new System.Drawing.Point(20, 130);
            this.chkMacro2.Name = "chkMacro2";
            this.chkMacro2.Size = new System.Drawing.Size(320, 29);
            // 
            // chkMacro3
            // 
            this.chkMacro3.Location = new System.Drawing.Point(20, 165);
            this.chkMacro3.Name = "chkMacro3";
            this.chkMacro3.Size = new System.Drawing.Size(320, 29);
            // 
            // btnApply
            // 
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Location = new System.Drawing.Point(240, 210);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 35);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // MacroTypeEditForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.lbExistIDList);
            this.Controls.Add(this.comboxExistIDList);
            this.Controls.Add(this.chkMacro1);
            this.Controls.Add(this.tbRepeatCount);
            this.Controls.Add(this.chkMacro2);
            this.Controls.Add(this.chkMacro3);
            this.Controls.Add(this.btnApply);
            this.Name = "MacroTypeEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Macro";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
