/*
 * Opens with the GLIDEPATHRSSURL global setting as the feed URL; each Update click passes the
 * box's current text to GPTestStub.testGPRSSUpdate and shows what it returns.
 */
using System;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class UpdateUX : Form
    {
        public UpdateUX(GPContextBase context)
        {
            InitializeComponent();
            feedURL.Text = context.Global["GLIDEPATHRSSURL"].Value;
        }

        private void Update_btn_Click(object sender, EventArgs e)
        {
            resultBox.Text = GPTestStub.testGPRSSUpdate(feedURL.Text);
        }
    }
}
