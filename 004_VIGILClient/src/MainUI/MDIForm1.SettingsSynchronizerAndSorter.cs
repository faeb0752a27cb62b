/*
 * Keeps the client in step with a DVR server on the same machine when the client is set to be its
 * main interface. The constructor opens two machine-wide named events and starts a background
 * thread. That thread polls them for as long as the client-running event stays set, and uses the
 * SynchronizationContext captured at construction to send status updates to RefreshLocalDvrStatus
 * on the UI thread. RefreshLocalDvrStatus finds the local server through a GUID in the registry,
 * then logs it off, logs in again, or logs in with auto logon forced on. It reads the kind of user
 * change through DvrUserChanged, which consumes a registry value. The file also holds a TreeNode
 * text comparer and two tab id enums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using BriraZo.NET;
using Microsoft.Win32;
using Vigil.Gui.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.VigilCommon;
using Dvr = BriraZo.NET.Dvr;
using SettingsManager = VIGILClient.ClientSettings.SettingsManager;

namespace VIGILClient.MainUI
{
	internal partial class MDIForm1 : FormVigilBase, VIGILClient.Garbenia.UI.IGarbeniaUI
	{
		private class MDIForm1_LocalDVRServerSettingsSynchronizer
		{
			/// <summary>
			/// Status that the polling thread passes through SynchronizationContext.Send: whether
			/// the server is running and whether its settings should be synced again.
			/// </summary>
			private class LocalDvrRunningStatus
			{
				internal bool IsDvrRuning { get; private set; }

				internal bool IsToSyncSettings { get; private set; }

				internal LocalDvrRunningStatus(bool isDvrRunning, bool isToSyncSettings)
				{
					IsDvrRuning = isDvrRunning;
					IsToSyncSettings = isToSyncSettings;
				}
			}

			private enum DvrUserChangedType
			{
				UserPermissionChanged,
				UserDeleted,
				UserNoneChanged
			}

			private const string DvrSettingsSyncEventName = "Global\\Vigil Server Settings Changed Event";

			private static readonly Vigil.Log.ILogger _logger = Vigil.Log.LogService.GetLogger();

			private readonly EventWaitHandle _dvrSettingsSyncEvent;

			private readonly EventWaitHandle _dvrRunningEvent;

			private readonly EventWaitHandle _clientRunningEvent;

			private readonly Thread _checkSettingsThread;

			private readonly SynchronizationContext _mainUiThreadContext;

			private readonly MDIForm1 _mdiMain;

			internal MDIForm1_LocalDVRServerSettingsSynchronizer(MDIForm1 container, EventWaitHandle clientRunningEvent)
			{
				_mdiMain = container;
				_clientRunningEvent = clientRunningEvent;
				// When this setting is off, no events are opened and no thread is started, so the
				// synchronizer does nothing.
				bool useClientAsMainInterface = SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
				if (useClientAsMainInterface)
				{
					// Captured here, so the constructor must run on the UI thread for Send to run
					// RefreshLocalDvrStatus there.
					_mainUiThreadContext = SynchronizationContext.Current;
					try
					{
						_dvrSettingsSyncEvent = CreateServerSyncWaitHandle("Global\\Vigil Server Settings Changed Event");
						_dvrRunningEvent = CreateServerSyncWaitHandle("Global\\BBB5CC7A-092D-4f2a-8EBA-7DC869D9501E");
						_checkSettingsThread = new Thread(CheckDvrSettingThread);
						_checkSettingsThread.IsBackground = true;
						_checkSettingsThread.SetApartmentState(ApartmentState.STA);
						_checkSettingsThread.Start();
					}
					catch (Exception ex)
					{
						// Any failure to create an event or start the thread is only logged, which
						// leaves the synchronizer inactive.
						_logger.FatalFormat("Event(s) is/are lack of permission: {0}", ex);
					}
				}
				_logger.InfoFormat("Client run as DVR main interface: {0}", useClientAsMainInterface);
			}

			private EventWaitHandle CreateServerSyncWaitHandle(string name)
			{
				// Grants full control to the world SID so processes running under other accounts
				// can open and signal the event.
				EventWaitHandleAccessRule rule = new EventWaitHandleAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), EventWaitHandleRights.FullControl, AccessControlType.Allow);
				EventWaitHandleSecurity security = new EventWaitHandleSecurity();
				security.AddAccessRule(rule);
				// Manual-reset and initially unsignalled. If another process already created the
				// event, this opens it, and the access rule is applied in both cases.
				EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, name, out var _);
				waitHandle.SetAccessControl(security);
				return waitHandle;
			}

			internal void Exit()
			{
			}

			private void CheckDvrSettingThread()
			{
				_logger.InfoFormat("Enter");
				bool changed = false;
				try
				{
					// WaitOne(0) tests the event without blocking. The loop ends when the
					// client-running event is reset; if that handle is closed, WaitOne throws and
					// the catch ends the thread.
					while (_clientRunningEvent.WaitOne(0))
					{
						// The changed flag latches one settings signal. The event is reset by hand
						// because it is manual-reset, and it is not waited on again until the
						// latched change has been delivered.
						if (!changed && _dvrSettingsSyncEvent.WaitOne(100))
						{
							changed = true;
							_dvrSettingsSyncEvent.Reset();
						}
						// Trace: a settings signal while the server runs sends (true, true). A
						// signal while the server is down is held until the server's event is set.
						// With no pending change and no server, (false, false) is sent on every
						// pass, about every 200 ms.
						if (_dvrRunningEvent.WaitOne(100))
						{
							if (changed)
							{
								_logger.InfoFormat("Local Dvr Settings changed");
								changed = false;
								// Send is synchronous, so the polling thread waits until the UI
								// refresh has finished.
								_mainUiThreadContext.Send(RefreshLocalDvrStatus, new LocalDvrRunningStatus(isDvrRunning: true, isToSyncSettings: true));
							}
						}
						else if (!changed)
						{
							_logger.InfoFormat("Local Dvr closed");
							_mainUiThreadContext.Send(RefreshLocalDvrStatus, new LocalDvrRunningStatus(isDvrRunning: false, isToSyncSettings: false));
						}
					}
				}
				catch (Exception ex)
				{
					_logger.InfoFormat(ex.Message);
				}
				_logger.InfoFormat("Exit: Client Closed");
			}

			/// <summary>
			/// Returns without action when the status is missing, the registry GUID is empty, the
			/// server list is not loaded or no server has that GUID.
			/// </summary>
			private void RefreshLocalDvrStatus(object localDvrRunningStatus)
			{
				LocalDvrRunningStatus localDvrRunningStatus2 = localDvrRunningStatus as LocalDvrRunningStatus;
				if (localDvrRunningStatus2 == null)
				{
					return;
				}
				bool isDvrRuning = localDvrRunningStatus2.IsDvrRuning;
				bool isToSyncSettings = localDvrRunningStatus2.IsToSyncSettings;
				string localDvrGuid = Vigil.Core.CRegistry.ReadRegKey(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR", "DVRGUID", string.Empty);
				if (localDvrGuid == string.Empty)
				{
					return;
				}
				if (LocalServices.DvrServers == null)
				{
					return;
				}
				CServer localSvr = LocalServices.DvrServers.GetServerByRemoteGUID(localDvrGuid, false);
				if (localSvr == null)
				{
					return;
				}
				if (localSvr.Online && localSvr.LoggedOn)
				{
					if (!isDvrRuning)
					{
						localSvr.Logoff(false, true, true);
						return;
					}
					if (!isToSyncSettings)
					{
						return;
					}
					string changedUsername;
					DvrUserChangedType dvrUserChangedType = DvrUserChanged(out changedUsername);
					_logger.InfoFormat("Local Dvr Settings changed reason: {0}, user: {1}", dvrUserChangedType, changedUsername);
					switch (dvrUserChangedType)
					{
					case DvrUserChangedType.UserPermissionChanged:
					case DvrUserChangedType.UserNoneChanged:
					{
						Dvr dvrFromSideTree = _mdiMain.GetDvrFromSideTree(localSvr);
						if (dvrFromSideTree != null)
						{
							// The previous expansion is kept only when the tree node has children
							// and is expanded.
							bool expand = dvrFromSideTree.Children.Any() && dvrFromSideTree.IsExpanded;
							_mdiMain.DoLogin(localSvr.GUID, true, true, expand, true, false, true);
						}
						break;
					}
					case DvrUserChangedType.UserDeleted:
						localSvr.Logoff(false, true, true);
						break;
					}
				}
				else
				{
					// Not logged on: only a sync request triggers a login, so (false, false)
					// updates are ignored here.
					if (!isToSyncSettings)
					{
						return;
					}
					bool origAl = SettingsManager.GetSettingInstance<StartupSettings>().AutoLogonServers;
					// Auto logon is forced on for this one login and then set back to the value
					// read just before.
					SettingsManager.GetSettingInstance<StartupSettings>().AutoLogonServers.Apply(newValue: true);
					bool blLogonSuccess = _mdiMain.DoLogin(localSvr.GUID, false, false, false, false, false, false) == LoginResult.eLoginSuccess;
					SettingsManager.GetSettingInstance<StartupSettings>().AutoLogonServers.Apply(origAl);
					if (blLogonSuccess)
					{
						LocalServices.ServersUi.HighlightServerListItem(localSvr.GUID);
					}
				}
			}

			private DvrUserChangedType DvrUserChanged(out string changedUsername)
			{
				// The value is read and then deleted, so each change note is used once. Example:
				// "[Deleted]user1" gives UserDeleted with "user1", "[Refresh]user1" gives
				// UserPermissionChanged, and an empty or unprefixed value gives UserNoneChanged.
				changedUsername = Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "DvrClientAsMainInterfaceUserChanged", string.Empty);
				Vigil.Core.CRegistry.DeleteRegKeyValue(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "DvrClientAsMainInterfaceUserChanged");
				DvrUserChangedType result = DvrUserChangedType.UserNoneChanged;
				if (changedUsername.StartsWith("[Deleted]"))
				{
					result = DvrUserChangedType.UserDeleted;
					changedUsername = changedUsername.Substring("[Deleted]".Length);
				}
				else if (changedUsername.StartsWith("[Refresh]"))
				{
					result = DvrUserChangedType.UserPermissionChanged;
					changedUsername = changedUsername.Substring("[Refresh]".Length);
				}
				return result;
			}
		}

		private class MDIForm1_TreeViewSearchResultSorter : IComparer
		{
			public int Compare(object x, object y)
			{
				// Any argument that is not a TreeNode compares as equal. Otherwise node Text is
				// compared with culture-sensitive, case-sensitive string.Compare.
				if ((!(x is TreeNode)) || (!(y is TreeNode)))
				{
					return 0;
				}
				return string.Compare(((TreeNode)x).Text, ((TreeNode)y).Text);
			}
		}

		public enum TabMainPageId
		{
			TabPageGroup,
			TabPageSites,
			TabPageCustomData
		}

		public enum TabModularId
		{
			TabLayout,
			TabLive
		}
	}
}
