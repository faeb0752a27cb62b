/*
 * Holds an in-memory model of server users, groups and permissions and binds it to three WinForms
 * list views: users, groups and the permissions of the selected group. Loaders fill the model
 * through AddUser, AddGroup, AddPermission and the Assign methods. Entities whose Initialized flag
 * is false are filled lazily by raising RequestUserGroups or RequestGroupPermissions for a
 * subscriber to answer. Selecting a group goes through RefreshDisplay, which redraws the
 * permission and user lists. Checking a permission edits the current group, applies the dependency
 * rules between permissions and raises Change to mark unsaved edits. The list views and Server
 * should be set, and the groups loaded, before PopulateGroups is called or any check box is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vigil.Core;
using VIGILClient.VIGILCom.VigilCommon;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using Vigil.General;

namespace VIGILClient.ServerSettings
{
	internal class CUserManagement
	{
		/// <summary>
		/// Raised after the model is edited in a way that needs saving. AddUser and AddGroup raise
		/// it only when bSetDirty is true.
		/// </summary>
		public delegate void ChangeHandler();
		[field: NonSerialized]
		public event ChangeHandler Change;

		public delegate void DisplayRefreshHandler();
		[field: NonSerialized]
		public event DisplayRefreshHandler DisplayRefreshed;

		/// <summary>
		/// Asks a subscriber to load the group memberships of a user whose Initialized flag is
		/// false. This class only raises it; the answer arrives through calls such as
		/// AssignUserToGroup.
		/// </summary>
		public delegate void RequestUserGroupsHandler(string sUserName);
		[field: NonSerialized]
		public event RequestUserGroupsHandler RequestUserGroups;

		/// <summary>
		/// Asks a subscriber to load the permissions of a group whose Initialized flag is false,
		/// typically answered through AssignPermToGroup.
		/// </summary>
		public delegate void RequestGroupPermissionsHandler(string sGroupName);
		[field: NonSerialized]
		public event RequestGroupPermissionsHandler RequestGroupPermissions;

        /// <summary>
        /// Used only to check whether the logged-on user may change group permissions, so it must
        /// be set before the permission list is edited.
        /// </summary>
        public CServer Server;
		/// <summary>
		/// Keyed by the lower-cased user name, so user lookups ignore case.
		/// </summary>
		readonly private Dictionary<string, User> m_colUsers = new Dictionary<string, User>();
		/// <summary>
		/// Keyed by the group name as given. AddGroup rejects names that differ only in case, but
		/// every later lookup by name matches case exactly.
		/// </summary>
		readonly private Dictionary<string, Group> m_colGroups = new Dictionary<string, Group>();
		/// <summary>
		/// Keyed by Permission.Key. The lookups in this class assume that key is KEY_PREPOSITION
		/// followed by the numeric id, for example "_50".
		/// </summary>
		readonly private Dictionary<string, Permission> m_colPerms = new Dictionary<string, Permission>();
		/// <summary>
		/// Name of the group selected in LvwGroups. It stays null until the first selection, and
		/// the permission handlers do nothing while it is empty.
		/// </summary>
		private string m_sCurrentGroup;

        private ListView _m_lvwUsers;
		private ListView LvwUsers
		{
			get { return _m_lvwUsers; }
			set
			{
				if (!(_m_lvwUsers == value))
				{
					_m_lvwUsers = value;
				}
			}
		}

        private ListView _m_lvwGroups;
		/// <summary>
		/// The setter moves the selection handler from the old list to the new one, so only the
		/// current list drives m_sCurrentGroup.
		/// </summary>
		private ListView LvwGroups
		{
			get { return _m_lvwGroups; }
            set
            {
                if (_m_lvwGroups != value)
                {
                    if (_m_lvwGroups != null)
                        LvwGroups.ItemSelectionChanged -= LvwGroups_ItemSelectionChanged;

                    _m_lvwGroups = value;

                    if (_m_lvwGroups != null)
                        LvwGroups.ItemSelectionChanged += LvwGroups_ItemSelectionChanged;
                }
            }
		}

        private ListView _m_lvwPerms;
		/// <summary>
		/// The setter moves the ItemChecked handler to the new list in the same way, so checking an
		/// item there edits the current group.
		/// </summary>
		private ListView LvwPerms
		{
			get { return _m_lvwPerms; }
            set
            {
                if (_m_lvwPerms != value)
                {
                    if (_m_lvwPerms != null)
                        LvwPerms.ItemChecked -= LvwPerms_ItemChecked;

                    _m_lvwPerms = value;

                    if (_m_lvwPerms != null)
                        LvwPerms.ItemChecked += LvwPerms_ItemChecked;
                }
            }
		}


        private bool m_bAdminGroup;
        public string PermFilterText { get; set; }

		/// <summary>
		/// Set while this class changes a check box itself, so LvwPerms_ItemChecked ignores the
		/// ItemChecked event that the change raises.
		/// </summary>
		private bool IsSelfTriggered;
        /// <summary>
        /// While true, checks on the permission list are not written back to any group, for example
        /// while an outside caller fills the view.
        /// </summary>
        public bool IsLoading { get; set; }
        /// <summary>
        /// Set while a group selection redraws the permission list, so the checks placed by
        /// DisplayGroup are not treated as user edits.
        /// </summary>
        private bool IsGroupTrigger;
        /// <summary>
        /// Prefix for list item keys and permission keys. User items are keyed "_" plus the user
        /// name and permission items "_" plus the id.
        /// </summary>
        private const string KEY_PREPOSITION = "_";

        #region "Public"
        public ListView UserListView
		{
			get { return LvwUsers; }
			set
			{
				LvwUsers = value;
				// Assigning a list empties it straight away; the items come back on the next
				// RefreshDisplay.
				value.Items.Clear();
			}
		}

		public ListView GroupListView
		{
			get { return LvwGroups; }
			set
			{
				LvwGroups = value;
				value.Items.Clear();
			}
		}

		public ListView PermissionListView
		{
			get { return LvwPerms; }
			set
			{
				LvwPerms = value;
				value.Items.Clear();
			}
		}

		public bool AdminGroup
		{
			get { return m_bAdminGroup; }
		}

		/// <summary>
		/// Rebuilds the group list in dictionary order and selects the first group, so the
		/// selection handler can set the current group before the display is refreshed.
		/// </summary>
		public void PopulateGroups()
		{
			if (LvwGroups != null)
            {
                LvwGroups.Items.Clear();
				foreach (Group grp in m_colGroups.Values)
                {
                    LvwGroups.Items.Add(grp.GroupName);
				}
				if (LvwGroups.Items.Count > 0)
                {
                    LvwGroups.Items[0].Selected = true;
				}
				LvwGroups.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}
			RefreshDisplay();
		}

		/// <summary>
		/// The password is stored as a hash or as clear text, depending on bIsPasswordHashed.
		/// Returns false, without raising Change, when a user with the same name in any case
		/// already exists, because Dictionary.Add then throws, or when the name is null.
		/// </summary>
		public bool AddUser(string sUserName, string sPassword, bool bSetDirty = false, bool bIsPasswordHashed = false, bool initialized = false)
		{
			User u = new User {UserName = sUserName};
			if (bIsPasswordHashed)
			{
				u.HashedPassword = sPassword;
			}
			else
			{
				u.ClearTextPassword = sPassword;
			}
			u.Initialized = initialized;
			bool bReturn;
			try
			{
				m_colUsers.Add(sUserName.ToLower(), u);
				bReturn = true;
			}
			catch (Exception)
			{
				bReturn = false;
			}
			if (bReturn & bSetDirty)
			{
				Change?.Invoke();
			}
			return bReturn;
		}

		/// <summary>
		/// An unknown user is ignored without error, but Change is still raised.
		/// </summary>
		public void ModifyPassword(string sUserName, string sPassword)
		{
			try
			{
				m_colUsers[sUserName.ToLower()].ClearTextPassword = sPassword;
			}
			catch (Exception )
			{
			}
			Change?.Invoke();
		}

		/// <summary>
		/// The duplicate test ignores case, so adding "operators" when "Operators" exists returns
		/// false. The group is then stored under the exact spelling given.
		/// </summary>
		public bool AddGroup(string sGroupName, bool bSetDirty = false, bool initialized = false)
		{
			Group g = new Group {GroupName = sGroupName, Initialized = initialized};

			bool bReturn;
			try
			{
				bool exists = false;

				foreach (string s in m_colGroups.Keys)
				{
					if (sGroupName.Equals(s, StringComparison.InvariantCultureIgnoreCase))
					{
						exists = true;
						break;
					}
				}

				if (exists)
				{
					bReturn = false;
				}
				else
				{
					m_colGroups.Add(sGroupName, g);
					bReturn = true;
				}
			}
			catch
			{
				bReturn = false;
			}
			if (bReturn & bSetDirty)
			{
				Change?.Invoke();
			}
			return bReturn;
		}

		/// <summary>
		/// A string description is stored as it is. Any other value is treated as a description id,
		/// converted with NoneExceptionConvert.ToInt32WithDefault using 0, and stored with
		/// defaultDesc. A duplicate key or a null vPermDesc throws to the caller.
		/// </summary>
		public void AddPermission(int nPermID, object vPermDesc, string defaultDesc = "")
		{
            Permission p = new Permission {PermID = nPermID};
			if (vPermDesc is string)
            {
                p.Description = vPermDesc.ToString();
			}
			else
			{
                p.PermDescID = NoneExceptionConvert.ToInt32WithDefault(vPermDesc.ToString(), 0);
                p.DefaultDescription = defaultDesc;
			}
			m_colPerms.Add(p.Key, p);
		}

		/// <summary>
		/// Returns null for an unknown id instead of throwing. For example, id 50 is looked up
		/// under "_50".
		/// </summary>
		public Permission GetPermission(int nPermID)
		{
            Permission p = null;
			try
			{
				p = m_colPerms[KEY_PREPOSITION + nPermID];
			}
			catch (Exception )
			{
			}
			return p;
		}

		/// <summary>
		/// Unknown users or groups are ignored. A group is stored case-sensitively, so its name
		/// must match exactly.
		/// </summary>
		public void AssignUserToGroup(string sUserName, string sGroupName)
		{
			try
			{
				if (!m_colUsers.ContainsKey(sUserName.ToLower()))
                    return;

                User u = m_colUsers[sUserName.ToLower()];
                Group  grp = null;

				if (sGroupName != string.Empty && m_colGroups.ContainsKey(sGroupName))
                {
					grp = m_colGroups[sGroupName];
				}

                if (grp != null)
				{
                    // Before the membership is stored, the group's permissions are requested once,
                    // and the group is then marked as loaded.
                    if (!grp.Initialized && RequestGroupPermissions != null)
					{
                        RequestGroupPermissions(grp.GroupName);
                        grp.Initialized = true;
					}

                    u.AssignToGroup(grp);
				}
			}
			catch (Exception )
			{
			}
		}

		/// <summary>
		/// An unknown permission id is skipped. An unknown group name throws KeyNotFoundException,
		/// which the catch swallows.
		/// </summary>
		public void AssignPermToGroup(int nPermID, string sGroupName)
		{
			try
			{
                Permission p = null;

                if(m_colPerms.ContainsKey(KEY_PREPOSITION + nPermID))
                    p = m_colPerms[KEY_PREPOSITION + nPermID];

				if (p != null) 
                    m_colGroups[sGroupName].AssignPermission(p);
			}
			catch (Exception )
			{
			}
		}

        public void RemoveUser(string sUserName)
        {
            // Refuses to delete the last member of Administrators, shows a warning and raises no
            // Change.
            if (IsOnlyAdministrator(sUserName))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_CANTDELETELASTADMIN", false), Languages.GetLanString("IDS_ERRDELETEUSER", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The model entry is removed before the list item. If LvwUsers is null, the
                // exception is swallowed after the user is already gone from the dictionary.
                m_colUsers.Remove(sUserName.ToLower());
                LvwUsers.Items.RemoveByKey(KEY_PREPOSITION + sUserName);
            }
            catch (Exception ) 
            { }
            Change?.Invoke();
        }

		public void RemoveGroup(string sGroupName)
		{
			// The Administrators group can never be deleted; the comparison is exact and
			// case-sensitive.
			if (sGroupName == "Administrators")
			{
                VigilMessageBox.Show(Languages.GetLanString("IDS_WSAEACCES", false), Languages.GetLanString("IDS_DELETEGROUP", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
                // An unknown name throws KeyNotFoundException, which is swallowed, and Change is
                // still raised afterwards.
                Group grp = m_colGroups[sGroupName];
                if (grp != null)
				{
					//remove this group from all users immediately membership list is invalid
                    foreach (User u in m_colUsers.Values)
                    {
                        u.RemoveFromGroup(grp);
					}
					m_colGroups.Remove(sGroupName);
				}
			}
			catch (Exception )
			{
			}
            Change?.Invoke();
		}

		/// <summary>
		/// When T is int, the index picks the user at that position in dictionary enumeration
		/// order. Otherwise the index is turned into a string and looked up case-insensitively. A
		/// missing user or out-of-range index returns null. An uninitialized user triggers
		/// RequestUserGroups, but Initialized is left unchanged here.
		/// </summary>
		public User GetUser<T>(T vIndex)
		{
            User u = null;

            string indexAsString = Convert.ToString(vIndex);
            if (indexAsString == null) return u;

			try
			{
                Type t = typeof(T);
                Type tyint = typeof(int);

				if (t.Equals(tyint))
				{
					u = m_colUsers.ElementAt(Convert.ToInt32(vIndex)).Value;
				}
				else
				{
					u = m_colUsers[indexAsString.ToString().ToLower()];
				}
                if (u != null && !u.Initialized)
				{
					RequestUserGroups?.Invoke(u.UserName);
				}
			}
			catch (Exception )
			{
			}

			return u;
		}

		/// <summary>
		/// Works like GetUser, except a name index matches case exactly, and a group whose
		/// permissions are not loaded raises RequestGroupPermissions.
		/// </summary>
		public Group GetGroup<T>(T vIndex)
		{
            Group grp = null;

            string indexAsString = Convert.ToString(vIndex);
            if (indexAsString == null) return grp;

            try
            {
                Type t = typeof(T);
                Type tyint = typeof(int);

                if (t.Equals(tyint))
                {
                    grp = m_colGroups.ElementAt(Convert.ToInt32(vIndex)).Value;
                }
                else
                {
                    grp = m_colGroups[vIndex.ToString()];
                }

                if (grp != null && !grp.Initialized)
                {
                    RequestGroupPermissions?.Invoke(grp.GroupName);
                }
            }
            catch (Exception )
            {
            }

			return grp;
		}

		public int GetUserCount()
		{
			return m_colUsers.Count;
		}

		public int GetGroupCount()
		{
			return m_colGroups.Count;
		}

		/// <summary>
		/// AdminGroup is updated only when a group list exists and a group is selected; otherwise
		/// it keeps its previous value. Users are always redrawn, and DisplayRefreshed fires last.
		/// </summary>
		public void RefreshDisplay()
		{
            if ((LvwGroups != null) && !string.IsNullOrEmpty(m_sCurrentGroup))
			{
				m_bAdminGroup = m_sCurrentGroup == "Administrators";
				DisplayGroup(m_sCurrentGroup);
			}
			DisplayUsers();
			DisplayRefreshed?.Invoke();
		}

		/// <summary>
		/// Throws KeyNotFoundException if the name is not a known group. The permissions are loaded
		/// lazily once, before they are listed.
		/// </summary>
		private void DisplayGroup(string sGroupName)
		{
            Group grp = m_colGroups[sGroupName];

            if (grp != null && !grp.Initialized && RequestGroupPermissions != null)
			{
                RequestGroupPermissions(grp.GroupName);
                grp.Initialized = true;
			}

			if (LvwPerms != null)
			{
                LvwPerms.Items.Clear();

				foreach (Permission p in m_colPerms.Values)
				{
					// Only permissions with a description are listed, filtered by a substring
					// match that ignores case. For example, the filter "alarm" keeps "Alarm
					// Monitor".
					if (!string.IsNullOrEmpty(p.Description) && (string.IsNullOrEmpty(PermFilterText) || p.Description.ToLower().Contains(PermFilterText.ToLower())))
					{
						//Permission tab should use - before description
						if (IsTabPerm(p.PermID))
						{
                            // The leading spaces indent the list into levels: tab permissions one
                            // step, user-management permissions two, and the UM settings
                            // permission three.
                            LvwPerms.Items.Add(p.Key, "    - " + p.Description, "");
						}
                        else if (IsUserManagementPerm(p.PermID))
						{
                            LvwPerms.Items.Add(p.Key, "        - " + p.Description, "");
                        }
                        else if (IsRestrictAddUserPerm(p.PermID))
                        {
                            LvwPerms.Items.Add(p.Key, "            - " + p.Description, "");
                        }
                        else
						{
                            LvwPerms.Items.Add(p.Key, p.Description, "");
						}

                        if (grp.HasPermission(p.PermID))
						{
                            // Marks the change as self-made so that ItemChecked does not write the
                            // permission back to the group.
                            IsSelfTriggered = true;
                            LvwPerms.Items[p.Key].Checked = true;
                            IsSelfTriggered = false;
						}
					}
				}
				LvwPerms.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}
		}

		/// <summary>
		/// Redraws all users between BeginUpdate and EndUpdate. Any user without loaded memberships
		/// is requested first, and the busy text shows the position, for example "3/5" for the
		/// third of five users.
		/// </summary>
		private void DisplayUsers()
		{
			if (LvwUsers != null)
			{
				LvwUsers.Items.Clear();

				LvwUsers.BeginUpdate();

				int i = 0;
				int p = 1;
                string loadingString = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_LOADING_ITEMS", false));
				
				foreach (User u in m_colUsers.Values)
				{
					// The counter p numbers the users from 1; the guard i < p holds on every pass
					// because i is set to p and then p grows.
					if (i < p)
					{
						i = p;

						if (!u.Initialized && RequestUserGroups != null)
						{
							RequestUserGroups(u.UserName);
                            string loadingstring = string.Format("{0}{1}/{2}", loadingString, p, m_colUsers.Values.Count);
                            // Right-to-left languages put the count before the loading text.
                            if (RightToLeftProvider.IsRightToLeft)
                            {
                                loadingstring = string.Format("{0}/{1}{2}", p, m_colUsers.Values.Count, loadingString);
                            }
                            LocalServices.BusyAnimation.UpdateString(loadingstring);

                            u.Initialized = true;
						}
						ListViewItem item = LvwUsers.Items.Add(KEY_PREPOSITION + u.UserName, u.UserName, "");
                        // The second column shows only the group returned by GetImmediateGroup, if
                        // there is one.
                        Group g = u.GetImmediateGroup();
						if (g != null)
						{
							item.SubItems.Add(g.GroupName);
						}

						p++;

					}
				}

                // The busy animation is hidden even if no user needed loading.
                LocalServices.BusyAnimation.Hide();
                LvwUsers.EndUpdate();
                LvwUsers.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}
		}

		#region "Helpers"

		/// <summary>
		/// Returns true only if the user is in Administrators and is the sole member. Counting
		/// stops at 2, so with three administrators the loop ends early and returns false. An
		/// unknown user makes the lookup throw, which leaves the count at 0 and returns false.
		/// Memberships are loaded as needed while counting.
		/// </summary>
		public bool IsOnlyAdministrator(string sUserName)
		{

			int nAdminCount = 0;
			try
			{
                User u = m_colUsers[sUserName.ToLower()];

                if (u != null)
				{
					if (!u.Initialized && RequestUserGroups != null)
					{
						RequestUserGroups(u.UserName);
                        u.Initialized = true;
					}

                    if (u.BelongsToGroup("Administrators"))
					{
						for (int i = 0; i < m_colUsers.Count && nAdminCount < 2; i++)
						{
							u = m_colUsers.ElementAt(i).Value;
							if (!u.Initialized && RequestUserGroups != null)
							{
								RequestUserGroups(u.UserName);
								u.Initialized = true;
							}
                            if (u.BelongsToGroup("Administrators"))
							{
								nAdminCount++;
							}
						}
					}
				}
			}
			catch (Exception )
			{
			}

			return nAdminCount == 1;
		}

		#endregion

		#region "Events"

		private void LvwGroups_ItemSelectionChanged(object eventSender, EventArgs eventArgs)
		{
            // Deselecting raises this event with nothing selected, which is ignored, so the
            // previous group stays current.
            if (LvwGroups.SelectedItems.Count > 0)
            {
                IsGroupTrigger = true;
                m_sCurrentGroup = LvwGroups.SelectedItems[0].Text;
                RefreshDisplay();
                IsGroupTrigger = false;
            }
		}

		private void LvwPerms_ItemChecked(object eventSender, ItemCheckedEventArgs eventArgs)
		{
			// Only a real user click on a selected group gets past this check; programmatic checks
			// are filtered out by the three flags.
			if (!IsLoading && !IsGroupTrigger && !IsSelfTriggered && !string.IsNullOrEmpty(m_sCurrentGroup))
			{
                // Without the right to change user permissions, the check box is flipped back and
                // the group is left unchanged.
                if (!Server.LoggedOnUser.HasPermission(Permissions.PERM_MODIFY_USER_PERMISSIONS_2025700))
				{
					IsSelfTriggered = true;
					eventArgs.Item.Checked = !eventArgs.Item.Checked;
					IsSelfTriggered = false;
					return;
				}

                Group grp = m_colGroups[m_sCurrentGroup];
                ListViewItem itmPerm = eventArgs.Item;
                Permission perm = m_colPerms[itmPerm.Name];
				if (itmPerm.Checked)
				{
					grp.AssignPermission(perm);
				}
                else if (grp.GroupName == "Administrators")
				{
					IsSelfTriggered = true;
					itmPerm.Checked = true;
					IsSelfTriggered = false;
				}
				else
				{
					grp.RemovePermission(perm);
				}

                // The master tab permission checks or unchecks every tab and user-management
                // permission together.
                if (itmPerm.Name == KEY_PREPOSITION + Permissions.PERM_TABS_50)
				{
                    EnableTabPerms(itmPerm.Checked);
                    }
                else
				{
                    // Any user-management permission also requires the modify-users permission, so
                    // checking one turns that on.
                    if (itmPerm.Name == KEY_PREPOSITION + Permissions.PERM_MODIFY_USER_PERMISSIONS_2025700 || itmPerm.Name == KEY_PREPOSITION + Permissions.PERM_MODIFY_ADD_USER_2025800 || itmPerm.Name == KEY_PREPOSITION + Permissions.PERM_MODIFY_OPERATOR_ASSIGNMENTS_2026600)
					{
						if (itmPerm.Checked)
						{
                            ToggleUserManagementPerm(Permissions.PERM_MODIFY_USERS_51, ref grp, true);
						}
					}
                    // UM settings needs both modify-users and add-user. Unchecking add-user in
                    // turn drops UM settings.
                    if (itmPerm.Name == KEY_PREPOSITION + Permissions.PERM_MODIFY_UM_SETTINGS_2025900 && itmPerm.Checked)
					{
                        ToggleUserManagementPerm(Permissions.PERM_MODIFY_USERS_51, ref grp, true);
                        ToggleUserManagementPerm( Permissions.PERM_MODIFY_ADD_USER_2025800, ref grp, true);
					}
                    if (itmPerm.Name == KEY_PREPOSITION + Permissions.PERM_MODIFY_ADD_USER_2025800 && !itmPerm.Checked)
					{
                        ToggleUserManagementPerm(Permissions.PERM_MODIFY_UM_SETTINGS_2025900, ref grp, false);
                    }

                    //Unchecks the tab permission if all tab permissions are unchecked, checks it otherwise
                    ListViewItem itemEnableTabs = LvwPerms.Items[KEY_PREPOSITION + Permissions.PERM_TABS_50];
                    // The master tab permission is kept in line with the others: it is removed
                    // when no tab permission is left and assigned otherwise. The list item may be
                    // null when the filter hides it.
                    Permission permEnableTabs = m_colPerms[KEY_PREPOSITION + Permissions.PERM_TABS_50];
                    if (AreAllTabsDisabled(grp))
					{
                        grp.RemovePermission(permEnableTabs);
						if (itemEnableTabs != null)
						{
							IsSelfTriggered = true;
                            itemEnableTabs.Checked = false;
							IsSelfTriggered = false;
						}
					}
					else
					{
                        grp.AssignPermission(permEnableTabs);
						if (itemEnableTabs != null)
						{
							IsSelfTriggered = true;
                            itemEnableTabs.Checked = true;
							IsSelfTriggered = false;
						}
					}
				}
                // Edits to Administrators raise no Change, because its permissions cannot actually
                // be removed.
                if (grp.GroupName != "Administrators")
				{
					Change?.Invoke();
				}
			}
		}

        /// <summary>
        /// Does nothing when the target item is not in the list, for example when PermFilterText
        /// hides it. The group is changed only when the item's current check differs from bChecked;
        /// the check box is then set without re-entering the handler.
        /// </summary>
        private void ToggleUserManagementPerm(int nPermID, ref Group grp, bool bChecked)
		{
            ListViewItem itemEnable = LvwPerms.Items[KEY_PREPOSITION + nPermID];
            Permission permEnable = m_colPerms[KEY_PREPOSITION + nPermID];
            if (itemEnable != null)
			{
                if (bChecked && !itemEnable.Checked)
				{
                    grp.AssignPermission(permEnable);
				}
                if (!bChecked && itemEnable.Checked)
				{
                    grp.RemovePermission(permEnable);
				}

				IsSelfTriggered = true;
                itemEnable.Checked = bChecked;
				IsSelfTriggered = false;
			}
		}

        /// <summary>
        /// True only when the group holds none of the thirteen permissions that EnableTabPerms
        /// switches; a null group returns false.
        /// </summary>
        private bool AreAllTabsDisabled(Group g)
		{
			if (g != null)
			{
                if (!g.HasPermission(Permissions.PERM_OPERATOR_WORKSTATION_58) && !g.HasPermission(Permissions.PERM_ALARM_INFO_54) && !g.HasPermission(Permissions.PERM_ALARM_MONITOR_57)
                    && !g.HasPermission(Permissions.PERM_CONTROL_ROOM_52) && !g.HasPermission(Permissions.PERM_PAGES_53) && !g.HasPermission(Permissions.PERM_SCHEDULES_56)
                    && !g.HasPermission(Permissions.PERM_SERVER_SETTINGS_51) && !g.HasPermission(Permissions.PERM_LICENSE_MANAGEMENT_62) && !g.HasPermission(Permissions.PERM_POS_REPORTING_12100)
                    && !g.HasPermission(Permissions.PERM_MODIFY_USER_PERMISSIONS_2025700) && !g.HasPermission(Permissions.PERM_MODIFY_ADD_USER_2025800)
                    && !g.HasPermission(Permissions.PERM_MODIFY_UM_SETTINGS_2025900) && !g.HasPermission(Permissions.PERM_MODIFY_OPERATOR_ASSIGNMENTS_2026600))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets each listed permission that is visible in the list and applies it to the current
		/// group; hidden permissions stay unchanged in the group.
		/// </summary>
		private void EnableTabPerms(bool enable)
		{
			IsSelfTriggered = true;
            foreach (int nPermID in new int[] { Permissions.PERM_OPERATOR_WORKSTATION_58, Permissions.PERM_CONTROL_ROOM_52, Permissions.PERM_PAGES_53, Permissions.PERM_ALARM_INFO_54, Permissions.PERM_SERVER_SETTINGS_51, Permissions.PERM_SCHEDULES_56, Permissions.PERM_ALARM_MONITOR_57, Permissions.PERM_LICENSE_MANAGEMENT_62, Permissions.PERM_POS_REPORTING_12100, Permissions.PERM_MODIFY_USER_PERMISSIONS_2025700, Permissions.PERM_MODIFY_ADD_USER_2025800, Permissions.PERM_MODIFY_UM_SETTINGS_2025900, Permissions.PERM_MODIFY_OPERATOR_ASSIGNMENTS_2026600})
			{
				string sPermKey = KEY_PREPOSITION + nPermID ;
                if (LvwPerms.Items.ContainsKey(sPermKey))
				{
                    LvwPerms.Items[sPermKey].Checked = enable;
					ModifyTabPerms(enable, sPermKey);
				}
			}
			IsSelfTriggered = false;
		}

		/// <summary>
		/// Works on the current group, not the caller's group object. An unknown key throws
		/// KeyNotFoundException to the caller.
		/// </summary>
		private void ModifyTabPerms(bool bAssign, string sPermKey)
		{
			if (String.IsNullOrEmpty(m_sCurrentGroup))
				return;

			Group grp = m_colGroups[m_sCurrentGroup];
			Permission perm = m_colPerms[sPermKey];
			if (perm != null)
			{
				if (bAssign)
				{
					grp.AssignPermission(perm);
				}
				else
				{
					grp.RemovePermission(perm);
				}
			}
		}

		/// <summary>
		/// These nine ids are the first indent level in DisplayGroup and are also part of the set
		/// that EnableTabPerms switches.
		/// </summary>
		private bool IsTabPerm(int nPermID)
		{
            return (nPermID == Permissions.PERM_OPERATOR_WORKSTATION_58 || nPermID == Permissions.PERM_ALARM_INFO_54 || nPermID == Permissions.PERM_ALARM_MONITOR_57
                    || nPermID == Permissions.PERM_CONTROL_ROOM_52 || nPermID == Permissions.PERM_PAGES_53 || nPermID == Permissions.PERM_SCHEDULES_56
                    || nPermID == Permissions.PERM_SERVER_SETTINGS_51 || nPermID == Permissions.PERM_LICENSE_MANAGEMENT_62 || nPermID == Permissions.PERM_POS_REPORTING_12100);
		}

        private bool IsUserManagementPerm(int nPermID)
		{
            return (nPermID == Permissions.PERM_MODIFY_USER_PERMISSIONS_2025700|| nPermID == Permissions.PERM_MODIFY_ADD_USER_2025800|| nPermID == Permissions.PERM_MODIFY_OPERATOR_ASSIGNMENTS_2026600);
		}

        private bool IsRestrictAddUserPerm(int nPermID)
        {
            return (nPermID == Permissions.PERM_MODIFY_UM_SETTINGS_2025900);
        }

        #endregion
        #endregion

        #region Accessors

        /// <summary>
        /// Returns the live dictionary, so changes made by the caller act directly on this model.
        /// </summary>
        public Dictionary<string, Group> GetGroups()
        {
            return m_colGroups;
        }

        public Dictionary<string, User> GetUsers()
        {
            return m_colUsers;
        }

        /// <summary>
        /// Delegates to the group's own GetPermissionsByGroup, so a group must be passed.
        /// </summary>
        public Dictionary<int, Permission> GetPermissionsByGrp(Group grp = null)
        {
            return grp.GetPermissionsByGroup();
        }

        #endregion
    }
}
