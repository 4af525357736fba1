namespace Microsoft.Software.Factories.Glidepath
{
    partial class UpdateUX
    {
        private void InitializeComponent()
        {
            this.feedURL = new System.Windows.Forms.TextBox();
            this.Update_btn = new System.Windows.Forms.Button();
            this.resultBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.feedURL.Location = new System.Drawing.Point(12, 12);
            this.feedURL.Name = "feedURL";
            this.feedURL.Size = new System.Drawing.Size(319, 20);
            this.Update_btn.Location = new System.Drawing.Point(337, 10);
            this.Update_btn.Name = "Update_btn";
            this.Update_btn.Size = new System.Drawing.Size(75, 23);
            this.Update_btn.Text = "Update";
            this.Update_btn.Click += new System.EventHandler(this.Update_btn_Click);
            this.resultBox.Location = new System.Drawing.Point(12, 40);
            this.resultBox.Multiline = true;
            this.resultBox.Name = "resultBox";
            this.resultBox.ReadOnly = true;
            this.resultBox.Size = new System.Drawing.Size(400, 150);
            this.ClientSize = new System.Drawing.Size(424, 202);
            this.Controls.Add(this.resultBox);
            this.Controls.Add(this.Update_btn);
            this.Controls.Add(this.feedURL);
            this.Name = "UpdateUX";
            this.Text = "Project Glidepath Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox feedURL;
        private System.Windows.Forms.Button Update_btn;
        private System.Windows.Forms.TextBox resultBox;
    }
}
