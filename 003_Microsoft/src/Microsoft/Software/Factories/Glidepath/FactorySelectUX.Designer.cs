namespace Microsoft.Software.Factories.Glidepath
{
    partial class FactorySelectUX
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FactorySelectUX
            // 
            this.Name = "FactorySelectUX";
            this.Text = "Select Factories";
            this.ResumeLayout(false);
        }
    }
}
