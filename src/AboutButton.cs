/*
 * Button that opens the about dialog modally, centered over its containing form, then disposes the
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    class AboutButton : System.Windows.Forms.Button
    {
        protected override void OnClick(EventArgs e)
        {
            AboutForm form = new AboutForm();

            Form parentForm = this.FindForm();
            
            Rectangle bound = Utility.CenterRectangle(parentForm.Bounds , form.Bounds);
            // Set before ShowDialog because the form applies these bounds in its Load handler.
            form.InitialBound = bound;

            form.ShowDialog();
            form.Dispose();

            base.OnClick(e);
        }
    }
}
