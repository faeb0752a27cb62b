using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace BriraZo.NET;
/// <summary>
/// Timeline entry with Caption as string is a heavy option for drawing.
/// Drawing many of them might affect the performance as well.
/// First use is intended for Compressor display messages.
/// </summary>
public class CTimelineRow
{
    public string Key { get; set; }
    public string Title { get; set; }
    public object Playback { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public bool IsSelected { get; set; }
    public List<CTimelineEntry> Entries { get; set; }
    public List<CTimelineBullet> Bullets { get; set; }

    public CTimelineRow()
    {
        Entries = new List<CTimelineEntry>();
        Bullets = new List<CTimelineBullet>();
    }

    /// <summary>
    /// Only the last entry is tried for merging. A same-colored span that overlaps it or lies
    /// within the threshold in seconds widens it instead of adding a new entry. For example, with a
    /// threshold of 5, a span of 10:00:00-10:00:30 followed by one of 10:00:33-10:01:00 becomes a
    /// single span of 10:00:00-10:01:00. A threshold of 0 or less never merges.
    /// </summary>
    public void AddEntry(Color color, DateTime dtStartDate, DateTime dtEndDate, int concatenationThreshold)
    {
        CTimelineEntry lastEntry = null;
        if (concatenationThreshold > 0 && Entries.Count > 0)
        {
            CTimelineEntry entry = Entries[Entries.Count - 1];
            if (entry.Color == color && (entry.StartDate - dtEndDate).TotalSeconds <= concatenationThreshold && (dtStartDate - entry.EndDate).TotalSeconds <= concatenationThreshold)
            {
                lastEntry = entry;
                if (dtStartDate < entry.StartDate)
                {
                    entry.StartDate = dtStartDate;
                }

                if(dtEndDate > entry.EndDate)
                {
                    entry.EndDate = dtEndDate;
                }
            }
        }

        if (lastEntry == null)
        {
            lastEntry = new CTimelineEntry { Color = color, StartDate = dtStartDate, EndDate = dtEndDate, Row = this };
            Entries.Add(lastEntry);
        }

        // MinValue marks a row with no entries yet, so the first entry always sets the start.
        if (StartDate == DateTime.MinValue || dtStartDate < StartDate)
        {
            StartDate = dtStartDate;
        }

        // EndDate starts at MinValue, so any entry pushes it later.
        if (dtEndDate > EndDate)
        {
            EndDate = dtEndDate;
        }
    }

    /// <summary>
    /// Will not be draw on the timeline.
    /// Use this when to call callback when you mouse over a certain position on the timeline.
    /// </summary>
    public void AddBullet(DateTime bulletTime, string caption, string data)
    {
        AddBullet(bulletTime, caption, data, Colors.OrangeRed, false);
    }
    /// <param name="showCaption">This is for future usage when we have Button attached to a bullet so that we can invoke an event</param>
    public void AddBullet(DateTime bulletTime, string caption, string data, Color color, bool showCaption)
    {
        // This copies the row's current Key. Changing Key later does not update bullets already
        // added.
        CTimelineBullet bullet = new CTimelineBullet 
        {
            RowKey = Key,
            BulletTime = bulletTime,
            Caption = caption,
            Data = data,
            Color = color,
            ShowCaption = showCaption
        };

        Bullets.Add(bullet);
    }
}
