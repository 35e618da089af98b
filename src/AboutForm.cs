/*
 * About dialog: on Load it applies any bounds preset by the caller, shows license.txt from the
 * executable's folder when that file exists, and fills the title, name label and icon from
 * resources.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    partial class AboutForm : Common.FormEx
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            LoadBound();

            string workingFolder = Path.GetDirectoryName(Application.ExecutablePath);
            string licenseFile = workingFolder + "\\license.txt";

            // A missing license file leaves the text box empty rather than failing.
            if (File.Exists(licenseFile))
            {
                txtLicense.Text = File.ReadAllText(licenseFile);
            }

            this.Text = Mp3Player.Properties.Resources.AppDisplayName;
            lbAppName.Text = Mp3Player.Properties.Resources.AppDisplayName;
            Icon = Mp3Player.Properties.Resources.icon;
        }

        private void lbUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the resource URL with the shell's default handler, normally a browser.
            System.Diagnostics.Process.Start(Mp3Player.Properties.Resources.AppWebUrl);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
