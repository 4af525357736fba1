/*
 * Shows four links whose targets the caller passes in; a single handler serves them all.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class GlidepathCentralUX : Form
    {
        public GlidepathCentralUX(string blogURL, string forumURL, string faqURL, string castURL)
        {
            InitializeComponent();
            // Each URL is kept in its label's Tag, which the shared click handler reads.
            blogLink.Tag = blogURL;
            forumLink.Tag = forumURL;
            faqLink.Tag = faqURL;
            castLink.Tag = castURL;
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the URL to the shell to open.
            Process.Start((string)((LinkLabel)sender).Tag);
        }
    }
}
