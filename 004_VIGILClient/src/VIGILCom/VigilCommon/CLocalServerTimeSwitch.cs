/*
 * Converts times between this machine's local zone and a server's zone, or leaves them unchanged,
 * depending on the SearchSettings UseServerTime flag and on a non-null server. ToServerTime and
 * ToLocalTime build a fixed-offset zone from the server's StandardTimeZone hours. For a server
 * whose Version sorts below "11.50.0000", they add one hour when DayLightSavings is set. The
 * WithClientSetting wrappers and the alarm converter apply the flag check, while
 * ToClientSearchDisplayTime shifts by the server's ServerTimeDiff seconds instead of converting
 * zones.
 */
using ATLALARMSLib;
using System;
using VIGILClient.ClientSettings;

namespace VIGILClient.VIGILCom.VigilCommon;

public class CLocalServerTimeSwitch
{
    public DateTime ToClientSearchDisplayTime(CServer dvr, DateTime dtLocalTime)
    {
        // Unlike the other conversions, this adds a stored difference in seconds, so a
        // ServerTimeDiff of -3600 moves 10:00 to 09:00.
        return SettingsManager.GetSettingInstance<SearchSettings>().UseServerTime
            && dvr is not null
            ? dtLocalTime.AddSeconds(dvr.ServerTimeDiff)
            : dtLocalTime;
    }

    public DateTime ToATLAlarmSearch(CServer dvr, DateTime dtSearchDispTime)
    {
        return ToLocalTimeWithClientSetting(dvr, dtSearchDispTime);
    }

    public void SwitchATLAlarmTimeToDisplayTime(CServer dvr, Alarm oAlarm)
    {
        if (oAlarm is not null && dvr is not null)
        {
            string newStartTime = oAlarm.NewStartTime.Trim();
            string newEndTime = oAlarm.NewEndTime.Trim();

            if (newStartTime != string.Empty)
            {
                // Multiplying by 10000 treats StartTime as milliseconds since 1601 UTC and turns
                // it into 100-ns file-time ticks; FromFileTime gives local time, which is then
                // moved to server time and stored back as text.
                oAlarm.NewStartTime =
                    ToServerTimeWithClientSetting(
                    dvr, DateTime.FromFileTime((long)(oAlarm.StartTime * 10000L))).ToString();
            }

            if (newEndTime != string.Empty)
            {
                oAlarm.NewEndTime =
                    ToServerTimeWithClientSetting(
                    dvr, DateTime.FromFileTime((long)(oAlarm.EndTime * 10000L))).ToString();
            }
        }
    }

    public DateTime ToLocalTimeWithClientSetting(CServer dvr, DateTime dtServerTime)
    {
        return SettingsManager.GetSettingInstance<SearchSettings>().UseServerTime
            && dvr is not null
            ? ToLocalTime(dvr, dtServerTime)
            : dtServerTime;
    }

    public DateTime ToServerTimeWithClientSetting(CServer dvr, DateTime dtLocalTime)
    {
        return SettingsManager.GetSettingInstance<SearchSettings>().UseServerTime && dvr is not null
                    ? ToServerTime(dvr, dtLocalTime)
                    : dtLocalTime;
    }

    public DateTime ToServerTime(CServer dvr, DateTime dtLocalTime)
    {
        double dServerTimeZone = dvr.StandardTimeZone;

        // This is a string comparison, so "11.49.0001" sorts below "11.50.0000" and gets the extra
        // daylight hour, for example -5 plus 1 giving a -4h offset.
        if (dvr.Version.CompareTo("11.50.0000") < 0)
        {
            dServerTimeZone += dvr.DayLightSavings ? 1 : 0;
        }

        TimeZoneInfo dvrTimeZoneOffset =
            TimeZoneInfo.CreateCustomTimeZone(
            "ServerTime",
            TimeSpan.FromHours(dServerTimeZone),
            "ServerTime",
            "ServerTime");
        // With a -4h server offset on a UTC+1 machine, local 12:00 becomes 07:00.
        return TimeZoneInfo.ConvertTime(dtLocalTime, TimeZoneInfo.Local, dvrTimeZoneOffset);
    }

    public DateTime ToLocalTime(CServer dvr, DateTime dtServerTime)
    {
        // The Kind is reset to Unspecified because ConvertTime throws when a Local- or Utc-kind
        // value is converted from a custom source zone.
        DateTime sourceTime = new DateTime(dtServerTime.Ticks, DateTimeKind.Unspecified);
        double dServerTimeZone = dvr.StandardTimeZone;

        if (dvr.Version.CompareTo("11.50.0000") < 0)
        {
            dServerTimeZone += dvr.DayLightSavings ? 1 : 0;
        }

        TimeZoneInfo dvrTimeZoneOffset =
            TimeZoneInfo.CreateCustomTimeZone(
            "ServerTime",
            TimeSpan.FromHours(dServerTimeZone),
            "ServerTime",
            "ServerTime");
        return TimeZoneInfo.ConvertTime(sourceTime, dvrTimeZoneOffset, TimeZoneInfo.Local);
    }
}
