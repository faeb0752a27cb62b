/*
 * Keeps camera, audio channel and relay names for each server in memory, with a copy under a
 * per-user registry key so they survive restarts. LoadCache calls LoadData once per kind; each
 * call reads every server subkey and deletes the ones whose LastUpdated stamp is more than 180
 * days old. UpdateInfo compares a fresh name list with the cached one and rewrites both copies
 * when they differ. FindInfo searches only the in-memory lists, so it finds nothing until a load
 * or update has filled them. Each dictionary is keyed by server GUID and filled with
 * Dictionary.Add, so LoadData may run only once per kind on an empty cache.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class CServerInfoCache
    {
        /// Cached names per server GUID, one collection for each kind of item.
        private readonly Dictionary<string, List<CServerInfoItem>> m_colServerCams = new Dictionary<string, List<CServerInfoItem>>();
        private readonly Dictionary<string, List<CServerInfoItem>> m_colServerAudioChannels = new Dictionary<string, List<CServerInfoItem>>();
        private readonly Dictionary<string, List<CServerInfoItem>> m_colServerRelays = new Dictionary<string, List<CServerInfoItem>>();

        /// <summary>
        /// Each server GUID subkey holds a LastUpdated value and one subkey per kind (see
        /// GetCacheKey), whose values are Name1, Name2 and so on.
        /// </summary>
        private const string SERVER_CACHE_REG_KEY = @"Software\ZENLELIX Tech\Vigil Client\ServerInfoCache\";

        public enum EnumServerInfoType
        {
            eSITCamera,
            eSITAudio,
            eSITRelay,
        }

        /// <summary>
        /// Unlisted enum values give an empty string, which would point registry paths at the
        /// server key itself.
        /// </summary>
        private string GetCacheKey(EnumServerInfoType eType)
        {
            switch (eType)
            {
                case EnumServerInfoType.eSITAudio:
                    return "Audio";
                case EnumServerInfoType.eSITCamera:
                    return "Camera";
                case EnumServerInfoType.eSITRelay:
                    return "Relay";
                default:

                    return string.Empty;
            }
        }

        /// <summary>
        /// Callers must pass one of the three defined kinds, since every caller uses the result
        /// without a null check.
        /// </summary>
        private Dictionary<string, List<CServerInfoItem>> GetCacheCollection(EnumServerInfoType eType)
        {
            switch (eType)
            {
                case EnumServerInfoType.eSITAudio:
                    return this.m_colServerAudioChannels;
                case EnumServerInfoType.eSITCamera:
                    return this.m_colServerCams;
                case EnumServerInfoType.eSITRelay:
                    return this.m_colServerRelays;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Loads the cache information stored in the registry.
        /// </summary>
        public void LoadCache()
        {
            LoadData(EnumServerInfoType.eSITCamera);
            LoadData(EnumServerInfoType.eSITAudio);
            LoadData(EnumServerInfoType.eSITRelay);
        }

        /// <summary>
        /// Loads the cached names of the given type from the registry.
        /// </summary>
        /// <param name="eType">The kind of cached item to load.</param>
        public void LoadData(EnumServerInfoType eType)
        {
            CServerInfoItem oInfo;
            string sCamName = string.Empty;
            int i;
            // The subkey names are joined with commas and split again by Explode, giving the
            // server GUIDs to walk in order.
            OrderedDictionary colServerGUIDs = Vigil.General.Utilities.Explode(Vigil.Core.CRegistry.EnumerateRegKeys(Registry.CurrentUser, SERVER_CACHE_REG_KEY, ","), ",", false, true, true);
            List<CServerInfoItem> colInfos;
            DateTime lastTimeCheck;
            string sDVRs;
            Dictionary<string, List<CServerInfoItem>> colCache = GetCacheCollection(eType);
            string sCache = GetCacheKey(eType);

            for (int nServer = 0; nServer < colServerGUIDs.Count; nServer++)
            {
                sDVRs = colServerGUIDs[nServer].ToString();
                // A missing or unreadable stamp falls back to 2000-01-01, so such a server always
                // counts as stale and is deleted.
                lastTimeCheck = Vigil.Utils.NoneExceptionConvert.ToDateTimeWithDefault(Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, SERVER_CACHE_REG_KEY + sDVRs, "LastUpdated", "2000-01-01"), DateTime.Parse("2000-01-01"));
                // Example: a stamp 200 days old gives 200 > 180, so the whole server subkey, with
                // every kind under it, is removed and the server gets no entry.
                if (DateTime.Now - lastTimeCheck > TimeSpan.FromDays(180))
                {
                    Vigil.Core.CRegistry.DeleteRegKey(Registry.CurrentUser, SERVER_CACHE_REG_KEY, sDVRs);
                }
                else
                {
                    // Names are read from Name1 upward and reading stops at the first missing or
                    // empty value, so Name1, Name2, Name4 loads only two names.
                    i = 1;
                    colInfos = new List<CServerInfoItem>();
                    do
                    {
                        sCamName = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, SERVER_CACHE_REG_KEY + sDVRs + @"\" + sCache, "Name" + i.ToString(), "");
                        if (sCamName != "")
                        {
                            oInfo = new CServerInfoItem() { Name = sCamName, ServerGUID = sDVRs };
                            if (!colInfos.Any(s => s.Name == oInfo.Name && s.ServerGUID == oInfo.ServerGUID))
                            {
                                colInfos.Add(oInfo);
                            }
                        }

                        i++;
                    }
                    while (sCamName != "");
                    // A server with no names still gets an entry holding an empty list.
                    colCache.Add(sDVRs, colInfos);
                }
            }
        }

        /// <summary>
        /// Compares the given names with the cached ones for the server and, when they
        /// differ, replaces the cache and its registry copy.
        /// </summary>
        /// <param name="eType">The kind of cached item.</param>
        /// <param name="sServerGUID">The server whose names are updated.</param>
        /// <param name="colNames">The current names.</param>
        /// <returns>True if the cache was updated.</returns>
        public bool UpdateInfo(EnumServerInfoType eType, string sServerGUID, List<string> colNames)
        {
            CServerInfoItem oInfo;
            // The dictionaries use the default case-sensitive comparer, so only entries stored
            // under the upper-cased GUID are found here.
            sServerGUID = sServerGUID.ToUpper();
            List<CServerInfoItem> colInfos;
            Dictionary<string, List<CServerInfoItem>> colCache = GetCacheCollection(eType);
            string sCache = GetCacheKey(eType);
            bool bUpdate = true;
            int i;

            if (colCache.ContainsKey(sServerGUID))
            {
                colInfos = colCache[sServerGUID];
                // The match is by position: cached [A, B] against new [B, A] breaks at i = 0 and
                // gives an update, while identical lists run i to 2 and give none.
                if (colNames.Count == colInfos.Count)
                {
                    for (i = 0; i < colNames.Count; i++)
                    {
                        oInfo = colInfos[i];
                        if (oInfo.Name != colNames[i])
                        {
                            break;
                        }
                    }
                    // Duplicates are dropped when storing, so a name list with repeats never has
                    // the cached count and is rewritten on every call.
                    bUpdate = (i < colNames.Count);
                }

                if (bUpdate)
                {
                    // Both the memory entry and the registry subkey for this kind are removed
                    // first, so no NameN value beyond the new count is left for LoadData to read.
                    colCache.Remove(sServerGUID);
                    Vigil.Core.CRegistry.DeleteRegKey(Registry.CurrentUser, SERVER_CACHE_REG_KEY + sServerGUID.ToUpper(), sCache);
                }
            }

            // Also reached when the server had no entry, because bUpdate starts true.
            if (bUpdate)
            {
                colInfos = new List<CServerInfoItem>();
                for (i = 0; i < colNames.Count; i++)
                {
                    oInfo = new CServerInfoItem() { Name = colNames[i], ServerGUID = sServerGUID };

                    if (!colInfos.Any(s => s.Name == oInfo.Name && s.ServerGUID == oInfo.ServerGUID))
                    {
                        colInfos.Add(oInfo);
                        // The value number comes from the count after Add, so numbering stays
                        // gap-free from 1 even when duplicates are skipped, which LoadData's
                        // stop-at-first-gap read needs.
                        Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, SERVER_CACHE_REG_KEY + sServerGUID + @"\" + sCache, "Name" + colInfos.Count.ToString(), oInfo.Name);
                    }
                }
                if (colInfos.Count > 0)
                {
                    // The stamp is refreshed only when at least one name was stored, so a server
                    // that reports no names keeps its old stamp and can age out.
                    Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, SERVER_CACHE_REG_KEY + sServerGUID, "LastUpdated", CGlobals.FormatDateTime(DateTime.Now, true));
                }
                colCache.Add(sServerGUID, colInfos);
            }

            // False only when a cached list existed and matched in count and order.
            return bUpdate;
        }

        /// <summary>
        /// Gets the cached items of the given type whose names match the search text.
        /// </summary>
        /// <param name="eType">The kind of cached item to search.</param>
        /// <param name="sSearch">The text to search for.</param>
        /// <param name="bMatchInnerSubstrings">True to match anywhere in the name, false to match the start only.</param>
        public List<CServerInfoItem> FindInfo(EnumServerInfoType eType, string sSearch, bool bMatchInnerSubstrings = false)
        {
            List<CServerInfoItem> colCams = new List<CServerInfoItem>();
            bool add;
            // Matches from every server are gathered into one list, in dictionary order.
            foreach (KeyValuePair<string, List<CServerInfoItem>> kp in GetCacheCollection(eType))
            {
                foreach (CServerInfoItem oCam in kp.Value)
                {
                    if (bMatchInnerSubstrings)
                    {
                        if (EnumServerInfoType.eSITRelay == eType)
                        {
                            // The pattern is anchored, so only search text that is a relay number
                            // such as R or r followed by digits takes the prefix branch.
                            if (Regex.IsMatch(sSearch, @"^\s*(R\d*|r\d*)\s*$"))
                            {
                                // Only the text after the first ": " is tested; with no ": " in
                                // the name, IndexOf gives -1 and the text from index 1 on is used.
                                add = oCam.Name.ToLower().Substring(oCam.Name.IndexOf(": ") + 2).StartsWith(sSearch.Trim().ToLower());
                                if (!add)
                                {
                                    // Example: name "Relay 3: Gate" and search "r" fail the test
                                    // above on "gate" but pass here, since the full name starts
                                    // with "R".
                                    add = oCam.Name.StartsWith(sSearch, StringComparison.CurrentCultureIgnoreCase);
                                }
                            }
                            else
                            {
                                // Example: name "Gate 1: Front door" with search "door" matches,
                                // since "front door" contains it after trimming and lower-casing.
                                add = oCam.Name.ToLower().Substring(oCam.Name.IndexOf(": ") + 2).Contains(sSearch.Trim().ToLower());
                            }
                        }
                        else
                        {
                            // Cameras and audio channels match the search anywhere in the full
                            // name.
                            add = oCam.Name.ToLower().Contains(sSearch.Trim().ToLower());
                        }
                    }
                    else
                    {
                        // Unlike the branches above, the search text is not trimmed here, so
                        // leading spaces must match the name.
                        add = oCam.Name.StartsWith(sSearch, StringComparison.CurrentCultureIgnoreCase);
                    }
                    if (add)
                    {
                        colCams.Add(oCam);
                    }
                }
            }
            return colCams;
        }
    }
}
