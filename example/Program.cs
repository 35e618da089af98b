using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Example
{
    /// <summary>
    /// Starts the library's pieces in a plain form: the trace console, the About button and the
    /// feature link.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Win32.InitTrace();
            Trace.WriteLine("Example started");

            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = Config.AppName;
            form.ClientSize = new Size(600, 400);

            AboutButton about = new AboutButton();
            about.Text = "About";
            about.Location = new Point(20, 20);
            form.Controls.Add(about);

            ControlRequestFeature feature = new ControlRequestFeature();
            feature.Location = new Point(20, 60);
            form.Controls.Add(feature);

            Application.Run(form);
        }
    }
}
