/*
 * Dialog for entering one integer DPI value; the caller checks bOK and reads tbEditDPIValue after
 * the dialog closes. OK closes it only for a non-negative decimal integer.
 */
using System;
using System.Windows.Forms;
using Sunny.UI;

namespace DriverCore.View
{
    public partial class DialogIntForm2 : UIForm    
    {
        public bool bOK =false;
        public DialogIntForm2()
        {
            InitializeComponent();
        }

        private void btnSetDPIStageValue_Click(object sender, EventArgs e)
        {          
            try{            
                // A negative number leaves the dialog open, with bOK still false and no message.
                if (Convert.ToInt32(tbEditDPIValue.Text, 10) < 0)
                {
                    return;
                }
                bOK = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Non-numeric text lands here; the message depends on the language setting, and
                // any other language code shows nothing.
                if (Utils.IniLanguageData.getInstance().strLanguage == "EN")
                {
                    MessageBox.Show("must not be number");
                }
                else if (Utils.IniLanguageData.getInstance().strLanguage == "CN")
                {
                    MessageBox.Show("请输入数字");
                }
                else if (Utils.IniLanguageData.getInstance().strLanguage == "JP")
                {
                    MessageBox.Show("must not be number");
                }
                else if (Utils.IniLanguageData.getInstance().strLanguage == "KR")
                {
                    MessageBox.Show("must not be number");
                }
            }
        }

        private void DialogIntForm2_Shown(object sender, EventArgs e)
        {
            tbEditDPIValue.Focus();
        }
    }
}
