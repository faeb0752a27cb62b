/*
 * A camera device whose template replaces Children with a Loading entry, a hidden CameraNode, a
 * relay group holding Refresh, hidden footage-range and bandwidth entries, and ServerAlarms.
 */
using System.Collections.ObjectModel;

namespace BriraZo.NET
{
    public class UdpCamera : Dvr
    {
        public override void InitializeChildrenWithDefaultTemplate()
        {
           // The IsVisible = false initializers run after each constructor, so they override the
           // default visible state. The relay group is hidden by Group's constructor, and
           // ServerAlarms keeps whatever its own constructor sets.
           Children = new ObservableCollection<Node>
            {
                new Loading(this),
                new CameraNode(this)
                {
                    IsVisible = false
                },
                new RelayGroup
                {
                    Children = new ObservableCollection<Node>
                    {
                        new Refresh(this)
                    }
                },
                new FootageDateTimeRange(this)
                {
                   IsVisible = false
                },
                new ServerAlarms(this),
                new BandwidthTest(this)
                {
                    IsVisible = false
                }
            };
        }
    }
}
