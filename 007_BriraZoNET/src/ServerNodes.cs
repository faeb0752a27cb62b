using System.Dynamic;

namespace BriraZo.NET {
	/// <summary>
	/// Tree entry for the recorder's refresh action. Header and icon are its only state; the action
	/// itself lives elsewhere.
	/// </summary>
	public
	class Refresh: Item {
		public
		Refresh(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Refresh;
			Icon = "refresh";
		}
	}

	/// <summary>
	/// Leaves Header and Icon as the Item base sets them, unlike every other node in this file.
	/// </summary>
	public
	class Relay: Item {
		public
		Relay(Dvr dvr): base(dvr) {
		}
	}

	public
	class RemoteExports: Item {
		public
		RemoteExports(Dvr dvr): base(dvr) {
			Header = NodeHeaders.RemoteExports;
			Icon = "Exports";
		}
	}

	/// <summary>
	/// Built hidden, so the node stays out of the tree until something sets IsVisible to true.
	/// </summary>
	public
	class ServerAlarms: Item {
		public
		ServerAlarms(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ServerAlarms;
			Icon = "serveralarms";
			IsVisible = false;
		}
	}

	public
	class ServerExports: Item {
		public
		ServerExports(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ServerExports;
			Icon = "export";
		}
	}

	public
	class TaggedFootage: Item {
		public
		TaggedFootage(Dvr dvr): base(dvr) {
			Header = NodeHeaders.TaggedFootage;
			Icon = "TaggedFootage";
		}
	}

	/// <summary>
	/// Shares NodeHeaders.Reports, so the header alone does not tell it apart from other report
	/// nodes.
	/// </summary>
	public
	class UserAuditReports: Item {
		public
		UserAuditReports(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Reports;
			Icon = "vposreport";
		}
	}

	/// <summary>
	/// Uses the same header and icon as VposSettings, so both look the same in the tree; tell them
	/// apart by type.
	/// </summary>
	public
	class UserAuditSettings: Item {
		public
		UserAuditSettings(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Settings;
			Icon = "vpossettings";
			// These nodes assign Dvr again after base(dvr), so the property does not depend on
			// what the Item base keeps.
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class VposSettings: Item {
		public
		VposSettings(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Settings;
			Icon = "vpossettings";
		}
	}

	public
	class EmployeeExceptionReport: Item {
		public
		EmployeeExceptionReport(Dvr dvr): base(dvr) {
			Header = NodeHeaders.EmployeeExceptions;
			Icon = "EmployeeExceptions";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class ShiftAnalysisReport: Item {
		public
		ShiftAnalysisReport(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ShiftAnalysis;
			Icon = "vpos";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class PeopleCountingReport: Item {
		public
		PeopleCountingReport(Dvr dvr): base(dvr) {
			Header = NodeHeaders.PeopleCounting;
			Icon = "groups";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class DwellTimeReport: Item {
		public
		DwellTimeReport(Dvr dvr): base(dvr) {
			Header = NodeHeaders.AverageDwellTime;
			Icon = "dwell";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class Heatmaps: Item {
		public
		Heatmaps(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Heatmaps;
			Icon = "Heatmap";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class ObjectAnalytics: Item {
		public
		ObjectAnalytics(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ObjectAnalytics;
			Icon = "ObjectAnalytics";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class ObjectSearch: Item {
		public
		ObjectSearch(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ObjectSearch;
			Icon = "ObjectSearch";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class ObjectExceptions: Item {
		public
		ObjectExceptions(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ObjectExceptions;
			Icon = "vposexceptions";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class ObjectEvents: Item {
		public
		ObjectEvents(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.ObjectEvents;
			Icon = "vposalarm";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class Demographics: Item {
		public
		Demographics(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.Demographics;
			Icon = "groups";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	/// <summary>
	/// Parent of the plate search and alarm setup nodes; AnprSearch and FacesSearch share the
	/// Search header and the same icon.
	/// </summary>
	public
	class Anpr: Item {
		public
		Anpr(Dvr dvr): base(dvr) {
			Header = NodeHeaders.ANPR;
			Icon = "anpr";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class AnprSearch: Item {
		public
		AnprSearch(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Search;
			Icon = "GarbeniaEventsSearch";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class AnprAlarmSetup: Item {
		public
		AnprAlarmSetup(Dvr dvr): base(dvr) {
			Header = NodeHeaders.AlarmSettings;
			Icon = "serveralarms";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class Faces : Item {
		public
		Faces(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.Faces;
			Icon = "faces";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class FacesSearch : Item {
		public
		FacesSearch(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Search;
			Icon = "GarbeniaEventsSearch";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class FaceProfiles : Item {
		public
		FaceProfiles(Dvr dvr): base(dvr) {
			Header = NodeHeaders.FaceProfiles;
			Icon = "settings";
			this.Dvr = dvr; //not a part of channel base
		}
	}

	public
	class Rules : Item {
		public
		Rules(Dvr dvr): base(dvr) {
			Header = NodeHeaders.Rules;
			Icon = "rules";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class RuleExceptions : Item {
		public
		RuleExceptions(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.RuleExceptions;
			Icon = "vposexceptions";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	public
	class RuleEvents : Item {
		public
		RuleEvents(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.RuleEvents;
			Icon = "vposalarm";
			this.Dvr = dvr;	//not a part of Channel Base
		}
	}

	/// <summary>
	/// Unlike the analytics nodes above, this one and the diagnostics nodes below rely on base(dvr)
	/// alone for Dvr.
	/// </summary>
	public
	class OnboardAnalytics : Item {
		public
		OnboardAnalytics(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.OnboardAnalytics;
			Icon = "OnboardAnalytics";
		}
	}

	public
	class PerformanceMonitor: Item {
		public
		PerformanceMonitor(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.PerformanceMonitor;
			Icon = "wrench";
		}
	}

	public
	class POEDiagnostics: Item {
		public
		POEDiagnostics(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.POEDiagnostics;
			Icon = "poe";
		}
	}

	public
	class VigilConnectInfo: Item {
		public
		VigilConnectInfo(Dvr dvr) : base(dvr) {
			Header = NodeHeaders.VigilConnectInfo;
			Icon = "vigil_connect_info_16";
		}
	}
}
