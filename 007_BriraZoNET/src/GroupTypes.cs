/*
 * Concrete category nodes. Each takes its localized caption from NodeHeaders and a fixed icon
 * name, and each still starts hidden through Group's constructor. The device templates nest item
 * nodes under these groups.
 */
namespace BriraZo.NET
{
    public class AudioGroup : Group
    {
        public AudioGroup() 
        {
            Header = NodeHeaders.Audio;
            // Icon values are bare names, the form IconConverter turns into image paths, not paths
            // themselves.
            Icon = "audio";
        }
    }

    public class CameraGroup : Group
    {
        public CameraGroup() 
        {
            // This group uses the singular Camera caption, which comes from a different language
            // key than Cameras.
            Header = NodeHeaders.Camera;
            Icon = "cameragroup";
        }
    }
    public class OtherGroup : Group
    {
        public OtherGroup() 
        {
            Header = NodeHeaders.Other;
            Icon = "Other";
        }
    }
    public class DiagnosticsGroup : Group
    {
        public DiagnosticsGroup() 
        {
            Header = NodeHeaders.Diagnostics;
            Icon = "wrench";
        }
    }
    public class RelayGroup : Group
    {
        public RelayGroup() 
        {
            Header = NodeHeaders.Relay;
            Icon = "relay";
        }
    }
    public class UserAuditGroup : Group
    {
        public UserAuditGroup() 
        {
            Header = NodeHeaders.UserAudit;
            Icon = "UserAudit";
        }
    }
    
    public class VposGroup : Group
    {
        public VposGroup() 
        {
            Header = NodeHeaders.Vpos;
            Icon = "vpos";
        }
    }
    public class AnalyticsGroup : Group
    {
        public AnalyticsGroup() 
        {
            Header = NodeHeaders.Analytics;
            Icon = "analytics";
        }
    }
}
