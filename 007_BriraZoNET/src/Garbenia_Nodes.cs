/*
 * Builds the tree of UI nodes for an access-control section, with zones, doors, appliances, people
 * and event nodes. The root GarbeniaNode starts with only a Loading placeholder. Load swaps that
 * placeholder for the people, live-events and search-events nodes. Zones attach under a parent
 * found by recursive search, or at the root if none is found. AddDoor and AddAppliance do nothing
 * until Load has run, while AddZone works at any time. Each door node turns the lowercase status
 * strings it receives into three status icons, then recolors its main icon from the last lock and
 * door status it kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriraZo.NET {
	public
	class GarbeniaNode: ServerGroup {
		/// <summary>
		/// Only Reset and Load change this flag, so it reads false from construction until the
		/// first Load.
		/// </summary>
		public
		bool IsLoaded {
			get; private set;
		} = false;


		public
		GarbeniaNode(): base("", "B77EB3CA-C37E-4f47-B5C1-752E9CBD2554", false, false) {
			Header = NodeHeaders.Garbenia;
			Icon = "Garbenia";
			Reset();
		}

		/// <summary>
		/// Clears every child, including zones, doors and appliances added earlier, so the caller
		/// must add the zones again; because the flag is now false, Load will run again.
		/// </summary>
		public
		void
		Reset() {
			Children.Clear();
			Children.Add(new Loading(null));
			IsLoaded = false;
		}

		public
		void
		Load() {
			// This guard lets Load be called more than once without adding duplicate people and
			// event nodes.
			if (IsLoaded) { return; }
			// Removes only the Loading child, so zone nodes already
			// added by AddZone survive a later Load.
			if (Children.Any(n => n is Loading)) {
				// The matches are copied first, so nothing is removed from Children while that
				// same collection is being enumerated.
				foreach (var loading in Children.Where(n => n is Loading).ToList()) { Children.Remove(loading); }
			}
			Children.Add(new GarbeniaPeopleNode());
			// These top-level event nodes get a null door, unlike the ones a door node creates for
			// itself.
			Children.Add(new GarbeniaEventsLiveNode(null));
			Children.Add(new GarbeniaEventsSearchNode(null));

			IsLoaded = true;
		}

		public
		void
		AddDoor(string header, string id, string inZoneId, string outZoneId, string inCameraId, string outCameraId, bool showStatusIcons) {
			// Doors passed in before Load are dropped, not queued, so they must be added again
			// after Load.
			if (!IsLoaded) { return; }

			// Each side gets its own door node instance. If inZoneId and outZoneId name the same
			// zone, that zone gets two entries. A zone that isn't found is skipped without notice.
			// Inserting at index 0 keeps doors above sub-zones.
			var tmp = FindZone(inZoneId);
			if (tmp != null) {
				tmp.Children.Insert(0, new GarbeniaDoorNode(header, id, inCameraId, outCameraId, showStatusIcons));
			}

			tmp = FindZone(outZoneId);
			if (tmp != null) {
				tmp.Children.Insert(0, new GarbeniaDoorNode(header, id, inCameraId, outCameraId, showStatusIcons));
			}
		}

		public
		void
		AddAppliance(string name, string vigilConnectAlias, string zoneId) {
			if (!IsLoaded) { return; }

			var tmp = FindZone(zoneId);
			if (tmp != null) {
				// SingleOrDefault throws if a zone holds more than one folder. This method creates
				// at most one per zone, so that rule holds only while no other code adds folders.
				var appliances = (GarbeniaApplianceFolder)tmp.Children.SingleOrDefault(c => c is GarbeniaApplianceFolder);
				if (appliances == null) {
					appliances = new GarbeniaApplianceFolder();
					tmp.Children.Insert(0, appliances);
				}
				appliances.Children.Add(new GarbeniaApplianceNode(name, vigilConnectAlias));
			}
		}

		public
		void
		AddZone(string name, string zoneId, string parentZoneId, bool visible) {
			// The lookup only sees zones already in the tree. A child added before its parent goes
			// to the root and stays there, so parents must be added first.
			var tmp = FindZone(parentZoneId);
			if (tmp != null) {
				tmp.Children.Add(new GarbeniaZoneNode(name, zoneId, parentZoneId, visible));
			} else {
				Children.Add(new GarbeniaZoneNode(name, zoneId, parentZoneId, visible));
			}
		}

		public
		GarbeniaZoneNode?
		FindZone(string zoneId) {
			// The search is depth-first in child order, and the first match wins. Example: with
			// root zones A (holding B) and C, FindZone("B") finds B inside A before C is checked.
			// With duplicate ids, the earliest-added zone is returned.
			var zoneNodes = Children.Where(z => z is GarbeniaZoneNode);
			foreach (var zone in zoneNodes) {
				var tmp = ((GarbeniaZoneNode)zone).FindZone(zoneId);
				if (tmp != null) { return tmp; }
			}
			return null;
		}
	}

	public
	class GarbeniaApplianceFolder: Folder {
		public
		GarbeniaApplianceFolder() {
			Header = NodeHeaders.Servers;
		}
	}

	public
	class GarbeniaApplianceNode: Node {
		public
		string VigilConnectAlias {
			get; set;
		}

		public
		GarbeniaApplianceNode(string name, string vigilConnectAlias) {
			Header = name;
			VigilConnectAlias = vigilConnectAlias;
			Icon = "Servers";

			DoubleClickable = true;
		}
	}

	public
	class GarbeniaZoneNode: Node {
		public
		string Id {
			get; private set;
		}

		public
		string ParentZoneId {
			get; private set;
		}

		public
		GarbeniaZoneNode(string name, string zoneId, string parentZoneId, bool visible) {
			Icon = "Earth";
			Header = name;
			Id = zoneId;
			ParentZoneId = parentZoneId;
			IsExpanded = true;
			IsVisible = visible;
		}

		//Look for the zone under this zone
		public
		GarbeniaZoneNode?
		FindZone(string zoneId) {
			// This zone is checked before its children, so asking for its own id returns the zone
			// itself.
			if (zoneId == Id) { return this; }
			var zoneNodes = Children.Where(z => z is GarbeniaZoneNode);
			foreach (var zone in zoneNodes) {
				var tmp = ((GarbeniaZoneNode)zone).FindZone(zoneId);
				if (tmp != null) { return tmp; }
			}
			return null;
		}
		//This function goes through all the doors under this zone node and returns them in a list
		public
		IEnumerable<GarbeniaDoorNode>
		GetDoors() {
			// Doors are collected in child order, and a nested zone's doors are spliced in where
			// that zone sits. A door added to two zones of this subtree appears twice, as separate
			// instances.
			var doors = new List<GarbeniaDoorNode>();
			foreach (var child in Children) {
				if (child is GarbeniaDoorNode) { doors.Add((GarbeniaDoorNode)child);
				} else if (child is GarbeniaZoneNode) { doors.AddRange(((GarbeniaZoneNode)child).GetDoors()); }
			}
			return doors;
		}
	}

	public
	class GarbeniaPeopleNode: Node {
		public
		GarbeniaPeopleNode() {
			Header = NodeHeaders.GarbeniaPeople;
			Icon = "GarbeniaPeople";

			DoubleClickable = true;
		}
	}

	public
	class GarbeniaEventsLiveNode: Node {
		public
		GarbeniaDoorNode DoorNode {
			get; set;
		}

		public
		GarbeniaEventsLiveNode(GarbeniaDoorNode doorNode) {
			DoorNode = doorNode;
			Header = NodeHeaders.GarbeniaLiveEvents;
			Icon = "GarbeniaEventsLive";

			DoubleClickable = true;
		}
	}

	public
	class GarbeniaEventsSearchNode: Node {
		public
		GarbeniaDoorNode DoorNode {
			get; set;
		}

		public
		GarbeniaEventsSearchNode(GarbeniaDoorNode doorNode) {
			DoorNode = doorNode;
			Header = NodeHeaders.GarbeniaSearchEvents;
			Icon = "GarbeniaEventsSearch";

			DoubleClickable = true;
		}
	}

	public
	class GarbeniaDoorNode: Node {
		public
		string Id {
			get; set;
		}

		public
		string InCameraId {
			get; set;
		}

		public
		string OutCameraId {
			get; set;
		}

		public
		DateTime LastUpdatedUtc {
			get; set;
		}

		public
		bool HasCamera {
			// This is true when either id is non-empty; for example, InCameraId "" with
			// OutCameraId "x" gives true. The ids are settable, but changing them later won't add
			// or remove the video child made in the constructor.
			get { return (!String.IsNullOrEmpty(InCameraId) || !String.IsNullOrEmpty(OutCameraId)); }
		}

		/// <summary>
		/// The last lowercased door and lock statuses are kept for UpdateNodeIcon. Their empty
		/// starting values mean the icon stays gray until a known lock status arrives.
		/// </summary>
		private
		string doorStatus = "";
		private
		string lockStatus = "";

		public
		GarbeniaDoorNode(string header, string id, string inCameraId, string outCameraId, bool showStatusIcons) {
			Header = header;
			Id = id;
			InCameraId = inCameraId;
			OutCameraId = outCameraId;

			Icon = HasCamera ? "GarbeniaCameraDoorClosedGray" : "GarbeniaDoorClosedGray";
			// This chained assignment sets all three visibility flags to showStatusIcons.
			StatusIcon0Visible =
			StatusIcon1Visible =
			StatusIcon2Visible = showStatusIcons;

			// The video child exists only if a camera id was set at construction. Children end up
			// in the order video, live events, search.
			if (HasCamera) {
				Children.Add(new GarbeniaLiveVideoNode(this));
			}
			Children.Add(new GarbeniaEventsLiveNode(this));
			Children.Add(new GarbeniaEventsSearchNode(this));
		}

		public
		void
		SetControllerStatus(string status) {
			// Lowercasing makes "Online" and "ONLINE" match, and status must not be null. After
			// the switch, icons 1 and 2 are hidden when the status is offline and otherwise copy
			// the visibility of icon 0. The main door icon is left unchanged.
			status = status.ToLower();
			switch (status) {
				case "online":
					StatusIcon0 = "GarbeniaControllerStatusOnline";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusOnline;
					break;
				case "offline":
					StatusIcon0 = "GarbeniaControllerStatusOffline";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusOffline;
					break;
				case "takenoffline":
					StatusIcon0 = "GarbeniaControllerStatusTakenOffline";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusTakenOffline;
					break;
				case "needsupdate":
					StatusIcon0 = "GarbeniaControllerStatusNeedsUpdate";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusNeedsUpdate;
					break;
				case "updatingservices":
					StatusIcon0 = "GarbeniaControllerStatusUpdatingServices";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusUpdatingServices;
					break;
				case "updatingcredentials":
					StatusIcon0 = "GarbeniaControllerStatusUpdatingCredentials";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusUpdatingCredentials;
					break;
				case "updatingfirmware":
					StatusIcon0 = "GarbeniaControllerStatusUpdatingFirmware";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusUpdatingFirmware;
					break;
				case "erroronupdate":
					StatusIcon0 = "GarbeniaControllerStatusErrorOnUpdate";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusErrorOnUpdate;
					break;
				case "erroronfirmwareupdate":
					StatusIcon0 = "GarbeniaControllerStatusErrorOnFirmwareUpdate";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusErrorOnFirmwareUpdate;
					break;
				case "initializing":
					StatusIcon0 = "GarbeniaControllerStatusInitializing";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusInitializing;
					break;
				// Any unmatched text lands here, not only "unknown".
				default: //"unknown"
					StatusIcon0 = "GarbeniaControllerStatusUnknown";
					StatusIcon0TipText = StatusIconToolTips.GarbeniaControllerStatusUnknown;
					break;
			}

			//no point in showing the other two icons if the controller is offline
			StatusIcon1Visible =
			StatusIcon2Visible = StatusIcon0Visible && (status != "offline");
		}

        //Valid values: Unknown, UnlockedNormal, LockedNormal, UnlockedOverridden, LockedOverridden
        public
		void 
		SetLockStatus(string status) {
			// The value is stored before UpdateNodeIcon runs, so the recolor sees the new lock
			// state.
			lockStatus = status.ToLower();
			switch (lockStatus) {
				case "unlockednormal":
					StatusIcon1 = "GarbeniaLockStatusUnlockedNormal";
					StatusIcon1TipText = StatusIconToolTips.GarbeniaLockStatusUnlockedNormal;
					break;
				case "lockednormal":
					StatusIcon1 = "GarbeniaLockStatusLockedNormal";
					StatusIcon1TipText = StatusIconToolTips.GarbeniaLockStatusLockedNormal;
					break;
				case "unlockedoverridden":
					StatusIcon1 = "GarbeniaLockStatusUnlockedOverridden";
					StatusIcon1TipText = StatusIconToolTips.GarbeniaLockStatusUnlockedOverridden;
					break;
				case "lockedoverridden":
					StatusIcon1 = "GarbeniaLockStatusLockedOverridden";
					StatusIcon1TipText = StatusIconToolTips.GarbeniaLockStatusLockedOverridden;
					break;
				default: //"unknown"
					StatusIcon1 = "GarbeniaLockStatusUnknown";
					StatusIcon1TipText = StatusIconToolTips.GarbeniaLockStatusUnknown;
					break;
			}
			// The icon is recomputed from both stored statuses, so a lock update doesn't clear a
			// red held-open or forced-open icon.
			UpdateNodeIcon();
		}

        //Valid values: Unknown, ClosedNormal, OpenNormal, HeldOpen, ForcedOpen        
        public
		void 
		SetDoorStatus(string status) {
			doorStatus = status.ToLower();
			switch (doorStatus) {
				case "closednormal":
					StatusIcon2 = "GarbeniaDoorStatusClosedNormal";
					StatusIcon2TipText = StatusIconToolTips.GarbeniaDoorStatusClosedNormal;
					break;
				case "opennormal":
					StatusIcon2 = "GarbeniaDoorStatusOpenNormal";
					StatusIcon2TipText = StatusIconToolTips.GarbeniaDoorStatusOpenNormal;
					break;
				case "heldopen":
					StatusIcon2 = "GarbeniaDoorStatusHeldOpen";
					StatusIcon2TipText = StatusIconToolTips.GarbeniaDoorStatusHeldOpen;
					break;
				case "forcedopen":
					StatusIcon2 = "GarbeniaDoorStatusForcedOpen";
					StatusIcon2TipText = StatusIconToolTips.GarbeniaDoorStatusForcedOpen;
					break;
				default: //"unknown"
					StatusIcon2 = "GarbeniaDoorStatusUnknown";
					StatusIcon2TipText = StatusIconToolTips.GarbeniaDoorStatusUnknown;
					break;
			}
			// This recolors from the stored lock status too, so a door status alone changes the
			// icon color only for heldopen or forcedopen.
			UpdateNodeIcon();
		}

		private
		void
		UpdateNodeIcon() {
			// Door alarm states beat every lock state. Example: lock "lockednormal" plus door
			// "forcedopen" gives open red, and once the door reports "closednormal" the icon
			// becomes closed green. An unknown lock gives gray, whatever the normal open or closed
			// door state.
			if ((doorStatus == "heldopen") || (doorStatus == "forcedopen")) {
				//red
				Icon = HasCamera ? "GarbeniaCameraDoorOpenRed" : "GarbeniaDoorOpenRed";
			} else if (lockStatus == "unlockednormal") {
				//blue
				Icon = HasCamera ? "GarbeniaCameraDoorOpenBlue" : "GarbeniaDoorOpenBlue";
			} else if (lockStatus == "lockednormal") {
				//green
				Icon = HasCamera ? "GarbeniaCameraDoorClosedGreen" : "GarbeniaDoorClosedGreen";
			} else if (lockStatus == "unlockedoverridden") {
				//yellow
				Icon = HasCamera ? "GarbeniaCameraDoorOpenYellow" : "GarbeniaDoorOpenYellow";
			} else if (lockStatus == "lockedoverridden") {
				//red
				Icon = HasCamera ? "GarbeniaCameraDoorClosedRed" : "GarbeniaDoorClosedRed";
			} else {
				//gray
				Icon = HasCamera ? "GarbeniaCameraDoorClosedGray" : "GarbeniaDoorClosedGray";
			}
		}
	}

	public
	class GarbeniaLiveVideoNode: Node {
		public
		GarbeniaDoorNode DoorNode {
			get; set;
		}

		public
		GarbeniaLiveVideoNode(GarbeniaDoorNode doorNode) {
			// This back-reference lets the node be tied to its owning door; the door's constructor
			// passes itself here.
			DoorNode = doorNode;
			Header = NodeHeaders.GarbeniaLiveVideo;
			Icon = "GarbeniaLiveVideo";

			DoubleClickable = true;
		}
	}
}
