namespace Microsoft.Software.Factories.Glidepath
{
    partial class FactorySelectUX
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FactorySelectUX";
            this.Text = "Select Factories";
            this.ResumeLayout(false);
        }
    }
}
