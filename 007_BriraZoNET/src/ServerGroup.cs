/*
 * Top-level grouping node that sets its caption, data and icon. It then adds a review stations
 * section and a servers section, in that order, each only when its flag is true. With both flags
 * false the group starts with no children.
 */
using System.Collections.ObjectModel;

namespace BriraZo.NET
{
    public class ServerGroup : Node
    {
        public ServerGroup(string header, string data = "", bool addReviewStations = true, bool addServers = true)
        {
            Header = header;
            Data = data;
            Icon = "box";
            Children = new ObservableCollection<Node>();
            if (addReviewStations)
            {
                Children.Add(new ReviewStationSection(this));
            }
            if (addServers)
            {
                Children.Add(new ServersSection(this));
            }
        }
    }
}
