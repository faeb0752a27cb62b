/*
 * One colored span from StartDate to EndDate, linked back to its row.
 */
using System;
using System.Windows.Media;

namespace BriraZo.NET;
public class CTimelineEntry
{
    public Color Color { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public CTimelineRow Row { get; set; }
}
