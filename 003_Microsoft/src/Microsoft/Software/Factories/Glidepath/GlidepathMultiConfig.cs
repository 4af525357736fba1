/*
 * Lets a user choose which configuration actions apply to a target, runs or reverses each changed
 * choice, and stores the result on the target as XML. The three commands MANAGE, UPDATE and
 * WORKFLOW go to the base class. The factory config command and every other command each build a
 * checklist from a command-type lookup merged with the stored XML, show it in a dialog, and on OK
 * run configure or undo for each row whose checked state differs from its stored state, then write
 * the checked rows back. Configure actions attach a callback that copies the reported undo GUID
 * onto the row being processed, so the tag written afterwards carries it. The instance fields pass
 * the context and the current row from execute to these helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;
using Microsoft.Software.Factories.Glidepath.DataSet;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Microsoft.Software.Factories.Glidepath {
	public class GlidepathMultiConfig : GlidepathPluginClass {
		/// <summary>
		/// The two kinds of selection are kept under separate tag names with the same plugin GUID,
		/// so factory rows and other rows never overwrite each other.
		/// </summary>
		private const string tagBase = "MultiConfig";
		private const string factoryTagBase = "FactoryConfig";
        /// <summary>
        /// The row whose configure action is running; GPEventCallback writes the undo GUID into it.
        /// </summary>
        private MultiSelectUX.ListItem currentItem = null;
        private FactorySelectUX.ListItem currentFactoryItem = null;
		private GPContextBase _context = null;

		private IUIService _UIService = null;

		private Object _target = null;
		private static readonly Guid myGuid = new Guid("{A73EFE51-4B93-45a8-96D3-DF3D88A5A2A9}");

		public override void execute(string command, GPContextBase context) {
			switch (command) {
				case "MANAGE":
				case "UPDATE":
				case "WORKFLOW":
					base.execute(command, context);
					break;
				case "Microsoft.Glidepath.Factory.config":
					// These are saved before the list is built because the configure and undo
					// helpers read _target and _UIService from fields, not from the context.
					this._context = context;
					this._UIService = context.UI;
					this._target = context.Target;
					List<FactorySelectUX.ListItem> lFactoryList = buildFactoryList(command, context.Target);
					FactorySelectUX factoryUX = new FactorySelectUX(lFactoryList);

					if (DialogResult.OK == context.UI.ShowDialog(factoryUX)) {
						foreach (FactorySelectUX.ListItem li in lFactoryList) {
							// Only changed rows are acted on. For example, a row stored as
							// configured and still checked is left alone, while a stored row that
							// is now unchecked is undone.
							if (li.isConfigured != li.isChecked) {
								processOneFactoryConfiguration(li);
							}
						}
						// The tag is written after all actions have run, so undo GUIDs captured by
						// the callback are included. On Cancel nothing runs and nothing is
						// written.
						writeFactoryTag(lFactoryList);
					}

					break;
				default:
					this._context = context;
					this._UIService = context.UI;
					this._target = context.Target;
					List<MultiSelectUX.ListItem> lList = buildList(command, context.Target);
					MultiSelectUX UX = new MultiSelectUX(lList);

					if (DialogResult.OK == context.UI.ShowDialog(UX)) {
						foreach (MultiSelectUX.ListItem li in lList) {
							if (li.isConfigured != li.isChecked) {
								processOneConfiguration(li);
							}
						}
						writeTag(lList);
					}
					break;
			}
		}
		
		private void processOneConfiguration(MultiSelectUX.ListItem li) {
			// The change is tested again here, so a call for an unchanged row does nothing.
			if(li.isChecked != li.isConfigured) {
				if (li.isChecked) {
					configureOneConfig(li);
				}
				else {
					undoOneConfig(li);
				}
			}
		}

		private void processOneFactoryConfiguration(FactorySelectUX.ListItem li) {
			if (li.isChecked != li.isConfigured) {
				if (li.isChecked) {
					configureOneFactoryConfig(li);
				} else {
					undoOneFactoryConfig(li);
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole tag from the checked rows alone, so unchecked rows drop out of the
		/// stored config. With nothing checked, an empty item array is serialized.
		/// </summary>
		private void writeTag(List<MultiSelectUX.ListItem> list) {
			GPMulti gpm = new GPMulti();
			ArrayList multiArray = new ArrayList();
			GPMultiItem item;

			foreach(MultiSelectUX.ListItem li in list) {
				if(li.isChecked) {
					item = new GPMultiItem();
					item.config = li.GUID;
					item.undo = li.UndoGuid;
					multiArray.Add(item);
				}
			}
			// The ArrayList is copied into GPMultiItem[] because the typed array is the shape that
			// gets serialized.
			gpm.item = new GPMultiItem[multiArray.Count];
			for(int i = 0; i < multiArray.Count; i++) {
				gpm.item[i] = (GPMultiItem)multiArray[i];
			}

			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			XmlSerializer xs = new XmlSerializer(gpm.GetType());

			xs.Serialize(writer, gpm);

			// buildList reads this string back on the next execute to mark rows as configured.
			GPServices.SetXMLString(myGuid, tagBase, this._target, sb.ToString());
		}

		private void writeFactoryTag(List<FactorySelectUX.ListItem> list) {
			GPMulti gpm = new GPMulti();
			ArrayList multiArray = new ArrayList();
			GPMultiItem item;

			foreach (FactorySelectUX.ListItem li in list) {
				if (li.isChecked) {
					item = new GPMultiItem();
					item.config = li.GUID;
					item.undo = li.UndoGuid;
					multiArray.Add(item);
				}
			}
			gpm.item = new GPMultiItem[multiArray.Count];
			for (int i = 0; i < multiArray.Count; i++) {
				gpm.item[i] = (GPMultiItem)multiArray[i];
			}

			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			XmlSerializer xs = new XmlSerializer(gpm.GetType());

			xs.Serialize(writer, gpm);

			GPServices.SetXMLString(myGuid, factoryTagBase, this._target, sb.ToString());
		}

		private void undoOneConfig(MultiSelectUX.ListItem li) {
			// A row with no undo GUID is simply dropped from the tag, and no action runs for it.
			if (!string.IsNullOrEmpty(li.UndoGuid)) {
				try {
                    GPServices.Log("UNDO package: " + li.description);
					// The Guid constructor throws on malformed text; both catches skip the undo
					// silently, and the row still leaves the tag.
					Guid guid = new Guid(li.UndoGuid);
					GPServices.GPAction(new GPActionArgs(guid, _target, _UIService));
				}
				catch (System.FormatException) {
				}
				catch (System.OverflowException) {
					//bad guid in xml file
				}
			}
		}

		private void configureOneConfig(MultiSelectUX.ListItem li) {
            this.currentItem = li;
            GPServices.Log("CONFIG package: " + li.description);
			// The callback lets an Undo event raised during this action record its GUID on
			// currentItem.
			GPActionArgs gpArgs = new GPActionArgs(new Guid(li.GUID), _target, _UIService);
			gpArgs.GPEvent = new GlidepathEvent(GPEventCallback);
			GPServices.GPAction(gpArgs);
		}

		private void undoOneFactoryConfig(FactorySelectUX.ListItem li) {
			if (!string.IsNullOrEmpty(li.UndoGuid)) {
				try {
                    GPServices.Log("UNDO factory: " + li.description);
					Guid guid = new Guid(li.UndoGuid);
					GPServices.GPAction(new GPActionArgs(guid, _target, _UIService));
				} catch (System.FormatException) {
				} catch (System.OverflowException) {
					//bad guid in xml file
				}
			}
		}

		private void configureOneFactoryConfig(FactorySelectUX.ListItem li) {
            // currentItem is cleared because the callback prefers it; otherwise a package row left
            // from an earlier configure would receive this factory's undo GUID.
            this.currentItem = null;
            this.currentFactoryItem = li;
            GPServices.Log("CONFIG factory: " + li.description);
			GPActionArgs gpArgs = new GPActionArgs(new Guid(li.GUID), _target, _UIService);
			gpArgs.GPEvent = new GlidepathEvent(GPEventCallback);
			GPServices.GPAction(gpArgs);
        }

        private List<MultiSelectUX.ListItem> buildList(string commandType, Object target) {
            List<MultiSelectUX.ListItem> listItems = new List<MultiSelectUX.ListItem>();
            StringReader SR = null;
            GPMulti multiCfg = null;


            // Each row of the lookup for commandType becomes one list item, in lookup order.
            GPCommandTypeLookup gpcmdTypeTable = new GPCommandTypeLookup(commandType);
            string configXml = GPServices.GetXMLString(myGuid, tagBase, target);

            try {
	            // Missing or empty stored XML means nothing is configured yet, so every row gets
	            // isConfigured false.
	            if (!string.IsNullOrEmpty(configXml)) {
	                SR = new StringReader(configXml);
	                XmlSerializer ser = new XmlSerializer(typeof(GPMulti));
	                // The reader refuses DTDs and has no resolver, so the stored XML cannot pull
	                // in external resources.
	                multiCfg = (GPMulti)ser.Deserialize(XmlReader.Create(SR, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
	                SR.Close();
					SR = null;
	            } else {
	                multiCfg = new GPMulti();
	            }
	            // A stored root with no items can deserialize with item null. An empty array lets
	            // the matching loop below run without a null check.
	            if (null == multiCfg.item) {
	                multiCfg.item = new GPMultiItem[0];
	            }

	            foreach (GPCommandTypeLookup gpcmdTypeRow in gpcmdTypeTable) {
	                MultiSelectUX.ListItem newItem = new MultiSelectUX.ListItem();
	                newItem.description = gpcmdTypeRow.Description;
	                newItem.GUID = gpcmdTypeRow.Key.ToString();
	                // Rows are matched by exact string comparison of GUIDs. For example, with
	                // stored {A} and lookup rows A and B, A is marked configured with A's undo
	                // GUID and B is not. Stored entries that match no lookup row get no item, so
	                // the next writeTag drops them.
	                foreach (GPMultiItem item in multiCfg.item) {
	                    if (item.config == newItem.GUID) {
	                        newItem.isConfigured = true;
	                        newItem.UndoGuid = item.undo;
	                        break;
	                    }
	                }
	                listItems.Add(newItem);
	            }
            } finally {
				if (null != SR)
					SR.Close();
			}
            return listItems;
        }

		/// <summary>
		/// Same as buildList, but it reads the factory tag and builds FactorySelectUX items.
		/// </summary>
		private List<FactorySelectUX.ListItem> buildFactoryList(string commandType, Object target) {
			List<FactorySelectUX.ListItem> listItems = new List<FactorySelectUX.ListItem>();
			StringReader SR = null;
			GPMulti multiCfg = null;


			GPCommandTypeLookup gpcmdTypeTable = new GPCommandTypeLookup(commandType);
			string configXml = GPServices.GetXMLString(myGuid, factoryTagBase, target);

			try {
				if (!string.IsNullOrEmpty(configXml)) {
					SR = new StringReader(configXml);
					XmlSerializer ser = new XmlSerializer(typeof(GPMulti));
					multiCfg = (GPMulti)ser.Deserialize(XmlReader.Create(SR, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
					SR.Close();
					SR = null;
				} else {
					multiCfg = new GPMulti();
				}
				if (null == multiCfg.item) {
					multiCfg.item = new GPMultiItem[0];
				}

				foreach (GPCommandTypeLookup gpcmdTypeRow in gpcmdTypeTable) {
					FactorySelectUX.ListItem newItem = new FactorySelectUX.ListItem();
					newItem.description = gpcmdTypeRow.Description;
					newItem.GUID = gpcmdTypeRow.Key.ToString();
					foreach (GPMultiItem item in multiCfg.item) {
						if (item.config == newItem.GUID) {
							newItem.isConfigured = true;
							newItem.UndoGuid = item.undo;
							break;
						}
					}
					listItems.Add(newItem);
				}
			} finally {
				if (null != SR)
					SR.Close();
			}
			return listItems;
		}

        /// <summary>
        /// Only Undo events matter. Their GUID is the action that later reverses the current
        /// change. It goes to currentItem when that field is set (configuring a factory row clears
        /// it), otherwise to currentFactoryItem.
        /// </summary>
        private void GPEventCallback(GlidepathEventArgs args) {
            // The event is raised while GPAction runs, so the current-row fields must already be
            // set by the configure helper.
            if (args.EventType == GPEventType.Undo) {
                if (this.currentItem != null)
                    this.currentItem.UndoGuid = args.GUID.ToString();
                else
                    this.currentFactoryItem.UndoGuid = args.GUID.ToString();
            }
        }

    }
}
