using System;
using System.Collections;
using System.Data;

namespace Microsoft.Software.Factories.Glidepath.DataSet {
	/// <summary>
	/// The catalog's packages of one command type, in catalog order, each enumerated as a
	/// GPCommandTypeLookup of its own with Key and Description.
	/// </summary>
	public class GPCommandTypeLookup : IEnumerable {
		private readonly string commandType;

		public GPCommandTypeLookup(string commandType) {
			this.commandType = commandType;
		}

		public Guid Key { get; private set; }
		public string Description { get; private set; }

		public IEnumerator GetEnumerator() {
			foreach (DataRow row in GPServices.Catalog().Tables["Package"].Rows)
				if (row["CommandType"] as string == commandType)
					yield return new GPCommandTypeLookup(commandType) { Key = new Guid((string)row["Key"]), Description = row["Description"] as string };
		}
	}
}
