/*
 * Routes each command string from the host to one action: opening a dialog, logging solution open
 * and close, sending the collected log as program data on close, or choosing and running a
 * configuration package for any command it does not name. execute stores the context it receives
 * in a field before anything else. GPEventCallback later reads that field's Target, so the
 * callback relies on execute having run first. Configuration choices are kept in solution storage
 * under "CONFIG" plus the command. The callback records a GUID on the target that a later change
 * of choice reads back with the same gp4 argument and passes to GPServices.GPAction.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.SymbolStore;
using EnvDTE;
using System.Security;
using System.Security.Permissions;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Web;


namespace Microsoft.Software.Factories.Glidepath
{
    /// <summary>
    /// The class providing the behavior of the Glidepath plugin.
    /// </summary>
    public class GlidepathPluginClass : GPPluginBase {

        /// <summary>
        /// Passed unchanged to WorkflowUX as its content name when the WORKFLOW command runs.
        /// </summary>
        private static string WORKFLOW_CONTENT = @"_ProjectGlidepath.workflow.txt" ;

        /// <summary>
        /// Overwritten by every call to execute and read by GPEventCallback, so it always holds the
        /// context of the most recent command.
        /// </summary>
        private GPContextBase context = null;

		public GlidepathPluginClass() {}

		public override void execute(string command, GPContextBase ctxt) {

			context = ctxt;
			
			System.Windows.Forms.Design.IUIService uiService = context.UI;

            GPContextItemBase contextItem;


            // Command names match exactly and case-sensitively, and any string not listed here
            // falls to the default branch as a configuration command.
            switch (command) {

                case "ABOUT":
                    AboutDialog aboutDialog = new AboutDialog();
                    context.UI.ShowDialog(aboutDialog);
                    GPServices.Log("About Dialog Opened");
                    break;
                case "SOLUTIONOPENED":
                    GPServices.Log("=========================================================================");
                    GPServices.Log("Solution Opened: " + context.DTE.Solution.FullName + " by " + GPServices.CEPHandle());
                    // The match is exact and case-sensitive, so any value other than FALSE,
                    // including a missing key, shows the reminder. The user's own value comes first.
                    string showReminder = (string)(Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Glidepath", @"SHOWRSSREMINDER", null)
                                     ?? Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Glidepath",
                                     @"SHOWRSSREMINDER", @"TRUE"));
                    if (showReminder != @"FALSE")
                        using (RSSCheckUX cUX = new RSSCheckUX())
                            uiService.ShowDialog(cUX);
                    break;
                case "SOLUTIONCLOSED":
                    GPServices.Log("Solution Closed: " + context.DTE.Solution.FullName + " by " + GPServices.CEPHandle());
                    GPServices.Log("=========================================================================");

                    // Each status bar write sits in its own try, so a failure updating the bar
                    // neither skips the send nor is reported as a send failure. Only a reply of
                    // exactly "OK" counts as success.
                    if (GPServices.SendCEPDataFlag()) {
                        try {
                            context.DTE.StatusBar.Text = "Sending Project Glidepath Customer Experience Program Data...";
                        } catch { }
                        try {
                            GlidepathPlugin.SendCEPDataService.GlidepathCEPService c = new GlidepathPlugin.SendCEPDataService.GlidepathCEPService();
                            string r = c.SendCEPData("YOUR_CEP_APPLICATION_ID", GPServices.CEPHandle(), GPServices.GetLogData());
                            try {
                                if (r == "OK")
                                    context.DTE.StatusBar.Text = "Project Glidepath Feedback Sent.";
                                else
                                    context.DTE.StatusBar.Text = "Error sending feedback";
                            } catch { }
                        } catch {
                            try {
                                context.DTE.StatusBar.Text = "Error sending Project Glidepath Customer Experience Program Data.";
                            } catch { }
                        }
                        
                    }
                    // The log is cleared whether data was sent, skipped or failed, so each
                    // solution session starts with an empty log.
                    GPServices.ClearLog();
                    break;


                case "GLIDEPATHFEATURES":
                    GlidepathFeaturesUX fUX = new GlidepathFeaturesUX();
                    context.UI.ShowDialog(fUX);
                    break;

                case "GLIDEPATHCENTRAL":
                    // All four addresses come from global storage and reach the dialog in the
                    // order blog, forum, FAQ, cast.
                    string blogURL = context.Global["GLIDEPATHBLOGURL"].Value;
                    string forumURL = context.Global["GLIDEPATHFORUMURL"].Value;
                    string faqURL = context.Global["GLIDEPATHFAQURL"].Value;
                    string castURL = context.Global["GLIDEPATHCASTURL"].Value;
                    GPServices.Log("Glidepath Console Opened");
                    GlidepathCentralUX glidepathCentralUX = new GlidepathCentralUX(blogURL, forumURL, faqURL, castURL);
                    uiService.ShowDialog(glidepathCentralUX);
                    break;

                case "FEEDBACK":
                    string to;
                    // An entity value wins over the global default only when both the item and its
                    // Value are non-null. For example, an entity FEEDBACKEMAIL item with a null
                    // Value still falls back to GLIDEPATHFEEDBACKEMAIL.
                    if (context.Entity["FEEDBACKEMAIL"] != null && context.Entity["FEEDBACKEMAIL"].Value != null)
                        to = context.Entity["FEEDBACKEMAIL"].Value;
                    else
                        to = context.Global["GLIDEPATHFEEDBACKEMAIL"].Value;

                    string subject;
                    if (context.Entity["FEEDBACKSUBJECT"] != null && context.Entity["FEEDBACKSUBJECT"].Value != null)
                        subject = context.Entity["FEEDBACKSUBJECT"].Value;
                    else
                        subject = context.Global["GLIDEPATHFEEDBACKSUBJECT"].Value;

                    string projectItemName;

                    // Only a Project or a ProjectItem target supplies a name; a null target or any
                    // other object gives "Unknown".
                    if (context.Target != null) {
                        if (context.Target is Project) {
                            Project p = context.Target as Project;
                            projectItemName = p.Name;
                        } else if (context.Target is ProjectItem) {
                            ProjectItem pi = context.Target as ProjectItem;
                            projectItemName = pi.Name;
                        } else
                            projectItemName = "Unknown";
                    }
                        
                    else
                        projectItemName = "Unknown";

                    GPServices.Log("Feedback sent for: " + projectItemName);

                    FeedbackUX fbUX = new FeedbackUX(to, subject, projectItemName, context.DTE);
                    uiService.ShowDialog(fbUX);
                    break;


                case "MANAGE":
                    GPServices.Log("Dashboard Opened");
                    DashboardUX dashboardUX = new DashboardUX(context);
                    uiService.ShowDialog(dashboardUX);
                    break;

                case "UPDATE":
                    GPServices.Log("Update Dialog Opened");
                    UpdateUX updateUX = new UpdateUX(context);
                    uiService.ShowDialog(updateUX);
                    break;
                case "WORKFLOW":
                    // Only the log line depends on the target being a Project; the dialog opens
                    // for any target.
                    if (context.Target is Project)
                        GPServices.Log("Workflow Dialog Opened for: " + ((Project)context.Target).Name);
            WorkflowUX wfUX = new WorkflowUX(WORKFLOW_CONTENT,context);
                    context.UI.ShowDialog(wfUX);
                    break;
                case "RSSCHECK":
                    RSSCheckUX chkUX = new RSSCheckUX();
                    context.UI.ShowDialog(chkUX);
                    break;



                default:

                    // The selector may already report OK right after construction, in which case
                    // no dialog is shown. If OKClicked is still false after the dialog, nothing is
                    // stored or run.
                    ConfigSelectorUX cs = new ConfigSelectorUX(context, command);
                    if (!cs.OKClicked)
                        uiService.ShowDialog(cs);

                    if (cs.OKClicked) {
                        // deal with the previous selection
                        if (cs.previousSelectionChanged) {
                            // The previous GUID is put back into storage before the action for the
                            // GUID recorded on the target runs. The new choice is written only
                            // after that action returns, and no action runs when the target
                            // carries an empty GUID.
                            contextItem = context.Solution["CONFIG" + command, true];
                            contextItem.Value = cs.previousSelectedGUID;
                            Guid gpId = GPServices.ExtractGuid(GPServices.gpa.gp4, context.Target);

                            if (gpId != System.Guid.Empty) {
                                GPServices.GPAction(new GPActionArgs(gpId, context.Target,
                                    uiService));
                            }


                            context.Solution["CONFIG" + command, true].Value = cs.selectedGUID;
                        }

                        // get the final answer
                        string selectedGUID = cs.selectedGUID;
                        GPServices.Log("CONFIG package: " + cs.selectedDescription);

                        // set the context storage reference
                        contextItem = context.Solution["CONFIG" + command, true];
                        // For a command "X" the key is "CONFIGX". This write repeats the one above
                        // when the selection changed and is the only write otherwise.
                        contextItem.Value = selectedGUID;

                        // new Guid throws FormatException when selectedGUID is not a valid GUID
                        // string, and by then the value has already been stored. The event
                        // callback is attached only to this action, not to the one run for the
                        // previous selection.
                        GPActionArgs args = new GPActionArgs(new Guid(selectedGUID), context.Target, context.UI);
                        args.GPEvent = new GlidepathEvent(GPEventCallback);
                        GPServices.GPAction(args);
                    }
                    break;
            }
		}

        /// <summary>
        /// Records the GUID of an additional file reported by the action onto the current target
        /// under gp4, the same argument the default branch passes to ExtractGuid. A later
        /// configuration change for this target therefore runs the action for that GUID. Events of
        /// any other type are ignored.
        /// </summary>
        private void GPEventCallback(GlidepathEventArgs args) {
            if (args.EventType == GPEventType.ADDITIONALFILEADDED) {
                GPServices.SetGuid(GPServices.gpa.gp4, context.Target, args.GUID);

            }
        }

    }
}
