namespace Microsoft.Software.Factories.Glidepath
{
    partial class FeedbackUX
    {
        private void InitializeComponent()
        {
            this.toLabel = new System.Windows.Forms.Label();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.messageBox = new System.Windows.Forms.TextBox();
            this.Send_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.toLabel.Location = new System.Drawing.Point(12, 12);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(400, 20);
            this.subjectLabel.Location = new System.Drawing.Point(12, 35);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(400, 20);
            this.messageBox.Location = new System.Drawing.Point(12, 60);
            this.messageBox.Multiline = true;
            this.messageBox.Name = "messageBox";
            this.messageBox.Size = new System.Drawing.Size(400, 150);
            this.Send_btn.Location = new System.Drawing.Point(175, 220);
            this.Send_btn.Name = "Send_btn";
            this.Send_btn.Size = new System.Drawing.Size(75, 23);
            this.Send_btn.Text = "Send";
            this.Send_btn.Click += new System.EventHandler(this.Send_btn_Click);
            this.ClientSize = new System.Drawing.Size(424, 255);
            this.Controls.Add(this.Send_btn);
            this.Controls.Add(this.messageBox);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(this.toLabel);
            this.Name = "FeedbackUX";
            this.Text = "Project Glidepath Feedback";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.TextBox messageBox;
        private System.Windows.Forms.Button Send_btn;
    }
}
