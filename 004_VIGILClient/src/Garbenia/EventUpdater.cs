using System;
using System.Collections.Generic;
using System.Threading;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.API;

namespace VIGILClient.Garbenia
{
    /// <summary>
    /// Provides a thread that polls the garbenia API for event updates.
    /// </summary>
    public class EventUpdater
    {
        /// <summary>
        /// Provides event update information.
        /// </summary>
        public class EventUpdateArgs : EventArgs
        {
            /// <summary>
            /// The array of new events from the garbenia API.
            /// </summary>
            public IList<EventInfo> Events { get; set; }

            /// <summary>
            /// An identifier used to differentiate event updates from multiple instances of the
            /// EventUpdater class.
            /// </summary>
            public string UpdaterGuid { get; set; }
        }

        #region Configuration
        private int refreshIntervalMS = 1000;
        /// <summary>
        /// Replaced in the constructor by the configured APITimeoutSeconds.
        /// </summary>
        private readonly int   timeoutSeconds = 60;
        /// <summary>
        /// Volatile because the setter runs on the caller's thread while the poll thread reads it
        /// on each request.
        /// </summary>
        private volatile int   currentAlarmLevel = 0;

        // Manual reset event used to signal the service thread to stop.
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);

        /// <summary>
        /// An event to fire when an event update is received from the API.
        /// </summary>
        public event EventHandler<EventUpdateArgs> OnUpdate;
        #endregion
        #region Implementation
        private Thread            thread  = null;
        /// <summary>
        /// Cursor sent to the API. Updated only from the poll thread after Start.
        /// </summary>
        private string            lastId  = null;
        private readonly          GarbeniaSettings.LoginSettings loginSettings;

        /// <summary>
        /// Class implementation.
        /// </summary>
        public EventUpdater(GarbeniaSettings.LoginSettings loginSettings)
        {
            this.loginSettings = loginSettings;
            currentAlarmLevel  = (int)SettingsManager.GetSettingInstance<GarbeniaSettings>().EventMinAlarmValue;
            timeoutSeconds     = (int)SettingsManager.GetSettingInstance<GarbeniaSettings>().APITimeoutSeconds;
        }

        /// <summary>
        /// Sets the event min alarm value.  This is how this class specifies
        /// which events are forwarded to the OnUpdate event.
        /// </summary>
        public int CurrentAlarmLevel
        {
            get { return currentAlarmLevel; }
            set { currentAlarmLevel = value; }
        }

        /// <summary>
        /// Starts the service.
        /// </summary>
        public void Start(string lastId, int refreshIntervalMS)
        {
            if(thread == null)
            {
                // A second Start while running is ignored, including its new lastId.
                this.lastId = lastId;
                this.refreshIntervalMS = refreshIntervalMS;

                // Clears a stop signal left over from an earlier Stop so the loop can run again.
                stopEvent.Reset();

                thread = new Thread(new ThreadStart(EventUpdateProc));
                thread.Start();
            }
        }

        /// <summary>
        /// Stops the service.
        /// </summary>
        public void Stop()
        {
            if(thread != null)
            {
                // Join waits for the running request and its handlers, so do not call Stop from an
                // OnUpdate handler.
                stopEvent.Set();
                thread.Join();
                thread = null;
            }
        }

        /// <summary>
        /// The request body of the service.
        /// </summary>
        private void EventUpdateProc()
        {
            GarbeniaAPI           api            = new GarbeniaAPI(loginSettings.APIEndpoint, loginSettings.APIUsername, loginSettings.APIPassword, loginSettings.UseTokenAuth, loginSettings.LicenseKey, timeoutSeconds);
            // IDs returned by the last poll that produced new events. The API can echo these back,
            // so they are filtered out as repeats.
            Dictionary<string,bool> lastIdEchoes    = new Dictionary<string, bool>();
            // One id per thread run, so a restart gets a new UpdaterGuid.
            string                updaterGuid    = Guid.NewGuid().ToString();
            do
            {
                // HTTP Get events
                GetEventSummaryResponse eventList = null;
                try
                {
                    // Only GarbeniaAPIException is caught. Any other exception ends the thread.
                    eventList = api.GetEventSummary(lastId, currentAlarmLevel);
                }
                catch(GarbeniaAPIException)
                {
                    // Ignore network issues, we'll just try again on the next loop
                }

                List<EventInfo> newEvents = new List<EventInfo>();
                if(eventList != null && eventList.Values.Count > 0)
                {
                    // Pare down the updates into a list of truly new events.  We keep a list of the
                    // previous set of duplicated IDs because the API has hard limits on returnable event IDs.
                    Dictionary<string, bool> testableIds = new Dictionary<string, bool>();
                    foreach(EventInfo evt in eventList.Values)
                    {
                        // Also drops duplicates within one response. For example, IDs A,A,B give
                        // two new events when neither A nor B was seen last time.
                        if(!lastIdEchoes.ContainsKey(evt.Id) && !testableIds.ContainsKey(evt.Id))
                        {
                            newEvents.Add(evt);
                            testableIds[evt.Id] = true;
                        }
                    }
                    if(newEvents.Count > 0)
                    {
                        // This assumes the newest event comes first in the response. The cursor
                        // and the echo set change together, and only when something is new.
                        lastId        = newEvents[0].Id;
                        lastIdEchoes  = testableIds;
                    }
                }

                // Trigger update
                OnUpdate?.Invoke(this, new EventUpdateArgs(){ Events = newEvents, UpdaterGuid = updaterGuid } );

                // Wait on our manual reset with the refreshIntervalMS as the timeout.  WaitOne returns
                // false when the wait is concluded via timeout.
            } while(!stopEvent.WaitOne(refreshIntervalMS));
        }
        #endregion
    }
}
