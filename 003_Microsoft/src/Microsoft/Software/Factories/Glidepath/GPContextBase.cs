using System;
using System.Windows.Forms.Design;
using EnvDTE;

namespace Microsoft.Software.Factories.Glidepath {
	/// <summary>
	/// What a command runs on: Visual Studio, its UI service and the target, with the named values
	/// of the catalog (Global), of the target (Entity) and of the open solution (Solution).
	/// </summary>
	public class GPContextBase {
		public GPContextBase(DTE dte, IUIService ui, object target) {
			DTE = dte;
			UI = ui;
			Target = target;
		}

		public DTE DTE { get; private set; }
		public IUIService UI { get; private set; }
		public object Target { get; private set; }

		public GPContextItems Global {
			get { return new GPContextItems(null, GPServices.GlobalValue); }
		}

		public GPContextItems Entity {
			get { return new GPContextItems(Target, name => GPServices.Read(Target, name)); }
		}

		public GPContextItems Solution {
			get { return new GPContextItems(DTE.Solution, name => GPServices.Read(DTE.Solution, name)); }
		}
	}

	/// <summary>
	/// The named values of one store: [name] is null for a missing name, [name, true] creates it.
	/// </summary>
	public class GPContextItems {
		private readonly object store;
		private readonly Func<string, string> read;

		internal GPContextItems(object store, Func<string, string> read) {
			this.store = store;
			this.read = read;
		}

		public GPContextItemBase this[string name] {
			get { return this[name, false]; }
		}

		public GPContextItemBase this[string name, bool create] {
			get {
				string value = read(name);
				return value == null && !create ? null : new GPContextItemBase(store, name, value);
			}
		}
	}

	/// <summary>
	/// One named value; setting it saves the store it came from.
	/// </summary>
	public class GPContextItemBase {
		private readonly object store;
		private readonly string name;
		private string value;

		internal GPContextItemBase(object store, string name, string value) {
			this.store = store;
			this.name = name;
			this.value = value;
		}

		public string Value {
			get { return value; }
			set {
				this.value = value;
				GPServices.Write(store, name, value);
			}
		}
	}
}
