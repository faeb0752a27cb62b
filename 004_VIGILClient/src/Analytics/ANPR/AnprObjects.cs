/*
 * Holds the ANPR data types: rule settings for one camera, one recognized plate event, and a
 * string-keyed cache of plate images. Cache entries are dropped once they go 30 minutes without
 * being read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VIGILClient.Analytics.ANPR
{
    public class AnprEventParameters
    {
        public int Camera { get; set; }
        public int VigilRuleID { get; set; }
        public string RuleName { get; set; } = "";
        public List<string> Plates { get; set; } = [];
        public double MinConfidence { get; set; } = 0.5;
    }

    public class AnprEvent
    {
        public long Idx { get; set; } = -1;
        public DateTime Timestamp { get; set; }
        public int Channel { get; set; }
        public string ChannelName { get; set; } = "";
        public string Plate { get; set; } = "";
        public string Country { get; set; } = "";
        public string State { get; set; } = "";
        public string Class { get; set; } = "";
        public string Color { get; set; } = "";
        public string Make { get; set; } = "";
        public string Model { get; set; } = "";
        public double Confidence { get; set; }
        public string RawData { get; set; } = "";
        public string AlarmRuleName { get; set; } = "";

        /// <summary>
        /// Joins most fields into one string, leaving out Class, ChannelName, RawData and
        /// AlarmRuleName. Timestamp and Confidence use their default, culture-dependent formatting.
        /// </summary>
        public string Key => $"{Idx}-{Timestamp}-{Channel}-{Plate}-{Country}-{State}-{Color}-{Make}-{Model}-{Confidence}";
    }

    public class PlateCache
    {
        private readonly Dictionary<string, PlateCacheItem> cache = [];

        /// <summary>
        /// A hit also refreshes the entry's last-read time through the Image getter; a miss returns
        /// null.
        /// </summary>
        public Image GetPlate(string key)
        {
            cache.TryGetValue(key, out PlateCacheItem cacheItem);
            return cacheItem?.Image;
        }

        /// <summary>
        /// Replacing a key gives a new entry with a fresh time. Stale entries are evicted only
        /// here, so an old entry can still be read, and refreshed, until the next SetPlate.
        /// </summary>
        public void SetPlate(string key, Image image)
        {
            cache[key] = new PlateCacheItem(image);
            ManageCache();
        }

        private void ManageCache()
        {
            // Keys are copied out first because removing from a Dictionary while enumerating it
            // throws. Removed images are not disposed here.
            string[] keysToErase = cache.Where(i => i.Value.IsStale).ToDictionary(i => i.Key, i => i.Value).Keys.ToArray();
            foreach (var key in keysToErase)
            {
                cache.Remove(key);
            }
        }

        private class PlateCacheItem
        {
            private readonly Image image;
            private DateTime lastTouched;

            public PlateCacheItem(Image image)
            {
                this.image = image;
                lastTouched = DateTime.UtcNow;
            }

            public Image Image
            {
                get
                {
                    lastTouched = DateTime.UtcNow;
                    return image;
                }
            }
            /// <summary>
            /// Stale once 30 minutes or more have passed since creation or the last read of Image.
            /// </summary>
            public bool IsStale => (DateTime.UtcNow - lastTouched).TotalMinutes >= 30;
        }
    }
}
