/*
 * Lets the user pick one package for a command from the catalog's packages of that command type.
 * The constructor fills the list. Choose records the pick in public fields that the caller reads
 * after the dialog closes. OK calls Choose only when an item is selected.
 */
using System;
using System.Windows.Forms;
using Microsoft.Software.Factories.Glidepath.DataSet;

namespace Microsoft.Software.Factories.Glidepath
{
    /// <summary>
    /// One choice among the packages of a command type, the solution's stored choice chosen at first.
    /// With exactly one package that package is chosen without asking.
    /// </summary>
    public partial class ConfigSelectorUX : Form
    {
        /// <summary>
        /// Stays false when the dialog is cancelled or closed unchosen, so callers check it before
        /// reading selectedGUID.
        /// </summary>
        public bool OKClicked;
        public string selectedGUID;
        public string selectedDescription;
        public string previousSelectedGUID;
        public bool previousSelectionChanged;

        public ConfigSelectorUX(GPContextBase context, string command)
        {
            InitializeComponent();
            Text = command;
            // The key is "CONFIG" plus the command, so "Build" looks up "CONFIGBuild", the same
            // key DashboardUX reads.
            GPContextItemBase previous = context.Solution["CONFIG" + command];
            if (previous != null)
                previousSelectedGUID = previous.Value;
            foreach (GPCommandTypeLookup package in new GPCommandTypeLookup(command))
            {
                packageList.Items.Add(package);
                // Compares Guid.ToString text, which is lower-case and hyphenated; a stored value
                // in another format matches nothing, and no package is preselected.
                if (package.Key.ToString() == previousSelectedGUID)
                    packageList.SelectedItem = package;
            }
            if (packageList.Items.Count == 1)
                Choose((GPCommandTypeLookup)packageList.Items[0]);
        }

        private void Choose(GPCommandTypeLookup package)
        {
            selectedGUID = package.Key.ToString();
            selectedDescription = package.Description;
            // True only when a stored choice existed and differs, so a first-ever choice gives
            // false.
            previousSelectionChanged = previousSelectedGUID != null && previousSelectedGUID != selectedGUID;
            OKClicked = true;
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK keeps the dialog open and leaves the fields unset.
            if (packageList.SelectedItem == null)
                return;
            Choose((GPCommandTypeLookup)packageList.SelectedItem);
            Close();
        }
    }
}
