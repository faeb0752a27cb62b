/*
 * Concrete item nodes shown under a device. Each constructor passes the Dvr to Item, which records
 * it and makes the node double-clickable, then sets a localized caption from NodeHeaders and an
 * icon name. A few differ from that pattern. QuickExport starts hidden. CameraNode sets neither
 * caption nor icon but adds a DefaultIcon property with change notification. The two PTZ preset
 * entries share one icon.
 */
namespace BriraZo.NET
{
    public class ChannelDiagnostics : Item
    {
        public ChannelDiagnostics(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.ChannelDiagnostics;
            Icon = "ChannelDiagnostics";
            Dvr = dvr;
        }
    }
    
    public class AuditLog : Item
    {
        public AuditLog(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.AuditLog;
            Icon = "AuditLog";
            Dvr = dvr;
        }
    }

    public class BandwidthTest : Item
    {
        public BandwidthTest(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.BandwidthTest;
            Icon = "BandwidthTest";
        }
    }

    public class CameraNode : Item
    {
        /// <summary>
        /// Backing field for DefaultIcon; it is null until assigned.
        /// </summary>
        private string _defaultIcon;

        public CameraNode(Dvr dvr) :
            base(dvr)
        {

        }

        /// <summary>
        /// PropertyChanged is raised only when the value actually changes, so assigning the same
        /// name twice notifies once.
        /// </summary>
        public string DefaultIcon
        {
            get { return _defaultIcon; }
            set
            {
                if (value == _defaultIcon)
                {
                    return;
                }

                _defaultIcon = value;
                OnPropertyChanged("DefaultIcon");
            }
        }
    }

    public class DigitalPTZ : Item
    {
        public DigitalPTZ(Dvr dvr) :
            base(dvr)
        {
            // Digital and physical presets use the same icon and differ only in caption.
            Icon = "PTZPreset";
            Header = NodeHeaders.DigitalPreset;
        }
    }

    public class PhysicalPTZ : Item
    {
        public PhysicalPTZ(Dvr dvr) :
            base(dvr)
        {
            Icon = "PTZPreset";
            Header = NodeHeaders.PhysicalPreset;
        }
    }

    public class DisplayAll : Item
    {
        public DisplayAll(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.DisplayAll;
            Icon = "displayall";
        }
    }

    public class Events : Item
    {
        public Events(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.Events;
            Icon = "vposalarm";
        }
    }

    public class Exceptions : Item
    {
        public Exceptions(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.Exceptions;
            Icon = "vposexceptions";
        }
    }

    public class FootageDateTimeRange : Item
    {
        public FootageDateTimeRange(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.FootageDateTimeRange;
            Icon = "FootageRange";
        }
    }

    public class DataDrive : Item
    {
        public DataDrive(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.DataDrive;
            Icon = "DataDrive";
        }
    }

    /// <summary>
    /// Placeholder entry that the device templates put first in Children; Node.HideLoading hides
    /// the first one it finds among direct children.
    /// </summary>
    public class Loading : Item
    {
        public Loading(Dvr dvr) :
            base(dvr)
        {
            // The caption already ends with the four dots NodeHeaders appends to the localized
            // word.
            Header = NodeHeaders.Loading;
            Icon = "refresh";
        }
    }

    public class ManageRestrictedFootage : Item
    {
        public ManageRestrictedFootage(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.ManageRestrictedFootage;
            Icon = "ManageRestrictedVideo";
        }
    }

    public class ManageLockedFootage : Item
    {
        public ManageLockedFootage(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.ManageLockedFootage;
            Icon = "ManageLockedVideo";
        }
    }
    
    public class PosAtmLive : Item
    {
        public PosAtmLive(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.PosLive;
            Icon = "LivePOS";
        }
    }
    
    public class PosAtmSearch : Item
    {
        public PosAtmSearch(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.PosAtmSearch;
            Icon = "vposreport";
        }
    }
    
    public class QuickExport : Item
    {
        public QuickExport(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.QuickExport;
            Icon = "easyexport";
            // Starts hidden, so the templates add it but it stays invisible until IsVisible is set
            // true.
            IsVisible = false;
        }
    }

    public class QuickSearch : Item
    {
        public QuickSearch(Dvr dvr) :
            base(dvr)
        {
            Header = NodeHeaders.QuickSearch;
            Icon = "vpossearch";
        }
    }
}
