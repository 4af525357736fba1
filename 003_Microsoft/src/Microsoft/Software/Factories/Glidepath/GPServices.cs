using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.Win32;

namespace Microsoft.Software.Factories.Glidepath {
	/// <summary>
	/// The content folder with its catalog and log, the anonymous handle and the upload opt-in, the
	/// values stored on targets, and the catalog's actions.
	/// </summary>
	public static class GPServices {
		private const string glidepathKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Glidepath";
		private const string catalogName = "Glidepath.xml";

		public enum gpa { gp4 }

		internal static string ContentFolder {
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Glidepath"); }
		}

		internal static string CatalogFile {
			get { return Path.Combine(ContentFolder, catalogName); }
		}

		private static string LogFile {
			get { return Path.Combine(ContentFolder, "Glidepath.log"); }
		}

		/// <summary>
		/// Creates the content folder and, while it has no catalog, copies in the seed files shipped
		/// beside this assembly.
		/// </summary>
		public static void StaticInit() {
			Directory.CreateDirectory(ContentFolder);
			if (File.Exists(CatalogFile))
				return;
			string shipped = Path.GetDirectoryName(typeof(GPServices).Assembly.Location);
			foreach (string file in new string[] { catalogName, "_ProjectGlidepath.workflow.txt" })
				File.Copy(Path.Combine(shipped, file), Path.Combine(ContentFolder, file), true);
		}

		public static void Log(string text) {
			File.AppendAllText(LogFile, DateTime.Now + " " + text + Environment.NewLine);
		}

		public static string GetLogData() {
			return File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";
		}

		public static void ClearLog() {
			File.WriteAllText(LogFile, "");
		}

		/// <summary>
		/// The anonymous handle of this machine, made on first use.
		/// </summary>
		public static string CEPHandle() {
			string handle = Registry.GetValue(glidepathKey, "CEPHANDLE", null) as string;
			if (handle == null) {
				handle = Guid.NewGuid().ToString();
				Registry.SetValue(glidepathKey, "CEPHANDLE", handle);
			}
			return handle;
		}

		public static bool SendCEPDataFlag() {
			return Registry.GetValue(glidepathKey, "SENDCEPDATA", null) as string == "TRUE";
		}

		/// <summary>
		/// Reads a catalog file, the content folder's unless another is named, into the tables Package,
		/// Undo and Global, each keyed by its first column.
		/// </summary>
		internal static System.Data.DataSet Catalog(string file = null) {
			System.Data.DataSet catalog = new System.Data.DataSet("Glidepath");
			foreach (string table in new string[] { "Package Key CommandType Description File", "Undo Key File", "Global Name Value" }) {
				string[] columns = table.Split(' ');
				DataTable dataTable = catalog.Tables.Add(columns[0]);
				foreach (string column in columns.Skip(1))
					dataTable.Columns.Add(column);
				dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[0] };
			}
			catalog.ReadXml(file ?? CatalogFile);
			return catalog;
		}

		internal static string GlobalValue(string name) {
			DataRow row = Catalog().Tables["Global"].Rows.Find(name);
			return row == null ? null : row["Value"] as string;
		}

		/// <summary>
		/// Project and Solution targets keep their values in one file beside their own; other targets
		/// have none.
		/// </summary>
		private static string StoreFile(object target) {
			if (target is Project)
				return ((Project)target).FullName + ".glidepath";
			if (target is Solution)
				return ((Solution)target).FullName + ".glidepath";
			return null;
		}

		internal static string Read(object target, string name) {
			string file = StoreFile(target);
			if (file == null || !File.Exists(file))
				return null;
			XElement value = XElement.Load(file).Elements("value").FirstOrDefault(v => (string)v.Attribute("name") == name);
			return value == null ? null : value.Value;
		}

		internal static void Write(object target, string name, string text) {
			string file = StoreFile(target);
			if (file == null)
				return;
			XElement store = File.Exists(file) ? XElement.Load(file) : new XElement("glidepath");
			store.Elements("value").Where(v => (string)v.Attribute("name") == name).Remove();
			store.Add(new XElement("value", new XAttribute("name", name), text));
			store.Save(file);
		}

		public static string GetXMLString(Guid id, string tag, object target) {
			return Read(target, id + tag);
		}

		public static void SetXMLString(Guid id, string tag, object target, string xml) {
			Write(target, id + tag, xml);
		}

		public static Guid ExtractGuid(gpa id, object target) {
			string guid = Read(target, id.ToString());
			return guid == null ? Guid.Empty : new Guid(guid);
		}

		public static void SetGuid(gpa id, object target, Guid guid) {
			Write(target, id.ToString(), guid.ToString());
		}

		/// <summary>
		/// A package with a file copies it into the target project's folder and records an undo entry
		/// that deletes it again; an undo entry runs and is dropped.
		/// </summary>
		public static void GPAction(GPActionArgs args) {
			System.Data.DataSet catalog = Catalog();
			string key = args.GUID.ToString();
			DataRow package = catalog.Tables["Package"].Rows.Find(key);
			DataRow undo = catalog.Tables["Undo"].Rows.Find(key);
			Project project = args.Target as Project;
			if (package != null && project != null && !string.IsNullOrEmpty(package["File"] as string)) {
				string file = Path.Combine(Path.GetDirectoryName(project.FullName), (string)package["File"]);
				File.Copy(Path.Combine(ContentFolder, (string)package["File"]), file, true);
				Guid undoGuid = Guid.NewGuid();
				catalog.Tables["Undo"].Rows.Add(undoGuid.ToString(), file);
				catalog.WriteXml(CatalogFile);
				if (args.GPEvent != null) {
					args.GPEvent(new GlidepathEventArgs(GPEventType.ADDITIONALFILEADDED, undoGuid));
					args.GPEvent(new GlidepathEventArgs(GPEventType.Undo, undoGuid));
				}
			} else if (undo != null) {
				File.Delete((string)undo["File"]);
				undo.Delete();
				catalog.WriteXml(CatalogFile);
			} else
				Log("No action for " + key);
		}
	}
}
