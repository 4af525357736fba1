namespace Microsoft.Software.Factories.Glidepath
{
    partial class GlidepathFeaturesUX
    {
        private void InitializeComponent()
        {
            this.featuresList = new System.Windows.Forms.ListBox();
            this.OK_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.featuresList.Location = new System.Drawing.Point(12, 12);
            this.featuresList.Name = "featuresList";
            this.featuresList.Size = new System.Drawing.Size(400, 160);
            this.OK_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_btn.Location = new System.Drawing.Point(175, 185);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(75, 23);
            this.OK_btn.Text = "OK";
            this.AcceptButton = this.OK_btn;
            this.ClientSize = new System.Drawing.Size(424, 220);
            this.Controls.Add(this.OK_btn);
            this.Controls.Add(this.featuresList);
            this.Name = "GlidepathFeaturesUX";
            this.Text = "Project Glidepath Features";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox featuresList;
        private System.Windows.Forms.Button OK_btn;
    }
}
