/*
 * Holds one face entry with its camera, person, group, image and face-feature fields, where -1 and
 * empty strings mark values that are not set. Clone builds an independent copy by writing the
 * record to JSON and reading it back.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VIGILClient.Analytics.Faces
{
    public class FaceRecord
    {
        public long ExtendedId { get; set; } = -1;
        public int Camera { get; set; } = -1;
        public string CameraName { get; set; } = "";
        public int Age { get; set; } = -1;
        public string Gender { get; set; } = "";
        public string MainImageUrl { get; set; } = "";
        public int MainImageId { get; set; } = -1;
        public int BirthYear { get; set; } = -1;
        public string Name { get; set; } = "";
        public string Alias { get; set; } = "";
        public string Misc { get; set; } = "";
        public int GroupId { get; set; } = -1;
        public string GroupName { get; set; } = "";
        public string Guid { get; set; } = "";
        public List<VCAFacesAPI.Image> ImageUrls { get; set; } = new();

        public string FaceFeature { get; set; } = "";

        public FaceRecord() { }

        public DateTime? Timestamp { get; set; }

        public byte[] MainImage { get; set; }

        public FaceRecord Clone()
        {
            // The round trip gives the copy its own list and byte array, because System.Text.Json
            // writes byte arrays as base64 and decodes them again.
            var json = JsonSerializer.Serialize(this);
            return JsonSerializer.Deserialize<FaceRecord>(json);
        }
    }
}
