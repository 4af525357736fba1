/*
 * Lists every catalog package as command type and description, reading the catalog file once when
 * the dialog is built.
 */
using System.Data;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class GlidepathFeaturesUX : Form
    {
        public GlidepathFeaturesUX()
        {
            InitializeComponent();
            foreach (DataRow package in GPServices.Catalog().Tables["Package"].Rows)
                featuresList.Items.Add(package["CommandType"] + ": " + package["Description"]);
        }
    }
}
