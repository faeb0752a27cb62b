/*
 * Holds a frame range and a time range and formats them as the multi-line caption a thumbnail
 * shows. Frame indexes are zero-based, with -1 meaning none, and the caption shows them one-based.
 * Key joins all four fields with semicolons into one string.
 */
namespace VIGILClient.Playback
{
    using System;
    using System.Collections.Generic;

    public class VideoRangeInfo
    {
        public int StartFrame = -1;
        public int EndFrame = -1;
        public DateTime StartTime;
        public DateTime EndTime;

        /// <summary>
        /// Builds the frame lines first, then the time lines. StartFrame 0 and EndFrame 4 give
        /// frames 1 to 5 plus a line reading 5 images, while equal frames give a single frame line.
        /// A time span under one second, including a negative one, shows only the start time.
        /// </summary>
        public string GetLabelText()
        {
            string value = "";

            // Frame Info
            if(this.StartFrame < 0 || this.EndFrame < 0)
            {
                value += Vigil.Localization.Languages.GetLanString("IDS_NO_FRAMES");
            }
            else if (this.StartFrame == this.EndFrame)
            {
                value += Vigil.Localization.Languages.GetLanString("IDS_FRAME_X").Replace("[XXX]", (StartFrame + 1).ToString());
            }
            else
            {
                value += Vigil.Localization.Languages.GetLanString("IDS_FRAMES_X_TO_Y").Replace("[XXX]", (StartFrame + 1).ToString()).Replace("[YYY]", (EndFrame + 1).ToString());

                // number of images
                value += "\n" + (EndFrame - StartFrame + 1) + " " + Vigil.Localization.Languages.GetLanString("IDS_IMAGES_LCASE");
            }

            // Time Info
            TimeSpan timeSpan = EndTime - StartTime;
            if(timeSpan.TotalSeconds >= 1)
            {
                value += "\n" + Vigil.Localization.Languages.GetLanString("IDS_DATE_X_TO_DATE_Y").Replace("[XXX]", this.StartTime.ToString()).Replace("[YYY]", this.EndTime.ToString());

                // time span 
                value += "\n" + GetTimeSpanString(timeSpan);
            }
            else
            {
                value += "\n" + this.StartTime.ToString();
            }

            return value;
        }

        /// <summary>
        /// Splits the span into whole hours, minutes and seconds, leaves out empty parts and joins
        /// the rest with commas. For example, 3725 seconds gives 1 hour, 2 minutes and 5 seconds,
        /// and exactly 3600 seconds gives only 1 hour. Fractions of a second are truncated.
        /// </summary>
        private string GetTimeSpanString(TimeSpan span)
        {
            List<string> result = new List<string>();

            if(span.TotalSeconds >= 3600)
            {
                int hours = (int)span.TotalHours;
                span = span.Subtract(TimeSpan.FromHours(hours));

                result.Add(hours + " " + Vigil.Localization.Languages.GetLanString(hours == 1 ? "IDS_HOUR_LCASE" : "IDS_HOURS_LCASE"));
            }

            if (span.TotalSeconds >= 60)
            {
                int min = (int)span.TotalMinutes;
                span = span.Subtract(TimeSpan.FromMinutes(min));

                result.Add(min + " " + Vigil.Localization.Languages.GetLanString(min == 1 ? "IDS_MINUTE_LCASE" : "IDS_MINUTES_LCASE"));
            }

            if (span.TotalSeconds > 0)
            {
                int sec = (int)span.TotalSeconds;

                result.Add(sec + " " + Vigil.Localization.Languages.GetLanString(sec == 1 ? "IDS_SECOND_LCASE" : "IDS_SECONDS_LCASE"));
            }

            return string.Join(", ", result.ToArray());
        }

        public string Key
        {
            get { return string.Join(";", StartFrame.ToString(), EndFrame.ToString(), StartTime.ToString(), EndTime.ToString()); }
        }
    }
}
