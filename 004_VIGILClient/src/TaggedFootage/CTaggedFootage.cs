/*
 * Holds one tagged-footage record: the camera and presets it concerns, the footage start, end and
 * cue times, a description and notes, and who tagged it and when.
 */
using System;

namespace VIGILClient.TaggedFootage
{
    public class CTaggedFootage
    {
        public string IDX { get; set; }
        public int CameraNumber { get; set; }
        public int DigitalPresetNo { get; set; }
        public int PhysicalPresetNo { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime CueTime { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string Username { get; set; }
        public DateTime TagTime { get; set; }
    }
}
