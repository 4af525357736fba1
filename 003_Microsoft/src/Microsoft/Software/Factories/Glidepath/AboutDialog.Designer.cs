namespace Microsoft.Software.Factories.Glidepath
{
    partial class AboutDialog
    {
        private void InitializeComponent()
        {
            this.productLabel = new System.Windows.Forms.Label();
            this.OK_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.productLabel.Location = new System.Drawing.Point(12, 15);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(260, 20);
            this.OK_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_btn.Location = new System.Drawing.Point(105, 50);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(75, 23);
            this.OK_btn.Text = "OK";
            this.AcceptButton = this.OK_btn;
            this.ClientSize = new System.Drawing.Size(284, 85);
            this.Controls.Add(this.OK_btn);
            this.Controls.Add(this.productLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AboutDialog";
            this.Text = "About Project Glidepath";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label productLabel;
        private System.Windows.Forms.Button OK_btn;
    }
}
