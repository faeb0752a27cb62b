/*
 * Coordinates disk caching across registered playback feeds through static shared state: a
 * dictionary of actors, each with a saved flag, plus the one current single-screen actor. Actors
 * join and leave through the add and remove methods, and each of these re-runs the automatic
 * policy. Entering single-screen playback disables and records the other incomplete feeds whose
 * cache was enabled. Exiting, or completion of the single-screen feed, restores those feeds and
 * re-runs the automatic policy. Every public mutator does nothing unless the playback settings
 * report the disk-cache-all capability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VIGILClient.ClientSettings;

namespace VIGILClient.Playback
{
    internal static class PlaybacksDiskCachePolicy
    {
        /// <summary>
        /// A null value means nothing is saved. True marks an actor that was disabled on entering
        /// single-screen playback and should be re-enabled later. The dictionary is also the lock
        /// object.
        /// </summary>
        private static readonly Dictionary<IPlaybackDiskCachePolicyActor, bool?> _dictActor2PreviouStatus = new Dictionary<IPlaybackDiskCachePolicyActor, bool?>();
        private static IPlaybackDiskCachePolicyActor _singleScreenPlayerActor = null;

        // from playback page entering single playback screen
        public static void EnterSingleScreenPlayback(IPlaybackDiskCachePolicyActor requester)
        {
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackHasDiskCacheAllCapability)
            {
                return;
            }

            // An already complete requester is not recorded as the single-screen actor, so a later
            // exit call returns early and changes nothing.
            if (requester.IsDiskCacheComplete) // NO need
            {
                return;
            }

            _singleScreenPlayerActor = requester;

            lock (_dictActor2PreviouStatus)
            {
                ResetFeedsPreviousEnableStatus();

                var shouldSave = _dictActor2PreviouStatus.Where(elem =>
                    elem.Key != requester && !elem.Key.IsDiskCacheComplete && (elem.Key.IsDiskCacheEnabled.HasValue && elem.Key.IsDiskCacheEnabled.Value)).Select(pair => pair.Key).ToArray();

                for (var i = 0; i < shouldSave.Count(); i++)
                {
                    var elem = shouldSave[i];
                    _dictActor2PreviouStatus[elem] = true;
                    elem.DisableDiskCache();
                }

                // The requester's cache is switched on only when the user is not controlling it
                // manually.
                if (!requester.IsUserManualControlDiskCache)
                {
                    requester.EnableDiskCache();
                }
            }
        }

        // OnExitClick of playback page single screen playback
        public static void ExitSingleScreenPlayback(IPlaybackDiskCachePolicyActor requester)
        {
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackHasDiskCacheAllCapability)
            {
                return;
            }

            if (_singleScreenPlayerActor == null)
            {
                return;
            }

            _singleScreenPlayerActor = null;

            lock (_dictActor2PreviouStatus)
            {
                // Restores only actors flagged true, excluding the requester, without checking
                // whether they finished caching in the meantime.
                var shouldApply = _dictActor2PreviouStatus.Where(elem => elem.Key != requester && (elem.Value.HasValue && elem.Value.Value)).Select(pair => pair.Key);

                foreach (var elem in shouldApply)
                {
                    elem.EnableDiskCache();
                }

                ResetFeedsPreviousEnableStatus();

                ApplyFeedsAutoDiskCachePolicy();
            }
        }

        #region add and/or remove playback screen single playback policy related

        public static void AddAndApplyFeedsDiskCachePolicy(IPlaybackDiskCachePolicyActor newOne)
        {
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackHasDiskCacheAllCapability)
            {
                return;
            }

            lock (_dictActor2PreviouStatus)
            {
                _dictActor2PreviouStatus[newOne] = null;

                ApplyFeedsAutoDiskCachePolicy();
            }
        }

        public static void RemoveAndApplyFeedsDiskCachePolicy(IPlaybackDiskCachePolicyActor toRemove)
        {
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackHasDiskCacheAllCapability)
            {
                return;
            }

            // Leaving single-screen mode first restores the other feeds' caches, before the actor
            // is dropped from the dictionary.
            if (_singleScreenPlayerActor == toRemove)
            {
                ExitSingleScreenPlayback(toRemove);
            }

            lock (_dictActor2PreviouStatus)
            {
                _dictActor2PreviouStatus.Remove(toRemove);

                ApplyFeedsAutoDiskCachePolicy();
            }
        }

        #endregion

        #region single playback screen

        public static void SingleScreenFeedDiskCacheCompleted(IPlaybackDiskCachePolicyActor theone)
        {
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackHasDiskCacheAllCapability)
            {
                return;
            }

            if (_singleScreenPlayerActor != theone)
            {
                return;
            }

            lock (_dictActor2PreviouStatus)
            {
                // Only manually controlled, still incomplete actors are restored here.
                // Automatically controlled ones are left to the policy call below, and the
                // single-screen actor stays recorded.
                var shouldApply = _dictActor2PreviouStatus.Where(elem =>
                    elem.Key.IsUserManualControlDiskCache && elem.Key != theone && !elem.Key.IsDiskCacheComplete && (elem.Value.HasValue && elem.Value.Value))
                    .Select(pair => pair.Key).ToArray();

                for (var i = 0; i < shouldApply.Count(); i++)
                {
                    var elem = shouldApply[i];
                    elem.EnableDiskCache();
                }

                ResetFeedsPreviousEnableStatus();

                ApplyFeedsAutoDiskCachePolicy();
            }
        }

        #endregion

        #region common apis

        public static bool AmISingleScreenPlayer(IPlaybackDiskCachePolicyActor theone)
        {
            return _singleScreenPlayerActor == theone;
        }

        public static void ApplyFeedsAutoDiskCachePolicy()
        {
            // Candidates are incomplete actors not under manual control. Example: if A and B are
            // both automatic and incomplete, both are disabled. If B is manual instead, A is the
            // only candidate, but two actors are incomplete, so A is still disabled. A is enabled
            // only when it is the sole incomplete actor. Callers in this class invoke this while
            // holding the dictionary lock.
            var needHandleFeeds = _dictActor2PreviouStatus.Where(elem =>
                (!elem.Key.IsDiskCacheComplete && !elem.Key.IsUserManualControlDiskCache)).Select(elem => elem.Key).ToArray();

            // enable the only one
            if (needHandleFeeds.Count() == 1 && _dictActor2PreviouStatus.Where(elem => !elem.Key.IsDiskCacheComplete).Count() == 1)
            {
                needHandleFeeds[0].EnableDiskCache();
                return;
            }

            // if more than one, just disable all the ones
            for (int i = 0; i < needHandleFeeds.Count(); i++)
            {
                needHandleFeeds[i].DisableDiskCache();
            }
        }

        private static void ResetFeedsPreviousEnableStatus()
        {
            for (var i = 0; i < _dictActor2PreviouStatus.Count; i++)
            {
                // Overwrites the value of an existing key by position, which leaves the count
                // unchanged, so the loop visits every entry once.
                _dictActor2PreviouStatus[_dictActor2PreviouStatus.ElementAt(i).Key] = null;
            }
        }

        /// <summary>
        /// Reads the disk-cache-enabled setting directly, independent of the disk-cache-all
        /// capability checked by the other members.
        /// </summary>
        public static bool NeedToShowDiskCacheControl => (bool)SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackDiskCacheEnabled;

        #endregion
    }
}
