/*
 * Holds one user's login details; a new instance starts in the administrators group, and the
 * auto-logoff timeout never drops below one minute.
 */
using System;

namespace VIGILClient.VIGILCom.VigilCommon;

public class CLogin
{
    private int _autoLogoffTimeoutMinutes = 1;

    public CLogin()
    {
        Group = UserGroupType.eAdministrators;
    }

    public enum UserGroupType
    {
        eAdministrators = 0,
        eUsers
    }

    public string UserName { get; set; }

    public string Password { get; set; }

    public bool IsAutoLogonUser { get; set; }

    public string DefaultView { get; set; }

    public UserGroupType Group { get; set; }

    public bool AutoLogoffEnabled { get; set; }

    public int AutoLogoffTimeoutMinutes
    {
        get => _autoLogoffTimeoutMinutes;
        // Values of 0 or -5 are stored as 1.
        set => _autoLogoffTimeoutMinutes = Math.Max(1, value);
    }

    public CLogin Clone()
    {
        // Every member is a string, bool, enum or int, so the shallow copy shares nothing that can
        // be changed.
        return (CLogin)MemberwiseClone();
    }

    public bool IsAdministrator()
    {
        return Group == UserGroupType.eAdministrators;
    }
}
