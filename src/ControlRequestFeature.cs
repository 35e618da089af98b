/*
 * User control holding a single link that opens the application's web address from resources with
 * the shell's default handler.
 */
using System.Windows.Forms;

namespace Common
{
    public partial class ControlRequestFeature : UserControl
    {
        public ControlRequestFeature()
        {
            InitializeComponent();
        }

        private void ctlRequestLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Mp3Player.Properties.Resources.AppWebUrl);
        }
    }
}
