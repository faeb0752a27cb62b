using System;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using VIGILClient.VIGILCom.Common;
using Vigil.Core;
using Vigil.Utils;

namespace TelreRex
{
 /// <summary>
 /// Gets a user's groups and permissions from a remote server at login, and answers permission
 /// checks from that cached User.
 /// </summary>
 public class CRemotePermissionsDriver : IPermissions
 {
   /// <summary>
   /// IP address for remote permissions source.
   /// </summary>
   public string ServerIP { get; set; }

   /// <summary>
   /// Port for remote permissions source.
   /// </summary>
   public int Port { get; set; }

   /// <summary>
   /// GUID for this client.
   /// </summary>
   public string Guid { get; set; }
   
   /// <summary>
   /// User returned from the server
   /// </summary>
   public User UUser { get; set; }
   
   /// <summary>
   /// User Name given to the server for login.
   /// </summary>
   public string Username { get; set; }
   
   /// <summary>
   /// User's password given to the server for login.
   /// </summary>
   public string Password { get; set; }

   public bool EncryptData { get; set; }
   /// <summary>
   /// Connect to the server using the IP and Port.  This will run through
   /// the Verify.
   /// </summary>
   /// <returns>True on success, false on an error.</returns>
   /// <param name="suser">user name.</param>
   /// <param name="pwd">password.</param>
   public bool Connect(string suser, string pwd)
   {
    var              socket  = new IPSocket();
    ATLPARSERLib.Parser pars    = new ATLPARSERLib.Parser();
    CRequest         request = new CRequest { ServerCommand = eCommand.eLogin, EncryptData = EncryptData };
    request.AddParam("UserName",     suser);
    request.AddParam("Password",     pwd);
    request.AddParam("GUID",         Guid);
    request.AddParam("ComputerName", Environment.MachineName);
    request.AddParam("BasicAuth", "1");

    Utils.ChunkParsData(ref pars, socket.Connect(ServerIP, Port, request.DataEx(), false, true));

    if (socket.ErrorCode == 0)
    {
      return ParsePerms(pars);
    }

    return false;
   }

   /// <summary>
   /// Parse all of the user groups and permissions.
   /// </summary>
   /// <returns>True on success.</returns>
   /// <param name="pars">parser containing the response from the server.</param>
   private bool ParsePerms(ATLPARSERLib.Parser pars)
   {
    // UUser is replaced only when the server answers OK. A failed login leaves the earlier user in
    // place.
    if (pars?.Field("Result", "") == "OK")
   	{
     UUser = new User();
     Group group = null;
     for (string groupName = pars.Field("GroupName", "");
          !string.IsNullOrEmpty(groupName);
          groupName = pars.Field("GroupName", ""))
     {
      // Only the first GroupName creates a group. Every later permission row goes into that same
      // group, even when its GroupName is different.
      if (group == null)
      {
       group = new Group { GroupName = groupName };
       UUser.AssignToGroup(group);
      }
      var perm = new Permission
                 {
                  PermID     = pars.Field("PermID",     "").ToInt32WithDefault(0),
                  PermDescID = pars.Field("PermDescID", "").ToInt32WithDefault(0)
                 };

      group.AssignPermission(perm);
      // The parser is advanced after each row, and the loop ends when GroupName comes back empty.
      pars.MoveNext();
     }

     return true;
   	}

    return false;
   }

   /// <summary>
   /// Returns whether a user has permission for a given setting.
   /// </summary>
   /// <returns>true if user has permission, false if not.</returns>
   /// <param name="username">user name to use.</param>
   /// <param name="nPermID">permission # that matches a WinPermissions.</param>
   public bool HasPermission(string username, int nPermID)
   {
    // The username is ignored, and the check uses the user from the last successful login. With no
    // login it returns false.
    return UUser?.HasPermission(nPermID) ?? false;
   }

   /// <summary>
   /// Verifies a username and password are valid for the current username
   /// and password.  The username and password can be 
   /// excepted later using HasPermission.
   /// </summary>
   /// <returns>true if valid, false if not.</returns>
   /// <param name="username">user name to use.</param>
   /// <param name="pwd">password to check.</param>
   public bool UserIsValid(string username, string pwd)
   {
    Username = username;
    Password = pwd;

    return Connect(username, pwd);
   }
 }
}
