using System;
using System.Windows.Forms.Design;

namespace Microsoft.Software.Factories.Glidepath {
	public delegate void GlidepathEvent(GlidepathEventArgs args);

	public enum GPEventType { Undo, ADDITIONALFILEADDED }

	public class GlidepathEventArgs : EventArgs {
		public GlidepathEventArgs(GPEventType eventType, Guid guid) {
			EventType = eventType;
			GUID = guid;
		}

		public GPEventType EventType { get; private set; }
		public Guid GUID { get; private set; }
	}

	/// <summary>
	/// Names the catalog entry that GPServices.GPAction runs on the target; GPEvent, when set, hears
	/// what the action added.
	/// </summary>
	public class GPActionArgs {
		public GlidepathEvent GPEvent;

		public GPActionArgs(Guid guid, object target, IUIService ui) {
			GUID = guid;
			Target = target;
		}

		public Guid GUID { get; private set; }
		public object Target { get; private set; }
	}
}
