/*
 * Wraps face-analytics server operations as static calls. Each call builds an eExternalAnalytics
 * CRequest, tags it with an Operation name and the camera number under the MelbenoCamera key,
 * sends it through the given CServer and inspects the returned Parser. A call succeeds only when
 * the Result field equals "OK". On success, data methods deserialize the ResponseJSON field into
 * the nested response classes, image fetchers decode the base64 Image field, and delete methods
 * return true. Every other outcome, including a failed decode, goes to the shared GetError helper,
 * which fills the out Error from the ErrorJSON field or a fixed fallback message.
 */
using System;
using System.Collections.Generic;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Faces
{
    /// <summary>
    /// The class has no fields, so calls share no state; every method takes the server and camera
    /// explicitly and signals failure by returning null or false alongside the out Error.
    /// </summary>
    public static class VCAFacesAPI
    {
        /// <summary>
        /// Returns the group list plus the totals value exactly as the server sends them; nothing
        /// here checks that totals matches the list length.
        /// </summary>
        public static GetVCAFaceProfileGroupsResponse GetVCAFaceProfileGroups(CServer server, int camera, out Error error)
        {   //< API call with camera id as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCAFaceProfileGroups");
            request.AddParam("MelbenoCamera", camera.ToString());

            Parser response =
                server.SendRequest(request);
            
            // The null-conditional makes a null response compare unequal to "OK", so control skips
            // to GetError, whose own try turns the null Parser into the fallback message instead
            // of an exception.
            if (response?.Field("Result") == "OK")
            {
                // A deserialization exception, such as malformed JSON, is swallowed here and
                // execution falls through to GetError, so the caller gets null plus an Error read
                // from the ErrorJSON field of a reply whose Result was "OK".
                try
                {
                    // No serializer options are passed, so JSON keys must match the snake_case
                    // property names exactly; a ResponseJSON holding the literal null makes this
                    // return null while error is still null.
                    return System.Text.Json.JsonSerializer.Deserialize<GetVCAFaceProfileGroupsResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            // Reached on a non-OK result, a null response or a swallowed deserialization failure;
            // callers can only tell these apart through the Error text.
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// The group is identified by groupId and the new name is sent unchanged; the reply gives
        /// the id back with the name nested under attribute.
        /// </summary>
        public static UpdateVCAFaceProfileGroupResponse UpdateVCAFaceProfileGroup(CServer server, int camera, int groupId, string groupName, out Error error) 
        {   //< API call with camera id, group id and group name as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "UpdateVCAFaceProfileGroup");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GroupID", groupId.ToString());
            request.AddParam("GroupName", groupName);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<UpdateVCAFaceProfileGroupResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Only the Result field decides the outcome; any ResponseJSON the server returns is never
        /// read.
        /// </summary>
        public static bool DeleteVCAFaceProfileGroup(CServer server, int camera, int groupId, out Error error)
        {   //< API call with camera id and group id as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "DeleteVCAFaceProfileGroup");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GroupID", groupId.ToString());

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                return true;
            }
            
            error = GetError(response);
            return false;
        }

        /// <summary>
        /// Fetches the profiles of one group; each profile carries its own images list and
        /// main_image_id.
        /// </summary>
        public static GetVCAFaceProfilesResponse GetVCAFaceProfiles(CServer server, int camera, int groupId, out Error error)
        {   //< API call with camera id and group id as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCAFaceProfiles");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GroupID", groupId.ToString());

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<GetVCAFaceProfilesResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// All text arguments are added as given, and yearOfBirth is sent in its decimal string
        /// form, for example 1985 becomes "1985".
        /// </summary>
        public static RegisterVCAFaceProfileResponse RegisterVCAFaceProfile(CServer server, int camera, int groupId, string name, byte[] image, string imageExt, int yearOfBirth, string gender, string userText1, string userText2, out Error error)
        {   //< API call with camera id, group id, profile name, profile image, profile image extension, year of birth, gender, user text 1 and user text 2 as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "RegisterVCAFaceProfile");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GroupID", groupId.ToString());
            request.AddParam("Name", name);
            // The bytes are base64-encoded before sending, for example 3 bytes become 4 characters
            // and 4 bytes become 8 with "==" padding; this call sits outside any try, so a null
            // image throws ArgumentNullException before anything is sent.
            request.AddParam("Image", Convert.ToBase64String(image));
            request.AddParam("ImageExt", imageExt);
            request.AddParam("YearOfBirth", yearOfBirth.ToString());
            request.AddParam("Gender", gender);
            request.AddParam("UserText1", userText1);
            request.AddParam("UserText2", userText2);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<RegisterVCAFaceProfileResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// The profile is addressed by guid and receives no image; the reply has the same shape as
        /// Profile.
        /// </summary>
        public static UpdateVCAFaceProfileResponse UpdateVCAFaceProfile(CServer server, int camera, string guid, int groupId, string name, int yearOfBirth, string gender, string userText1, string userText2, out Error error) 
        {   //< API call with camera id, profile guid, group id, profile name, year of birth, gender, user text 1 and user text 2 as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "UpdateVCAFaceProfile");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GUID", guid);
            request.AddParam("GroupID", groupId.ToString());
            request.AddParam("Name", name);
            request.AddParam("YearOfBirth", yearOfBirth.ToString());
            request.AddParam("Gender", gender);
            request.AddParam("UserText1", userText1);
            request.AddParam("UserText2", userText2);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<UpdateVCAFaceProfileResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// The profile is removed by guid alone; as with the other deletes, success is just Result
        /// equal to "OK".
        /// </summary>
        public static bool DeleteVCAFaceProfile(CServer server, int camera, string guid, out Error error)
        {   //< API call with camera id and profile guid as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "DeleteVCAFaceProfile");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GUID", guid);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                return true;
            }
            
            error = GetError(response);
            return false;
        }

        /// <summary>
        /// Adds one image to the existing profile named by guid; this call is also outside a try,
        /// so a null image array throws ArgumentNullException before the request is built.
        /// </summary>
        public static RegisterVCAFaceProfileImageResponse RegisterVCAFaceProfileImage(CServer server, int camera, string guid, byte[] image, string imageExt, out Error error)
        {   //< API call with camera id, profile guid and image as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "RegisterVCAFaceProfileImage");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GUID", guid);
            request.AddParam("Image", Convert.ToBase64String(image));
            request.AddParam("ImageExt", imageExt);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<RegisterVCAFaceProfileImageResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Unlike RegisterVCAFaceProfileImage, image here is a string and is sent as given with no
        /// encoding, so the caller must already hold the text form to send; imageId selects which
        /// of the profile's images is replaced.
        /// </summary>
        public static UpdateVCAFaceProfileImageResponse UpdateVCAFaceProfileImage(CServer server, int camera, string guid, int imageId, string image, out Error error)
        {   //< API call with camera id, profile guid, imageId and image as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "UpdateVCAFaceProfileImage");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GUID", guid);
            request.AddParam("ImageID", imageId.ToString());
            request.AddParam("Image", image);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<UpdateVCAFaceProfileImageResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Removes the image with this imageId from the profile named by guid; false plus the out
        /// Error on any other result.
        /// </summary>
        public static bool DeleteVCAFaceProfileImage(CServer server, int camera, string guid, int imageId, out Error error)
        {   //< API call with camera id, profile guid and imageId as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "DeleteVCAFaceProfileImage");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GUID", guid);
            request.AddParam("ImageID", imageId.ToString());

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                return true;
            }
            
            error = GetError(response);
            return false;
        }

        /// <summary>
        /// Returns the same id, image_url and main_image_id shape as the image registration reply.
        /// </summary>
        public static SetMainVCAFaceProfileImageResponse SetMainVCAFaceProfileImage(CServer server, int camera, string guid, int imageId, out Error error)
        {   //< API call with camera id, profile guid and imageId as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "SetMainVCAFaceProfileImage");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("GUID", guid);
            request.AddParam("ImageID", imageId.ToString());

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<SetMainVCAFaceProfileImageResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// The payload comes from the Image field rather than ResponseJSON, and file is passed
        /// through unchanged.
        /// </summary>
        public static byte[] GetVCAFaceProfileImage(CServer server, int camera, string file, out Error error)
        {   //< API call with camera id and file as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCAFaceProfileImage");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("File", file);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    // Invalid base64 makes FromBase64String throw FormatException, which is
                    // caught, so bad image data surfaces through GetError rather than as an
                    // exception.
                    return Convert.FromBase64String(response.Field("Image"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Uses the same request and base64 decoding steps as GetVCAFaceProfileImage, differing
        /// only in the Operation name.
        /// </summary>
        public static byte[] GetVCAFaceDetectedImage(CServer server, int camera, string file, out Error error)
        {   //< API call with camera id and file as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCAFaceDetectedImage");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("File", file);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return Convert.FromBase64String(response.Field("Image"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Every filter except camera is optional; the reply is a faces list whose entries may
        /// embed the matched Profile.
        /// </summary>
        public static GetVCAFacesResponse GetVCAFaces(CServer server, int camera, int? profileId, string guid, int? groupId, string profileName, string sort, long? fromIdx, long? toIdx, DateTime? dateFrom, DateTime? dateTo, int? ageFrom, int? ageTo, string gender, out Error error)
        {   //< API call with camera id, optional filter and sort params and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCAFaces");
            request.AddParam("MelbenoCamera", camera.ToString());
            // A filter is added only when it has a value or is non-null, so absent filters are
            // left out rather than sent empty; for example camera 3 with only ageFrom 20 and ageTo
            // 40 sends Operation, MelbenoCamera=3, AgeFrom=20 and AgeTo=40.
            if (profileId.HasValue) request.AddParam("ProfileID", profileId.Value.ToString());
            if (guid != null) request.AddParam("GUID", guid);
            if (groupId.HasValue) request.AddParam("GroupID", groupId.Value.ToString());
            if (profileName != null) request.AddParam("ProfileName", profileName);
            if (sort != null) request.AddParam("Sort", sort);
            // fromIdx and toIdx are long, so index bounds beyond the int range pass through
            // intact.
            if (fromIdx.HasValue) request.AddParam("FromIDX", fromIdx.Value.ToString());
            if (toIdx.HasValue) request.AddParam("ToIDX", toIdx.Value.ToString());
            // Dates are written as-is with no time zone conversion, using a 24-hour clock, so
            // 2:05:09 PM becomes 14:05:09; in .NET custom formats the ':' is the current culture's
            // time separator.
            if (dateFrom.HasValue) request.AddParam("DateFrom", dateFrom.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            if (dateTo.HasValue) request.AddParam("DateTo", dateTo.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            if (ageFrom.HasValue) request.AddParam("AgeFrom", ageFrom.Value.ToString());
            if (ageTo.HasValue) request.AddParam("AgeTo", ageTo.Value.ToString());
            if (gender != null) request.AddParam("Gender", gender);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<GetVCAFacesResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Returns only a totals count, deserialized from ResponseJSON like the other data calls.
        /// </summary>
        public static GetVCATotalFacesResponse GetVCATotalFaces(CServer server, int camera, out Error error)
        {   //< API call with camera id as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCATotalFaces");
            request.AddParam("MelbenoCamera", camera.ToString());

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<GetVCATotalFacesResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Unlike GetVCAFaces, faceFeature and sort are added unconditionally, even when null; the
        /// reply reuses the faces list shape, where similarity holds each face's score.
        /// </summary>
        public static GetVCASimilarFacesResponse GetVCASimilarFaces(CServer server, int camera, string faceFeature, string sort, out Error error)
        {   //< API call with camera id, face feature and sort as param and error out param.
            error = null;

            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };

            request.AddParam("Operation", "GetVCASimilarFaces");
            request.AddParam("MelbenoCamera", camera.ToString());
            request.AddParam("FaceFeature", faceFeature);
            request.AddParam("Sort", sort);

            Parser response =
                server.SendRequest(request);
            
            if (response?.Field("Result") == "OK")
            {
                try
                {
                    return System.Text.Json.JsonSerializer.Deserialize<GetVCASimilarFacesResponse>(
                        response.Field("ResponseJSON"));
                }
                catch
                {
                    // noop
                }
            }
            
            error = GetError(response);
            return null;
        }

        /// <summary>
        /// Any exception is caught here, including the NullReferenceException thrown when pars is
        /// null. If ErrorJSON holds the literal null, Deserialize returns null and that null is
        /// passed back, so a caller can see both a null result and a null error.
        /// </summary>
        private static Error GetError(Parser pars)
        {   //< API error handler.
            try
            {
                return System.Text.Json.JsonSerializer.Deserialize<Error>(
                    pars.Field("ErrorJSON"));
            }
            catch
            {
                // noop
            }

            // The fallback is used whenever ErrorJSON cannot be read or parsed, so callers always
            // get text unless the JSON was literally null.
            return new Error {error = "Unknown error occurred."};
        }

        /// <summary>
        /// All response classes use the JSON keys verbatim as property names; renaming one stops it
        /// from being filled and leaves its default, such as null or 0, with no error raised.
        /// </summary>
        public class GetVCAFaceProfileGroupsResponse
        {   //< Container for GetVCAFaceProfileGroups result.
            public List<Group> groups { get; set; }
            public int totals { get; set; }
        }

        /// <summary>
        /// num_profiles is the server's count for the group and is not checked against any profile
        /// list fetched separately.
        /// </summary>
        public class Group
        {   //< VCA Face Profile group structure.
            public int id { get; set; }
            public string name { get; set; }
            public int num_profiles { get; set; }
        }

        /// <summary>
        /// The updated name comes back nested under attribute rather than at the top level.
        /// </summary>
        public class UpdateVCAFaceProfileGroupResponse
        {   //< Container for UpdateVCAFaceProfileGroup result.
            public int id { get; set; }
            public Attribute attribute { get; set; }
        }

        public class Attribute
        {   //< VCA Face Profile group attribute structure.
            public string name { get; set; }
        }

        public class GetVCAFaceProfilesResponse
        {   //< Container for GetVCAFaceProfiles result.
            public List<Profile> profiles { get; set; }
        }
        
        /// <summary>
        /// Shared shape for profile listings, the register and update replies through inheritance,
        /// and the profile embedded in each Face; a missing key leaves an int at 0 and a string or
        /// list at null.
        /// </summary>
        public class Profile
        {   //< VCA Face Profile structure.
            public int id { get; set; }
            public string name { get; set; }
            public int group_id { get; set; }
            public string guid { get; set; }
            public string user_text1 { get; set; }
            public string user_text2 { get; set; }
            public int year_of_birth { get; set; }
            public string gender { get; set; }
            public List<Image> images { get; set; }
            public int main_image_id { get; set; }
        }

        /// <summary>
        /// image_url is kept as the server's string and is not parsed here.
        /// </summary>
        public class Image
        {   //< VCA Face Profile image structure.
            public int id { get; set; }
            public string image_url { get; set; }
        }
        /// <summary>
        /// Empty subclasses give each call its own return type while keeping Profile's fields, so a
        /// change to Profile changes all of them.
        /// </summary>
        public class RegisterVCAFaceProfileResponse : Profile
        {   //< Container for RegisterVCAFaceProfile result.
        }

        public class UpdateVCAFaceProfileResponse : Profile
        {   //< Container for UpdateVCAFaceProfile result.
        }
        
        /// <summary>
        /// Also the base of the update and set-main image replies, so its three fields define all
        /// three shapes.
        /// </summary>
        public class RegisterVCAFaceProfileImageResponse
        {   //< Container for RegisterVCAFaceProfileImage result.
            public int id { get; set; }
            public string image_url { get; set; }
            public int main_image_id { get; set; }
        }

        /// <summary>
        /// Inherits id, image_url and main_image_id without adding anything.
        /// </summary>
        public class UpdateVCAFaceProfileImageResponse : RegisterVCAFaceProfileImageResponse
        {   //< Container for UpdateVCAFaceProfileImage result.
        }

        /// <summary>
        /// Same fields as the registration reply; main_image_id shows which image the profile now
        /// treats as main.
        /// </summary>
        public class SetMainVCAFaceProfileImageResponse : RegisterVCAFaceProfileImageResponse
        {   //< Container for SetMainVCAFaceProfileImage result.
        }

        /// <summary>
        /// Also serves as the base of GetVCASimilarFacesResponse, so both calls return Face
        /// entries.
        /// </summary>
        public class GetVCAFacesResponse
        {   //< Container for GetVCAFaces result.
            public List<Face> faces { get; set; }
        }

        /// <summary>
        /// timestamp, obj_id and obj ids are long while the geometry and angle fields are int, so
        /// JSON numbers outside the int range in the int fields would make deserialization fail and
        /// the calling method return null.
        /// </summary>
        public class Face
        {   //< VCA Face structure.
            public int id { get; set; }
            public long obj_id { get; set; }
            public string reg_id { get; set; }
            public string image_url { get; set; }
            public int age { get; set; }
            public string gender { get; set; }
            public long timestamp { get; set; }
            public int yaw { get; set; }
            public int pitch { get; set; }
            public int roll { get; set; }
            public int x { get; set; }
            public int y { get; set; }
            public int width { get; set; }
            public int height { get; set; }
            public int luminance { get; set; }
            public int blurriness { get; set; }
            public double similarity { get; set; }
            public Profile profile { get; set; }

            /// <summary>
            /// Camera is skipped by the serializer, so it stays 0 after deserialization unless the
            /// caller assigns it, for example from the camera argument it passed in.
            /// </summary>
            [System.Text.Json.Serialization.JsonIgnore]
            public int Camera { get; set; }
        }
        
        /// <summary>
        /// Holds only the totals count, which defaults to 0 if the key is absent.
        /// </summary>
        public class GetVCATotalFacesResponse
        {   //< Container for GetVCATotalFaces result.
            public int totals { get; set; }
        }

        /// <summary>
        /// Adds nothing to the faces list; similarity in each Face is the field that matters for
        /// this reply.
        /// </summary>
        public class GetVCASimilarFacesResponse : GetVCAFacesResponse
        {   //< Container for GetVCASimilarFaces result.
        }

        /// <summary>
        /// The single error property must match the key in ErrorJSON exactly, or it stays null even
        /// when parsing succeeds.
        /// </summary>
        public class Error
        {   //< API error container
            public string error { get; set; }
        }
    }
}
