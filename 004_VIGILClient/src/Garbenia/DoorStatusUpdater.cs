using System;
using System.Threading;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.API;

namespace VIGILClient.Garbenia
{
    /// <summary>
    /// Provides a thread that polls the garbenia API for door status updates.
    /// </summary>
    public class DoorStatusUpdater
    {
        /// <summary>
        /// Provides door update information.
        /// </summary>
        public class DoorStatusUpdateArgs : EventArgs
        {
            /// <summary>
            /// The observation set from the garbenia API.
            /// </summary>
            public GetDoorStatusesResponse DoorStatuses { get; set; }
        }

        #region Configuration
        // <summary>
        // How often to poll the API. Defaults to once per second.
        // </summary>
        private int refreshIntervalMS = 1000;

        // Manual reset event used to signal the service thread to stop.
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);

        /// <summary>
        /// An event to fire when a door update is received from the API.
        /// </summary>
        public event EventHandler<DoorStatusUpdateArgs> OnUpdate;
        #endregion
        #region Implementation
        /// <summary>
        /// Non-null only while a poll thread is running. Start and Stop are not synchronized, so
        /// call them from one thread.
        /// </summary>
        private Thread thread = null;
        private readonly GarbeniaSettings.LoginSettings loginSettings;
        private System.Collections.Generic.IEnumerable<string> doorIdsFilter;

        /// <summary>
        /// Class implementation.
        /// </summary>
        public DoorStatusUpdater(GarbeniaSettings.LoginSettings loginSettings)
        {
            this.loginSettings = loginSettings;
        }

        /// <summary>
        /// Starts the service.
        /// </summary>
        public void Start(System.Collections.Generic.IEnumerable<string> doorIdsFilter, int refreshIntervalMS)
        {
            // A second Start while running is ignored, including its new filter and interval.
            if(thread == null)
            {
                this.doorIdsFilter = doorIdsFilter;
                this.refreshIntervalMS = refreshIntervalMS;

                // Clears a stop signal left over from an earlier Stop, so the new loop does not
                // exit after its first pass.
                stopEvent.Reset();

                thread = new(new ThreadStart(DoorUpdateProc));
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
                stopEvent.Set();
                // Blocks until the current poll and handlers finish, which can take up to the API
                // timeout. Calling Stop from an OnUpdate handler deadlocks.
                thread.Join();
                thread = null;
            }
        }

        /// <summary>
        /// The request body of the service.
        /// </summary>
        private void DoorUpdateProc()
        {
            // Settings are read once per thread start, so changes to AutoUpdateDoors or the
            // timeout take effect only after a restart.
            GarbeniaSettings settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            GarbeniaAPI api = new GarbeniaAPI(loginSettings.APIEndpoint, loginSettings.APIUsername, loginSettings.APIPassword, loginSettings.UseTokenAuth, loginSettings.LicenseKey, (int)settings.APITimeoutSeconds);
            do
            {
                // HTTP Get door statuses
                GetDoorStatusesResponse doorStatuses = null;
                // When auto update is off, OnUpdate still fires every interval, with null
                // statuses.
                if(settings.AutoUpdateDoors == true)
                {
                    try
                    {
                        // Only GarbeniaAPIException is caught. Any other exception ends the thread
                        // and leaves thread non-null.
                        doorStatuses = api.GetDoorStatuses(doorIdsFilter, "");
                    }
                    catch(GarbeniaAPIException)
                    {
                        // Ignore network issues, we'll just try again on the next loop
                    }
                }
                // Trigger update
                OnUpdate?.Invoke(this, new DoorStatusUpdateArgs() { DoorStatuses = doorStatuses });

                // Wait on our manual reset with the refreshIntervalMS as the timeout.  WaitOne returns
                // false when the wait is concluded via timeout.
            } while(!stopEvent.WaitOne(refreshIntervalMS));
        }

        #endregion
    }
}
