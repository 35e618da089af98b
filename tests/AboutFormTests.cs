/*
 * Checks that clicking an AboutButton opens an AboutForm centred over the form the button sits in,
 * with the title and heading "Mp3 Player", and that its OK button closes it. The button is placed
 * directly on the form in one test and inside a panel in the other. Both tests use one helper. It
 * shows the host at known bounds and starts a timer that finds the visible dialog, records its
 * bounds and texts, and clicks OK. Then it clicks the button and asserts on what was recorded.
 */
using System.Drawing;
using System.Windows.Forms;
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture, RequiresSTA]
    public class AboutFormTests
    {
        [Test]
        public void ClickingAboutShowsTheDialogCentredOverItsFormAndOkClosesIt()
        {
            Form host = new Form();
            AboutButton button = new AboutButton();
            host.Controls.Add(button);
            ClickAndCheckTheDialog(host, button);
        }

        [Test]
        public void AnAboutButtonInsideAPanelCentresTheDialogOverTheForm()
        {
            Form host = new Form();
            Panel panel = new Panel();
            host.Controls.Add(panel);
            AboutButton button = new AboutButton();
            panel.Controls.Add(button);
            ClickAndCheckTheDialog(host, button);
        }

        void ClickAndCheckTheDialog(Form host, AboutButton button)
        {
            // A manual start position makes the host keep exactly these bounds, which become the
            // outer rectangle in the centring assertion.
            host.StartPosition = FormStartPosition.Manual;
            host.Bounds = new Rectangle(40, 30, 700, 500);
            host.Show();

            Rectangle shownBounds = Rectangle.Empty;
            string title = null, heading = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            // A Windows Forms timer raises Tick on its own thread's message loop, so this check
            // can run while the button's click is still being handled.
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    AboutForm about = open as AboutForm;
                    if (about != null && about.Visible)
                    {
                        timer.Stop();
                        shownBounds = about.Bounds;
                        title = about.Text;
                        // The controls are found by their Name through the Controls indexer; a
                        // renamed control yields null here and the tick throws.
                        heading = about.Controls["lbAppName"].Text;
                        ((Button)about.Controls["btnOK"]).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            try
            {
                button.PerformClick();
            }
            finally
            {
                // Stopping in finally keeps the timer from ticking on after a click that throws.
                timer.Stop();
            }

            // The expected rectangle centres a fresh AboutForm's size on the host; a 300 by 200
            // dialog on (40, 30, 700, 500) would be expected at (240, 180).
            Assert.AreEqual(Utility.CenterRectangle(host.Bounds, new AboutForm().Bounds), shownBounds);
            Assert.AreEqual("Mp3 Player", title);
            Assert.AreEqual("Mp3 Player", heading);
            foreach (Form open in Application.OpenForms)
            {
                Assert.IsNotInstanceOf<AboutForm>(open);
            }
            host.Close();
        }
    }
}
