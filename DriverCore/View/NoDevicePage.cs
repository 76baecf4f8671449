/*
 * A page whose buttons end the whole process or minimize the owning form, and whose language list
 * stores a language code and then asks the main form to reapply its text. The mainForm field must
 * be assigned by whoever creates the page before minimize or a language change is used.
 */
using System;
using System.Windows.Forms;
using DriverCore.Utils;

namespace DriverCore.View
{
    public partial class NoDevicePage : Sunny.UI.UIPage
    {
        public MainForm mainForm;

        
        public NoDevicePage()
        {
            InitializeComponent();
        }

        private void imageButton_Close_Click(object sender, EventArgs e)
        {
            // Ends the entire process with exit code 0, not just this page.
            Environment.Exit(0);
        }

        private void imageButton_Mini_Click(object sender, EventArgs e)
        {
            mainForm.WindowState = FormWindowState.Minimized;
        }

        public void comboxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboxLanguage.SelectedItem == null)
            {
                return;
            }
            // Item text that matches none of these branches leaves the language code unchanged,
            // but ResetLanguage still runs.
            if (comboxLanguage.SelectedItem.ToString() == "English")
            {
                IniLanguageData.setInstance("EN");
            }
            else if (comboxLanguage.SelectedItem.ToString() == "中文")
            {
                IniLanguageData.setInstance("CN");
            }
            else if (comboxLanguage.SelectedItem.ToString() == "Japanese")
            {
                IniLanguageData.setInstance("JP");
            }
            else if (comboxLanguage.SelectedItem.ToString() == "Korean")
            {
                IniLanguageData.setInstance("KR");
            }

            mainForm.ResetLanguage();
        }
    }
}
