using System.IO;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class WorkflowUX : Form
    {
        /// <summary>
        /// Shows the named file of the content folder.
        /// </summary>
        public WorkflowUX(string file, GPContextBase context)
        {
            InitializeComponent();
            workflowText.Text = File.ReadAllText(Path.Combine(GPServices.ContentFolder, file));
        }
    }
}
