namespace Microsoft.Software.Factories.Glidepath
{
    partial class WorkflowUX
    {
        private void InitializeComponent()
        {
            this.workflowText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.workflowText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workflowText.Multiline = true;
            this.workflowText.Name = "workflowText";
            this.workflowText.ReadOnly = true;
            this.workflowText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.workflowText);
            this.Name = "WorkflowUX";
            this.Text = "Project Glidepath Workflow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox workflowText;
    }
}
