using System;
using System.Windows.Media;

namespace BriraZo.NET;
/// <summary>
/// Data for one point marker on a timeline row. RowKey copies the row's Key when the bullet is
/// added.
/// </summary>
public class CTimelineBullet
{
    public string RowKey { get; set; }
    public DateTime BulletTime { get; set; }
    public string Caption { get; set; }
    public string Data { get; set; }
    public Color Color { get; set; }
    public bool ShowCaption { get; set; } //This is for future usage when we have Button attached to a bullet so that we can invoke an event
}
