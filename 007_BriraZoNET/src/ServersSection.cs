/*
 * Section under a ServerGroup captioned with the localized servers text.
 */
namespace BriraZo.NET
{
    public class ServersSection : Section
    {
        public ServersSection(ServerGroup group) : base(group) 
        {
            Header = NodeHeaders.Servers;
            Icon = "Servers";
        }
    }
}
