/*
 * Manages Windows Firewall rules for a fixed table of VIGIL programs through the HNetCfg COM
 * objects. Only entries whose executable exists get rules: an inbound and an outbound allow rule
 * named after the table key. Deletion scans every rule and removes those that look like VIGIL
 * rules by name prefix or executable path, unless they are marked to be kept. Callers delete
 * before creating, so repeated runs replace earlier rules rather than adding to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NetFwTypeLib;

namespace FirewallUtility
{
  internal static class VigilFirewall
  {
    /// <summary>
    /// Keys are the names shown in the form and used as rule-name stems; values are absolute paths.
    /// Some paths differ only in casing, which deletion ignores by lower-casing.
    /// </summary>
    private static readonly Dictionary<string, string> vigilApps = new Dictionary<string, string>
    {
        { "VIGIL Server Service", @"C:\Program Files\Vigil\Server\Service\SVCVigil.exe" },
        { "VIGIL Device Service", @"C:\Program Files\VIGIL\Device Service\Vigil.Device.Service.exe" },
        { "VIGIL Smart Search Service", @"C:\Program Files\VIGIL\Server\Smart Search Service\SVCSmartSearch64.exe" },
        { "VIGIL Smart Search Service (32-bit)", @"C:\Program Files (x86)\VIGIL\SVCSmartSearch.exe" },
        { "VIGIL Stream Server Service", @"C:\Program Files\VIGIL\Server\Stream Server Service\SVCStreamServer64.exe" },
        { "VIGIL Stream Server Service (32-bit)", @"C:\Program Files (x86)\VIGIL\SVCStreamServer.exe" },
        { "VIGIL Media Server Service", @"C:\Program Files\VIGIL\Server\Media Server\MediaSrv.exe" },
        { "VIGIL Media Server Service (32-bit)", @"C:\Program Files (x86)\Vigil\Media Server\MediaSrv.exe" },
        { "VIGIL Update Service", @"C:\Program Files\VIGIL\Server\Update Service\SVCVigilUpdate64.exe" },
        { "VIGIL Update Service (32-bit)", @"C:\Program Files (x86)\VIGIL\SVCVigilUpdate.exe" },
        { "VIGIL Remote Registration Service", @"C:\Program Files\VIGIL\Server\Remote Registration Service\SVCRemoteReg64.exe" },
        { "VIGIL Remote Registration Service (32-bit)", @"C:\Program Files (x86)\VIGIL\SVCRemoteReg.exe" },
        { "VIGIL Remote Web Interface Server", @"C:\Program Files (x86)\Vigil\RemoteWebBrowserServer\RemoteWebBrowserServer.exe" },
        { "VIGIL V-POS Service", @"C:\Program Files\VIGIL\Server\VPOS Service\SVCPOSMonitor64.exe" },
        { "VIGIL V-POS Service (32-bit)", @"C:\Program Files (x86)\VIGIL\SVCPOSMonitor.exe" },
        { "VIGIL Server", @"C:\Program Files (x86)\Vigil\Server\Vigil.exe" },
        { "VIGIL Decoder Setup Utility", @"C:\Program Files (x86)\Vigil\Decoder Setup Utility\VIGIL Decoder Setup Utility.exe" },
        { "VIGIL Server Management Utility", @"C:\Program Files\Vigil\Server\VSMU\VigilServer.Settings.UI.exe" },
        { "VIGIL Proxy Service", @"C:\Program Files\VIGIL\Server\Proxy Service\VigilAppliance.ProxyApp.exe" },
        { "VIGIL Remote Update Service", @"C:\Program Files\Vigil\Remote Update Service\VIGIL Remote Update Service.exe" },
        { "VIGIL Client", @"C:\Program Files\VIGIL\Client\VIGIL Client.exe" },
        { "VIGIL Client (32-bit)", @"C:\Program Files (x86)\Vigil\Vigil Client\Vigil Client.exe" },
        { "VIGIL HDViewer", @"C:\Program Files (x86)\Vigil\HD Viewer\VigilHDViewer.exe" },
        { "VIGIL Central Management Service", @"C:\Program Files (x86)\Vigil\SVCVCM.exe" },
        { "VIGIL VCM Client", @"C:\Program Files (x86)\Vigil\VCM Client\VCM.exe" },
        { "VIGIL Display Matrix Service", @"C:\Program Files (x86)\Vigil\VDM\SVCVDM.exe" },
        { "VIGIL VDM Monitor Service", @"C:\Program Files (x86)\Vigil\VDM\VDM.exe" },
        { "VIGIL VDM Client", @"C:\Program Files (x86)\Vigil\VDM\VDMClient.exe" },
        { "VIGIL SweepLog Service", @"C:\Program Files (x86)\Vigil\SweepLog\SVCSweepLog.exe" },
        { "VIGIL SweepLog", @"C:\Program Files (x86)\Vigil\SweepLog\Vigil Sweep Log.exe" },
        { "VIGIL Gatekeeper VS", @"C:\Program Files (x86)\Vigil\GatekeeperVS\GatekeeperVS.exe" },
        { "VIGIL Gatekeeper VS Setup", @"C:\Program Files (x86)\Vigil\GatekeeperVS\GatekeeperVSSetup.exe" },
        { "VIGIL ONVIF Server", @"C:\Program Files (x86)\Vigil\ONVIF Server\VIGIL ONVIF Server.exe" },
        { "VIGIL Analytics Reporter", @"C:\Program Files (x86)\Vigil\Report\Report.exe" },
        { "VIGIL EasyView", @"C:\Program Files (x86)\Vigil\EasyView\TSI.exe" },
        { "VIGIL Easy Setup Wizard", @"C:\Program Files (x86)\Vigil\Easy Installation Wizard\VIGIL Easy Setup Wizard.exe" },
        { "VIGIL Facial Recognition", @"C:\Program Files (x86)\Vigil\Facial Recognition\VIGIL Facial Recognition.exe" },
    };

    /// <summary>
    /// Tests the active profile bits in the order domain, public, private. For example,
    /// CurrentProfileTypes 6 (private and public) reports the public profile's state. Returns false
    /// when no bit is set; COM failures are not caught here.
    /// </summary>
    public static bool CheckFirewallEnabled()
    {
      INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
      if ((firewallPolicy.CurrentProfileTypes & 1) != 0)
      {
        return firewallPolicy.get_FirewallEnabled(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN);
      }
      if ((firewallPolicy.CurrentProfileTypes & 4) != 0)
      {
        return firewallPolicy.get_FirewallEnabled(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC);
      }
      return (firewallPolicy.CurrentProfileTypes & 2) != 0 && firewallPolicy.get_FirewallEnabled(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE);
    }

    /// <summary>
    /// Keeps the keys, in dictionary enumeration order, whose executable currently exists; an empty
    /// list means nothing was found at the known paths.
    /// </summary>
    public static List<string> GetInstalledApps()
    {
      List<string> apps = new List<string>();
      foreach (string app in vigilApps.Keys)
      {
        if (File.Exists(vigilApps[app]))
        {
          apps.Add(app);
        }
      }
      return apps;
    }

    public static void DeleteAllAppRules()
    {
      try
      {
        // Lower-cased path set so a rule's program path matches regardless of case; paths
        // differing only in casing collapse into one key.
        Dictionary<string, string> execs = new Dictionary<string, string>();
        foreach (string exe in vigilApps.Values)
        {
          execs[exe.ToLower()] = exe;
        }

        INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
        List<string> deleteRules = new List<string>();

        // The enumerator is driven by hand so that an ArgumentException on one step can be
        // handled: a failing MoveNext ends the scan, and a failing Current skips that rule.
        IEnumerator ruleEnumerator = firewallPolicy.Rules.GetEnumerator();
        while (true)
        {
          bool hasNext;
          try
          {
            hasNext = ruleEnumerator.MoveNext();
          }
          catch (ArgumentException)
          {
            break;
          }
          if (!hasNext)
          {
            break;
          }

          INetFwRule rule;
          try
          {
            rule = (INetFwRule)ruleEnumerator.Current;
          }
          catch (ArgumentException)
          {
            continue;
          }

          string ruleName = rule.Name?.Trim().ToLower() ?? "";
          string ruleExe = rule.ApplicationName?.Trim().ToLower() ?? "";

          // A rule counts as VIGIL if its name starts with "vigil " or its program is a known
          // executable. For example, "VIGIL Client (In)" matches, while "Vigil Backup noremove"
          // matches but is kept.
          bool isVigil = ruleName.StartsWith("vigil ") || execs.ContainsKey(ruleExe);
          bool noRemove = ruleName.EndsWith(" noremove");

          if (isVigil && !noRemove)
          {
            // Names are collected and removed after the loop, so the collection is not changed
            // while it is being enumerated.
            deleteRules.Add(rule.Name);
          }
        }

        foreach (string rule in deleteRules)
        {
          firewallPolicy.Rules.Remove(rule);
          Logger.Log($"Deleted rule {rule}.");
        }
      }
      catch (Exception ex)
      {
        // Any failure stops the remaining removals and is only logged, so callers go on to create
        // rules anyway.
        Logger.Log($"DeleteAllAppRules failed: {ex}");
      }
    }

    /// <summary>
    /// Tries every table entry; CreateAppRule skips those whose file is missing.
    /// </summary>
    public static void CreateAllAppRules()
    {
      foreach (string app in vigilApps.Keys)
      {
        CreateAppRule(app);
      }
    }

    /// <summary>
    /// Unknown names and missing files are ignored silently. For example, "VIGIL Client" yields
    /// "VIGIL Client (In)" and "VIGIL Client (Out)", both matched later by the deletion prefix.
    /// </summary>
    public static void CreateAppRule(string app)
    {
      if (vigilApps.ContainsKey(app))
      {
        string path = vigilApps[app];
        if (File.Exists(path))
        {
          CreateRule(app + " (In)", path, input: true);
          CreateRule(app + " (Out)", path, input: false);
        }
      }
    }

    /// <summary>
    /// Uses a fresh policy object per call and sets only name, program, group, direction, action
    /// and enabled. A failure is logged without stopping the caller's loop.
    /// </summary>
    private static void CreateRule(string name, string exe, bool input)
    {
      try
      {
        INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
        INetFwRule rule = (INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
        rule.Name = name;
        rule.ApplicationName = exe;
        rule.Grouping = "VIGIL";
        rule.Direction = (input ? NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN : NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_OUT);
        rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
        rule.Enabled = true;
        firewallPolicy.Rules.Add(rule);
        Logger.Log($"Created rule {name} for {exe}.");
      }
      catch (Exception ex)
      {
        Logger.Log($"CreateRule failed: {ex}");
      }
    }
  }
}
