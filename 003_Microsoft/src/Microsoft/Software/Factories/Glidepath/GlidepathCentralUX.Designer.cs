namespace Microsoft.Software.Factories.Glidepath
{
    partial class GlidepathCentralUX
    {
        private void InitializeComponent()
        {
            this.blogLink = new System.Windows.Forms.LinkLabel();
            this.forumLink = new System.Windows.Forms.LinkLabel();
            this.faqLink = new System.Windows.Forms.LinkLabel();
            this.castLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            this.blogLink.AutoSize = true;
            this.blogLink.Location = new System.Drawing.Point(12, 12);
            this.blogLink.Name = "blogLink";
            this.blogLink.Text = "Project Glidepath Blog";
            this.blogLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            this.forumLink.AutoSize = true;
            this.forumLink.Location = new System.Drawing.Point(12, 37);
            this.forumLink.Name = "forumLink";
            this.forumLink.Text = "Forum";
            this.forumLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            this.faqLink.AutoSize = true;
            this.faqLink.Location = new System.Drawing.Point(12, 62);
            this.faqLink.Name = "faqLink";
            this.faqLink.Text = "FAQ";
            this.faqLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            this.castLink.AutoSize = true;
            this.castLink.Location = new System.Drawing.Point(12, 87);
            this.castLink.Name = "castLink";
            this.castLink.Text = "Webcasts";
            this.castLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            this.ClientSize = new System.Drawing.Size(200, 120);
            this.Controls.Add(this.castLink);
            this.Controls.Add(this.faqLink);
            this.Controls.Add(this.forumLink);
            this.Controls.Add(this.blogLink);
            this.Name = "GlidepathCentralUX";
            this.Text = "Project Glidepath Central";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.LinkLabel blogLink;
        private System.Windows.Forms.LinkLabel forumLink;
        private System.Windows.Forms.LinkLabel faqLink;
        private System.Windows.Forms.LinkLabel castLink;
    }
}
