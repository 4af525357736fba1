/*
 * Collects a feedback message and hands it to the default mail program as a mailto link, with the
 * recipient and subject fixed by the caller. The project item name is appended to the subject.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using EnvDTE;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class FeedbackUX : Form
    {
        private readonly string to;
        private readonly string subject;
        private readonly DTE dte;

        public FeedbackUX(string to, string subject, string projectItemName, DTE dte)
        {
            InitializeComponent();
            this.to = to;
            this.subject = subject + " - " + projectItemName;
            this.dte = dte;
            toLabel.Text = "To: " + to;
            subjectLabel.Text = "Subject: " + this.subject;
        }

        private void Send_btn_Click(object sender, EventArgs e)
        {
            // An empty message sends nothing.
            if (messageBox.Text.Length == 0)
                return;
            // Subject and body are percent-escaped so spaces, ampersands and line breaks survive
            // in the link; the recipient goes in as given.
            Process.Start("mailto:" + to + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(messageBox.Text));
            // Reports success once the mail program is started, not after any delivery.
            dte.StatusBar.Text = "Feedback sent to " + to;
            Close();
        }
    }
}
