using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

using Newtonsoft.Json;

using Vigil.Log;

using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Synchronous client for the Garbenia REST API. It opens a new HttpClient for each call and
    /// reports failures as GarbeniaAPIException. It holds the access token and a person-image
    /// cache.
    /// </summary>
    public class GarbeniaAPI
    {
        private readonly string endpoint;
        private readonly string username;
        private readonly string password;
        private readonly bool useTokenAuth;
        private readonly string licenseKey;
        private string token;
        private DateTime tokenExpiryUTC;
        private readonly Dictionary<string, Image> personImageCache = new();
        private readonly int timeoutSeconds = 60;
        private GarbeniaAPIVersion? apiVersion = null;

        public GarbeniaAPI(string endpoint, string username, string password, bool useTokenAuth, string licenseKey, int timeoutSeconds)
        {
            this.endpoint = endpoint;
            this.username = username;
            this.password = password;
            this.useTokenAuth = useTokenAuth;
            this.licenseKey = licenseKey;
            this.timeoutSeconds = timeoutSeconds;
        }

        public void LoadVersion()
        {
            // The version is fetched once. After a failure apiVersion stays null, so the next call
            // tries again.
            if (this.apiVersion is null)
            {
                try
                {
                    VersionInfo versionInfo = GetVersion();
                    this.apiVersion = new GarbeniaAPIVersion(versionInfo.Version);
                }
                catch (GarbeniaAPIException ex)
                {
                    throw ex;
                }
            }
        }

        public GetScopeResponse GetScope()
        {
            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/zones/scope", null, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetScopeResponse>(responseJson);
        }

        public GetZonesResponse GetZones(int pageSize = 0)
        {
            // Set the request parameters
            NameValueCollection parameters = new() { { "format", "json" } };
            // When pageSize is 0 or negative, no pagesize is sent and the server default applies.
            if (pageSize > 0) { parameters.Add("pagesize", pageSize.ToString()); }

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/zones/names/values", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            GetZonesResponse getZonesResponse = DeserializeJson<GetZonesResponse>(responseJson);

            // Remove first (blank) zone entry
            if (getZonesResponse.Values.Count > 0) { getZonesResponse.Values.RemoveAt(0); }

            return getZonesResponse;
        }

        public GetDoorStatusesResponse GetDoorStatuses(IEnumerable<string>? doorIds = null, string textSearch = "")
        {
            // Set the request parameters
            NameValueCollection parameters = new();
            // A null or empty list sends no doorIds filter.
            if (doorIds != null)
                if (doorIds.Count() > 0)
                    parameters["doorIds"] = string.Join(",", doorIds);
            if (!string.IsNullOrEmpty(textSearch)) { parameters["textSearch"] = textSearch; }

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/doors/status", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetDoorStatusesResponse>(responseJson);
        }

        public GetPeopleResponse GetPeople(int start = 0, string textsearch = "", int pagesize = 50)
        {
            // Set the request parameters
            NameValueCollection parameters = new() { { "start", start.ToString() } };
            if (!string.IsNullOrEmpty(textsearch)) { parameters["textsearch"] = textsearch; }
            if (pagesize > 0) { parameters["pagesize"] = pagesize.ToString(); }

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/people", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetPeopleResponse>(responseJson);
        }

        public GetCamerasResponse GetCameras(List<string> cameraIds)
        {
            // Set the request parameters
            NameValueCollection parameters = new() { { "cameraIds", string.Join(",", cameraIds) } };

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/video/cameras", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetCamerasResponse>(responseJson);
        }

        public GetEventSummaryResponse GetEventSummary(string lastId = "", int minAlarmValue = -1)
        {
            // Set the request parameters
            NameValueCollection parameters = new() { { "pagesize", "100" } };
            if (!string.IsNullOrEmpty(lastId)) { parameters["lastId"] = lastId; }
            if (minAlarmValue >= 0) { parameters["minAlarmValue"] = minAlarmValue.ToString(); }

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/events/summary", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetEventSummaryResponse>(responseJson);
        }

        public GetEventHistoryResponse GetEventHistory(
            DateTime startTimeUTC,
            DateTime endTimeUTC,
            IEnumerable<string>? doorIds = null,
            IEnumerable<string>? personIds = null,
            IEnumerable<string>? reasonIds = null,
            int minAlarmValue = -1,
            int limit = 100)
        {
            // Set the request parameters
            NameValueCollection parameters = new()
            {
                { "limit", limit.ToString() },
                { "startTimeUTC", CGlobals.FormatDateTime(startTimeUTC, true) },
                { "endTimeUTC", CGlobals.FormatDateTime(endTimeUTC, true) }
            };
            // Each id filter is sent only when its list is non-null and non-empty.
            if (doorIds != null)
                if (doorIds.Count() > 0)
                    parameters["doorIds"] = string.Join(",", doorIds);
            if (personIds != null)
                if (personIds.Count() > 0)
                    parameters["personIds"] = string.Join(",", personIds);
            if (reasonIds != null)
                if (reasonIds.Count() > 0)
                    parameters["reasonIds"] = string.Join(",", reasonIds);
            if (minAlarmValue >= 0) { parameters["minAlarmValue"] = minAlarmValue.ToString(); }

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/events/history", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetEventHistoryResponse>(responseJson);
        }

        public GetReasonsResponse GetReasons()
        {
            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/events/reasons", null, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetReasonsResponse>(responseJson);
        }

        public Image? GetCachedPersonImage(string id)
        {
            // The cached Image object is shared with every caller. Entries are never evicted for
            // the life of this instance.
            if (this.personImageCache.ContainsKey(id)) { return this.personImageCache[id]; }
            else { return null; }
        }

        public Image? GetPersonImage(string id)
        {
            // Try to get the image from the cache if it's there
            Image? personImage = GetCachedPersonImage(id);

            if (personImage != null)
            {
                // This person's image was cached, return it
                return personImage;
            }

            // Set the request parameters
            NameValueCollection parameters = new() { { "Id", id } };

            // Build the request URI and send the request
            byte[] data = GetRequestBinary(GetRequestUri("/garbenia/ia/people/image", parameters, useTokenAuth), useTokenAuth);

            // A person with no image returns 0 bytes
            if (data.Length > 0)
            {
                // The stream stays open, since the cached image reads from it when drawn.
                personImage = Image.FromStream(new MemoryStream(data));

                // Cache the person's image
                this.personImageCache[id] = personImage;

                return personImage;
            }
            else
            {
                return null;
            }
        }

        public VersionInfo GetVersion()
        {
            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/version", null, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<VersionInfo>(responseJson);
        }

        public GetVideoAppliancesResponse GetVideoAppliances(IEnumerable<string>? applianceIds = null)
        {
            // Set the request parameters
            NameValueCollection parameters = new();
            if (applianceIds != null)
                if (applianceIds.Count() > 0)
                    parameters["Ids"] = string.Join(",", applianceIds);

            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/video/appliances", parameters, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetVideoAppliancesResponse>(responseJson);
        }

        public GetEventAlarmLevelsResponse GetEventAlarmLevels()
        {
            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/events/levels", null, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<GetEventAlarmLevelsResponse>(responseJson);
        }

        public RefreshRates GetRefreshRates()
        {
            // Build the request URI and send the request
            string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/system/refreshrates", null, useTokenAuth), useTokenAuth);

            // Deserialize the response to the expected response type for the endpoint
            return DeserializeJson<RefreshRates>(responseJson);
        }

        public void SetScope(string zoneId)
        {
            // Set the request parameters
            NameValueCollection parameters = new() { { "Id", zoneId } };

            PutRequest(GetRequestUri("/garbenia/ia/zones/scope", parameters, useTokenAuth), useTokenAuth);
        }

        public void SuspendPerson(string id)
        {
            // Set the request parameters
            NameValueCollection parameters = new() { { "Id", id } };

            PutRequest(GetRequestUri("/garbenia/ia/people/suspend", parameters, useTokenAuth), useTokenAuth);
        }

        public void UnlockDoor(string doorId, int durationSeconds)
        {
            // Set the request parameters
            NameValueCollection parameters = new() {
                { "LockStatus", "Unlocked" },
                { "DoorIds", doorId },
                { "Duration", durationSeconds.ToString() }
            };

            PutRequest(GetRequestUri("/garbenia/ia/Doors", parameters, useTokenAuth), useTokenAuth);
        }

        public void ClearScope()
        {
            SetScope("-1");
        }

        #region Low Level REST Functions

        /// <summary>
        /// Executes the provided URI as a PUT request, sending its query as form content.
        /// </summary>
        private void PutRequest(Uri? uri, bool useToken)
        {
            if (uri == null) { throw new GarbeniaAPIException("PUT request failed", null); }

            // A token fetch failure and any HTTP failure both end up as GarbeniaAPIException.
            try
            {
                // Get the access token
                string accessToken = useToken ? GetAccessToken() : "";

                bool uploadStringFailed = false;

                // Execute the PUT request
                Task.Run(() =>
                {
                    try
                    {
                        using HttpClient httpClient = new() { Timeout = TimeSpan.FromSeconds(this.timeoutSeconds) };
                        if (!string.IsNullOrEmpty(accessToken)) { httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken); }
                        using StringContent content = new(uri.Query);
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                        using HttpResponseMessage response = httpClient.PutAsync(uri.GetLeftPart(UriPartial.Path), content).Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            uploadStringFailed = true;
                        }
                    }
                    catch
                    {
                        uploadStringFailed = true;
                    }
                }).Wait();

                if (uploadStringFailed)
                {
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                throw new GarbeniaAPIException("PUT request failed.", e);
            }
        }

        /// <summary>
        /// Executes the provided URI and returns the response as a string.
        /// </summary>
        private string GetRequestString(Uri? uri, bool useToken)
        {
            if (uri == null) { throw new GarbeniaAPIException("GET request failed", null); }

            try
            {
                // Get the access token
                string accessToken = useToken ? GetAccessToken() : "";

                string downloadStringResult = "";
                bool downloadStringFailed = false;

                // Execute the GET request
                Task.Run(() =>
                {
                    try
                    {
                        using HttpClient httpClient = new() { Timeout = TimeSpan.FromSeconds(this.timeoutSeconds) };
                        if (!string.IsNullOrEmpty(accessToken)) { httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken); }
                        using HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                        // A non-success status is a failure, and its response body is discarded.
                        if (response.IsSuccessStatusCode)
                        {
                            downloadStringResult = response.Content.ReadAsStringAsync().Result;
                        }
                        else
                        {
                            downloadStringFailed = true;
                        }
                    }
                    catch
                    {
                        downloadStringFailed = true;
                    }
                }).Wait();

                if (downloadStringFailed)
                {
                    throw new Exception();
                }

                return downloadStringResult;
            }
            catch (Exception e)
            {
                throw new GarbeniaAPIException("GET request failed.", e);
            }
        }

        /// <summary>
        /// Executes the provided URI and returns the response as a byte array.
        /// </summary>
        private byte[] GetRequestBinary(Uri? uri, bool useToken)
        {
            try
            {
                // Get the access token
                string accessToken = useToken ? GetAccessToken() : "";

                byte[] downloadDataResult = new byte[0];
                bool downloadDataFailed = false;

                // Execute the GET request
                Task.Run(() =>
                {
                    using HttpClient httpClient = new() { Timeout = TimeSpan.FromSeconds(this.timeoutSeconds) };
                    if (!string.IsNullOrEmpty(accessToken)) { httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken); }
                    try
                    {
                        // GetByteArrayAsync throws on a non-success status, which sets the failure
                        // flag. A successful empty body returns a zero-length array.
                        downloadDataResult = httpClient.GetByteArrayAsync(uri).Result;
                    }
                    catch
                    {
                        downloadDataFailed = true;
                    }
                }).Wait();

                if (downloadDataFailed)
                {
                    throw new Exception();
                }

                return downloadDataResult;
            }
            catch (Exception e)
            {
                throw new GarbeniaAPIException("GET request failed.", e);
            }
        }

        /// <summary>
        /// Build the API request URI for the given API path, parameters, and authentication type.
        /// </summary>
        private Uri? GetRequestUri(string apiPath, NameValueCollection? parameters, bool useTokenAuth)
        {
            try
            {
                // The path replaces any path in the endpoint, so the endpoint should carry only
                // the scheme, host and port.
                UriBuilder uriBuilder = new(this.endpoint)
                {
                    Path = apiPath
                };

                NameValueCollection query = HttpUtility.ParseQueryString("");

                // Include the credentials when not using token authentication
                if (!useTokenAuth)
                {
                    query["username"] = this.username;
                    query["password"] = this.password;
                }

                // Add the license
                if (!string.IsNullOrEmpty(this.licenseKey))
                {
                    query["licensekey"] = this.licenseKey;
                }

                // Set parameters
                if (parameters != null)
                {
                    // Parameters are set last with the indexer, so a parameter with the same name
                    // replaces a credential or license value.
                    foreach (string name in parameters.Keys)
                    {
                        query[name] = parameters[name];
                    }
                }

                // The collection from ParseQueryString URL-encodes its values when turned into a
                // string.
                uriBuilder.Query = query.ToString();

                // Build the URI
                return uriBuilder.Uri;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Returns the authentication string or token.
        /// </summary>
        private string? GetAccessToken()
        {
            // With query-string credentials no token is needed, and an empty string means no
            // Authorization header.
            if (!useTokenAuth) { return ""; }

            // The token is refreshed when it is empty or its local expiry has passed.
            if (string.IsNullOrEmpty(this.token) || DateTime.UtcNow >= this.tokenExpiryUTC)
            {
                RefreshAccessToken();
            }

            return this.token;
        }

        /// <summary>
        /// Fetch a new API access token.
        /// </summary>
        private void RefreshAccessToken()
        {
            // The token is cleared first so that a failed refresh leaves no stale value.
            // GetAccessToken then returns an empty token, and requests go out without a Bearer
            // header.
            this.token = "";

            try
            {
                // Token requests always pass false, so credentials go in the query and
                // GetAccessToken is not entered again.
                string responseJson = GetRequestString(GetRequestUri("/garbenia/ia/access/token", null, false), false);
                AccessTokenInfo accessTokenResponse = DeserializeJson<AccessTokenInfo>(responseJson);
                this.token = accessTokenResponse.token;
                // Local expiry is 19 minutes after the token was received. The next call after
                // that fetches a new one.
                this.tokenExpiryUTC = DateTime.UtcNow.AddMinutes(19);
            }
            catch (GarbeniaAPIException) { }
        }

        /// <summary>
        /// Deserialize a JSON string to T.
        /// </summary>
        /// <exception cref="GarbeniaAPIException">The data could not be deserialized.</exception>
        private T? DeserializeJson<T>(string json)
        {
            try
            {
                // An empty body returns null rather than throwing. Only JSON syntax or type
                // mismatches are wrapped.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                throw new GarbeniaAPIException($"Failed to deserialize data.", e);
            }
        }

        #endregion Low Level REST Functions

        #region Helper Classes

        private class GarbeniaAPIVersion
        {
            public int Major { get; set; }
            public int Minor { get; set; }
            public int Build { get; set; }
            public int Revision { get; set; }

            // Major.Minor.Build.Revision
            public GarbeniaAPIVersion(string version = "")
            {
                SetVersion(version);
            }

            public void SetVersion(string version)
            {
                string[] parts = version.Split('.');
                // Only four-part strings are parsed; any other form leaves all parts at 0. Parts
                // parsed before a non-numeric one keep their new values.
                if (parts.Length == 4)
                {
                    try
                    {
                        Major = int.Parse(parts[0]);
                        Minor = int.Parse(parts[1]);
                        Build = int.Parse(parts[2]);
                        Revision = int.Parse(parts[3]);
                    }
                    catch { }
                }
            }

            public int CompareTo(GarbeniaAPIVersion version)
            {
                if (this.Major == version.Major)
                {
                    if (this.Minor == version.Minor)
                    {
                        if (this.Build == version.Build)
                        {
                            if (this.Revision == version.Revision)
                            {
                                return 0;
                            }
                            else if (this.Revision <= version.Revision)
                            {
                                return -1;
                            }
                            else
                            {
                                return 1;
                            }
                        }
                        else if (this.Build <= version.Build)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else if (this.Minor <= version.Minor)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else if (this.Major <= version.Major)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        #endregion
    }
}
