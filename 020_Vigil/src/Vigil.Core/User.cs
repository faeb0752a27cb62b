using System.Collections.Generic;
using System.Linq;

namespace Vigil.Core
{
    /// <summary>
    /// A recorder user. The password is sent to the server as it is held: a clear-text password
    /// still needs hashing by the server, a hashed one does not. A member of the Administrators
    /// group holds every permission.
    /// </summary>
    public class User
    {
        public const string AdministratorsGroupName = "Administrators";

        private readonly List<Group> _groups = new List<Group>();

        public string UserName { get; set; } = string.Empty;

        /// <summary>The password as held, clear text or hashed.</summary>
        public string Password { get; private set; } = string.Empty;

        /// <summary>True while the password is held in clear text.</summary>
        public bool NeedsHashing { get; private set; }

        /// <summary>The password while it is held in clear text; empty once it is hashed.</summary>
        public string ClearTextPassword
        {
            get
            {
                return NeedsHashing ? Password : string.Empty;
            }
            set
            {
                Password = value ?? string.Empty;
                NeedsHashing = true;
            }
        }

        public string HashedPassword
        {
            set
            {
                Password = value ?? string.Empty;
                NeedsHashing = false;
            }
        }

        /// <summary>Whether the user's groups have been fetched from the server.</summary>
        public bool Initialized { get; set; }

        public void AssignToGroup(Group group)
        {
            if (!_groups.Contains(group))
            {
                _groups.Add(group);
            }
        }

        public void RemoveFromGroup(Group group)
        {
            _groups.Remove(group);
        }

        /// <summary>The first group the user was assigned to, or null.</summary>
        public Group GetImmediateGroup()
        {
            return _groups.FirstOrDefault();
        }

        public bool BelongsToGroup(string groupName)
        {
            return GetGroupByGroupName(groupName) != null;
        }

        /// <summary>The user's group of that name, or null.</summary>
        public Group GetGroupByGroupName(string groupName)
        {
            return _groups.FirstOrDefault(g => g.GroupName == groupName);
        }

        /// <summary>Whether the user is an administrator or any of the user's groups holds the permission.</summary>
        public bool HasPermission(int nPermID)
        {
            return BelongsToGroup(AdministratorsGroupName) || _groups.Any(g => g.HasPermission(nPermID));
        }

        /// <summary>Whether the user is an administrator or holds any permission at all.</summary>
        public bool HasPermissions()
        {
            return BelongsToGroup(AdministratorsGroupName) || _groups.Any(g => g.GetPermissionsByGroup().Count > 0);
        }
    }

    /// <summary>A user group and the permissions assigned to it.</summary>
    public class Group
    {
        private readonly Dictionary<int, Permission> _permissions = new Dictionary<int, Permission>();

        public string GroupName { get; set; } = string.Empty;

        /// <summary>Whether the group's permissions have been fetched from the server.</summary>
        public bool Initialized { get; set; }

        public void AssignPermission(Permission permission)
        {
            _permissions[permission.PermID] = permission;
        }

        public void RemovePermission(Permission permission)
        {
            _permissions.Remove(permission.PermID);
        }

        public bool HasPermission(int nPermID)
        {
            return _permissions.ContainsKey(nPermID);
        }

        /// <summary>The group's permissions keyed by permission id.</summary>
        public Dictionary<int, Permission> GetPermissionsByGroup()
        {
            return _permissions;
        }
    }

    /// <summary>A permission the recorder grants, identified by its number.</summary>
    public class Permission
    {
        public int PermID { get; set; }
        public int PermDescID { get; set; }
        public string Description { get; set; } = string.Empty;
        public string DefaultDescription { get; set; } = string.Empty;

        /// <summary>The list key of the permission: "_" and the number, e.g. "_50".</summary>
        public string Key => "_" + PermID;
    }
}
