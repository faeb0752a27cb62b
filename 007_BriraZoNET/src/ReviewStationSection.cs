/*
 * Section under a ServerGroup captioned with the review stations text; Node.IsVisible shows it
 * only while it has children.
 */
namespace BriraZo.NET
{
    public class ReviewStationSection : Section
    {
        public ReviewStationSection(ServerGroup group) : base(group) 
        {
            Header = NodeHeaders.ReviewStations;
            Icon = "ReviewStations";
        }
    }
}
