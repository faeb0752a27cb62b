/*
 * Defines the review station and server device types, which fill Children from fixed templates,
 * plus a server variant with its own icon. Each override builds a fresh collection of groups and
 * items, all constructed with this device as their Dvr, and assigns it to Children in one step.
 * That replaces whatever was there and raises a single Children change. Among the top-level nodes
 * only the Loading entry starts visible, because groups hide themselves in Group's constructor and
 * QuickExport hides itself.
 */
using System.Collections.ObjectModel;
using Vigil.Localization;


namespace BriraZo.NET
{
    public class ReviewStation : Dvr
    {
        #region Methods

        /// <summary>
        /// Calling this again discards the previous tree, including any nodes added to it since,
        /// and builds a new one.
        /// </summary>
        public override void InitializeChildrenWithDefaultTemplate()
        {
            // The camera group is built before the collection so DisplayAll can be added with its
            // Parent set; it is the only template node given a Parent here.
            var camerasGroup = new CameraGroup();
            camerasGroup.Children.Add(new DisplayAll(this){Parent = camerasGroup});
            // Collection order here is Loading, cameras, quick export, then user audit, POS, other
            // and diagnostics groups. Each group's Children initializer runs after the Group
            // constructor, so assigning children does not make a group visible.
            Children = new ObservableCollection<Node>
            {
                new Loading(this),
                camerasGroup,
                new QuickExport(this),
                new UserAuditGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new UserAuditReports(this),
                        new UserAuditSettings(this)
                    }
                },
                new VposGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new Exceptions(this),
                        new Events(this),
                        new VposSettings(this),
                        new PosAtmSearch(this),
                        new QuickSearch(this)
                    }
                },
                new OtherGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new ServerAlarms(this),
                        new TaggedFootage(this),
                        new ServerExports(this)
                    }
                },
                new DiagnosticsGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new AuditLog(this),
                        new FootageDateTimeRange(this),
                    }
                }
            };
        }

        #endregion Methods
    }


    /// <summary>
    /// Server's template holds everything the review station's does, with POS placed before user
    /// audit. It adds audio and relay groups, live POS and two POS reports, an analytics group, and
    /// extra entries under the other and diagnostics groups.
    /// </summary>
    public class Server : Dvr
    {
        #region Methods
        public override void InitializeChildrenWithDefaultTemplate()
        {
            // Built first for the same reason as in the review station template: DisplayAll needs
            // camerasGroup as its Parent before the collection is assigned.
            var camerasGroup = new CameraGroup();
            camerasGroup.Children.Add(new DisplayAll(this){Parent = camerasGroup});
            // AudioGroup starts with no children and RelayGroup with only a Refresh entry. Under
            // AnalyticsGroup, ObjectAnalytics, Anpr, Faces and Rules carry their own Children,
            // giving a third level that GetChildNodesByType reaches only through parents not of
            // the requested type.
            Children = new ObservableCollection<Node>
            {
                new Loading(this),
                camerasGroup,
                new QuickExport(this),
                new AudioGroup(),
                new RelayGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new Refresh(this)
                    }
                },
                new VposGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new PosAtmLive(this),
                        new Exceptions(this),
                        new Events(this),
                        new VposSettings(this),
                        new PosAtmSearch(this),
                        new QuickSearch(this),
                        new EmployeeExceptionReport(this),
                        new ShiftAnalysisReport(this)
                    }
                },
                new UserAuditGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new UserAuditReports(this),
                        new UserAuditSettings(this)
                    }
                },
                new AnalyticsGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new PeopleCountingReport(this),
                        new DwellTimeReport(this),
                        new Heatmaps(this),
                        new Demographics(this),                        
                        new ObjectAnalytics(this)
                        {
                            Children = new ObservableCollection<Node>
                            {
                                new ObjectSearch(this),
                                new ObjectExceptions(this),
                                new ObjectEvents(this)
                            }
                        },
                        new Anpr(this)
                        {
                            Children = new ObservableCollection<Node>
                            {
                                new AnprSearch(this),
                                new AnprAlarmSetup(this)
                            }
                        },
                        new Faces(this)
                        {
                            Children = new ObservableCollection<Node>
                            {
                                new FacesSearch(this),
                                new FaceProfiles(this)
                            }
                        },
                        new Rules(this)
                        {
                            Children = new ObservableCollection<Node>
                            {
                                new RuleExceptions(this),
                                new RuleEvents(this)
                            }
                        }
                    }
                },
                new OtherGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new ServerAlarms(this),
                        new TaggedFootage(this),
                        new ManageRestrictedFootage(this),
                        new ManageLockedFootage(this),
                        new ServerExports(this),
                        new RemoteExports(this)
                    }
                },
                new DiagnosticsGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new AuditLog(this),
                        new BandwidthTest(this),
                        new ChannelDiagnostics(this),
                        new DataDrive(this),
                        new FootageDateTimeRange(this),
                        new OnboardAnalytics(this),
                        new PerformanceMonitor(this),
                        new VigilConnectInfo(this),
                        new POEDiagnostics(this)
                    }
                }
            };
        }

        #endregion Methods
    }
    

    /// <summary>
    /// Reuses the full Server template and differs only by its starting icon name; Server and
    /// ReviewStation set no Icon, so theirs stays null.
    /// </summary>
    public class HikDvr : Server
    {
        public HikDvr()
        {            
            Icon = "HikServerOnline";
        }
    }
}
