namespace Common
{
    partial class ControlRequestFeature
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlRequestLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // ctlRequestLink
            // 
            this.ctlRequestLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlRequestLink.AutoSize = true;
            this.ctlRequestLink.Location = new System.Drawing.Point(0, 0);
            this.ctlRequestLink.Name = "ctlRequestLink";
            this.ctlRequestLink.Size = new System.Drawing.Size(227, 12);
            this.ctlRequestLink.TabIndex = 24;
            this.ctlRequestLink.TabStop = true;
            this.ctlRequestLink.Text = "Need more features? (Leave a comment)";
            this.ctlRequestLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctlRequestLink_LinkClicked);
            // 
            // ControlRequestFeature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlRequestLink);
            this.Name = "ControlRequestFeature";
            this.Size = new System.Drawing.Size(227, 15);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel ctlRequestLink;
    }
}
