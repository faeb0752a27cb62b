/*
 * Keeps a health snapshot for each server, refreshed by a background thread that queries each
 * registered server over a socket and parses the reply. Callers register servers, unregister them
 * and read cloned snapshots, all under one lock shared with the worker. Start must run before
 * AddServer, because it replaces the dictionary and discards earlier registrations.
 */
namespace VIGILClient.ServerHealth
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using VIGILClient.VIGILCom;
	using VIGILClient.VIGILCom.Common;
	using Vigil.Utils;

	internal class ServerHealthUpdater
	{
		private readonly object lockObject = new object();
		private Thread thread = null;
		private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
		private Dictionary<string, ServerHealthInfo> serverHealthInfo = new Dictionary<string, ServerHealthInfo>();

		/// <summary>
		/// Join waits for the whole current pass, including any blocking socket call, because the
		/// stop event is checked only between passes.
		/// </summary>
		public void Stop()
		{
			if (thread != null)
			{
				stopEvent.Set();
				thread.Join();
				thread = null;
			}
		}

		public void Start()
		{
			// Stopping first leaves a single worker thread; the event is reset afterwards so the
			// new thread does not exit at once.
			Stop();
			stopEvent.Reset();

			this.serverHealthInfo = new Dictionary<string, ServerHealthInfo>();
			this.thread = new Thread(this.Run);
			// The apartment state can only be set before the thread starts; the socket and parser
			// objects are created on this thread.
			this.thread.SetApartmentState(ApartmentState.STA);
			this.thread.Start();
		}

		public void AddServer(string serverGuid, string ip, int dataPort)
		{
			lock (this.lockObject)
			{
				this.serverHealthInfo[serverGuid] = new ServerHealthInfo()
				{
					ServerGuid = serverGuid,
					ServerIp = ip,
					ServerPort = dataPort
				};
			}
		}

		public void RemoveServer(string serverGuid)
		{
			lock (this.lockObject)
			{
				if (this.serverHealthInfo.ContainsKey(serverGuid))
					this.serverHealthInfo.Remove(serverGuid);
			}
		}

		public ServerHealthInfo GetHealthInfo(string serverGuid)
		{
			lock (this.lockObject)
			{
				if (this.serverHealthInfo.ContainsKey(serverGuid))
				{
					// A clone is returned so the caller, including the worker, can change it
					// without holding the lock; changes reach the dictionary only through
					// SetHealthInfo.
					return this.serverHealthInfo[serverGuid].Clone();
				}
			}

			return null;
		}

		private void SetHealthInfo(ServerHealthInfo info)
		{
			lock(this.lockObject)
			{
				// Only writes back if the server is still registered at the same address, so a
				// server removed or re-added while its request was in flight is not overwritten.
				ServerHealthInfo current;
				if (this.serverHealthInfo.TryGetValue(info.ServerGuid, out current)
					&& current.ServerIp == info.ServerIp && current.ServerPort == info.ServerPort)
					this.serverHealthInfo[info.ServerGuid] = info;
			}
		}

		private List<string> GetServerGuids()
		{
			lock(this.lockObject)
			{
				var list = this.serverHealthInfo.Values.ToList();
				// Ascending LastUpdate puts the servers refreshed longest ago first in each pass.
				list.Sort((a, b) => a.LastUpdate.CompareTo(b.LastUpdate));

				return list.Select(i => i.ServerGuid).ToList();
			}
		}

		private void Run()
		{
			// WaitOne returns true once Stop signals, which ends the loop; otherwise it times out
			// after one second and another pass starts.
			while (!this.stopEvent.WaitOne(1000))
			{
				foreach (var serverGuid in this.GetServerGuids())
				{
					var healthInfo = this.GetHealthInfo(serverGuid);
					if (healthInfo == null)
						continue;

					// Servers refreshed within the last five minutes are skipped, so a server that
					// answers is queried about once per five minutes.
					if ((DateTime.UtcNow - healthInfo.LastUpdate).TotalMinutes < 5)
						continue;

					CRequest request = new CRequest()
					{
						ServerCommand = ATLREQUESTLib.eCommand.eSystemHealth,
						EncryptData = true
					};

					ATLSOCKETLib.IPSocket socket = new ATLSOCKETLib.IPSocketClass();
					string response = socket.Connect(healthInfo.ServerIp, healthInfo.ServerPort, request.DataEx(), false, false);

					// An empty reply leaves LastUpdate unchanged, so that server is tried again on
					// the next one-second pass.
					if (string.IsNullOrEmpty(response))
						continue;

					ATLPARSERLib.Parser parser = new ATLPARSERLib.ParserClass();
					parser.Data = response;
					parser.DataEnd();

					healthInfo.Issues.Clear();
					healthInfo.CriticalErrors.Clear();
					healthInfo.HardDriveErrors.Clear();

					int indexItems = 0;

					string issue;
					// The postfix increment reads ServerIssue0, ServerIssue1 and so on, stopping
					// at the first missing or empty field.
					while (!string.IsNullOrEmpty(issue = parser.Field($"ServerIssue{indexItems++}")))
					{
						healthInfo.Issues.Add(issue);
					}

					indexItems = 0;

					while (true)
					{
						// All fields for one drive share the same index, and the loop ends at the
						// first index with no drive index field.
						var hardDistIndex = parser.Field($"HardDriveErrorDriveIndex{indexItems}");
						if (string.IsNullOrEmpty(hardDistIndex))
							break;

						healthInfo.HardDriveErrors.Add(new HardDriveInfo()
						{
							Index = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(hardDistIndex),
							Temperature = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(parser.Field($"HardDriveErrorTemperature{indexItems}")),
							Model = parser.Field($"HardDriveErrorModel{indexItems}"),
							Serial = parser.Field($"HardDriveErrorSerial{indexItems}"),
							Firmware = parser.Field($"HardDriveErrorFirmware{indexItems}")
						});

						++indexItems;
					}

					indexItems = 0;

					string error;
					while (!string.IsNullOrEmpty(error = parser.Field($"ServerCriticalError{indexItems++}")))
					{
						healthInfo.CriticalErrors.Add(error);
					}

					healthInfo.HasUnacknowledgedErrors = parser.Field("HasUnacknowledgedErrors").ToBooleanVerboseWithDefault();
					healthInfo.LastUpdate = DateTime.UtcNow;

					this.SetHealthInfo(healthInfo);
				}
			}
		}
	}
}
