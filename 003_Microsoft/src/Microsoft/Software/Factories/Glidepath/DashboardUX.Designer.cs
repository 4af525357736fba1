namespace Microsoft.Software.Factories.Glidepath
{
    partial class DashboardUX
    {
        private void InitializeComponent()
        {
            this.configList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            this.configList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configList.Name = "configList";
            this.ClientSize = new System.Drawing.Size(424, 200);
            this.Controls.Add(this.configList);
            this.Name = "DashboardUX";
            this.Text = "Project Glidepath Dashboard";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox configList;
    }
}
