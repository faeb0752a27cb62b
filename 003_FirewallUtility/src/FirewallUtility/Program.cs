/*
 * Entry point that logs a warning if the firewall is off. With --auto it recreates rules for every
 * installed program, and with --delete it only removes rules. Any other argument is logged and the
 * program exits; with no arguments the form opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FirewallUtility
{
  internal static class Program
  {
    [STAThread]
    private static void Main(string[] args)
    {
      Logger.Log("Firewall Utility started.");
      if (!VigilFirewall.CheckFirewallEnabled())
      {
        Logger.Log("WARNING: Firewall is disabled.");
      }
      // --auto is tested before --delete, so when both are given only --auto runs.
      if (args.Contains("--auto"))
      {
        Logger.Log("--auto argument specified.");
        VigilFirewall.DeleteAllAppRules();
        VigilFirewall.CreateAllAppRules();
        Logger.Log("Done.");
        return;
      }
      if (args.Contains("--delete"))
      {
        Logger.Log("--delete argument specified.");
        VigilFirewall.DeleteAllAppRules();
        Logger.Log("Done.");
        return;
      }
      if (args.Count() > 0)
      {
        Logger.Log("Unrecognized argument " + args[0] + ".");
        Logger.Log("Done.");
        return;
      }
      Logger.Log("Using GUI mode.");
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(defaultValue: false);
      Application.Run(new MainForm());
      Logger.Log("Done.");
    }
  }
}
