using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Software.Factories.Glidepath {
	/// <summary>
	/// Brings packages into the catalog from a folder, a zip of one, or an RSS feed of such zips. Each
	/// says what came in on the console and in the log, and returns what it said.
	/// </summary>
	public static class GPTestStub {
		/// <summary>
		/// The folder's Glidepath.xml rows replace the catalog's rows of the same key; its other files
		/// go into the content folder.
		/// </summary>
		public static string testGPUpdate(string folder) {
			string catalogFile = Path.Combine(folder, "Glidepath.xml");
			if (!File.Exists(catalogFile))
				return Report("No update found at " + folder);
			System.Data.DataSet update = GPServices.Catalog(catalogFile);
			System.Data.DataSet catalog = GPServices.Catalog();
			catalog.Merge(update);
			catalog.WriteXml(GPServices.CatalogFile);
			foreach (string file in Directory.GetFiles(folder))
				if (file != catalogFile)
					File.Copy(file, Path.Combine(GPServices.ContentFolder, Path.GetFileName(file)), true);
			string report = "";
			foreach (DataRow package in update.Tables["Package"].Rows)
				report += Report("Package added: " + package["CommandType"] + ": " + package["Description"]);
			return report;
		}

		public static string testGPZipUpdate(string zip) {
			if (!File.Exists(zip))
				return Report("No update found at " + zip);
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			ZipFile.ExtractToDirectory(zip, folder);
			try {
				return testGPUpdate(folder);
			} finally {
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// The feed is a path or URL; each item's enclosure is a zip, downloaded and taken as one.
		/// </summary>
		public static string testGPRSSUpdate(string feed) {
			string report = "";
			try {
				foreach (XElement enclosure in XDocument.Load(feed).Descendants("enclosure")) {
					string zip = Path.GetTempFileName();
					using (WebClient client = new WebClient())
						client.DownloadFile((string)enclosure.Attribute("url"), zip);
					report += testGPZipUpdate(zip);
					File.Delete(zip);
				}
			} catch (Exception e) {
				report += Report("Feed " + feed + " could not be read: " + e.Message);
			}
			return report;
		}

		private static string Report(string line) {
			Console.WriteLine(line);
			GPServices.Log(line);
			return line + Environment.NewLine;
		}
	}
}
