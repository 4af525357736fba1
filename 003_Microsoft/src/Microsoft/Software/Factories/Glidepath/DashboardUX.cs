using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class DashboardUX : Form
    {
        /// <summary>
        /// Lists each command type of the catalog with the package configured for it in this solution.
        /// </summary>
        public DashboardUX(GPContextBase context)
        {
            InitializeComponent();
            DataTable packages = GPServices.Catalog().Tables["Package"];
            foreach (string commandType in packages.Rows.Cast<DataRow>().Select(row => (string)row["CommandType"]).Distinct())
            {
                GPContextItemBase config = context.Solution["CONFIG" + commandType];
                DataRow package = config == null ? null : packages.Rows.Find(config.Value);
                configList.Items.Add(commandType + ": " + (package == null ? "none" : package["Description"]));
            }
        }
    }
}
