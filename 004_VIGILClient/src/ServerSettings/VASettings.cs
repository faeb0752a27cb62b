/*
 * Caches each camera's video-analytics rule names and enabled flags. Both come from a single
 * eGetVASettings request, made the first time either list is asked for. The two maps are filled
 * together, so a camera is in both or in neither. A failed request caches nothing, returns null,
 * and is retried on the next call.
 */
using System.Collections.Generic;
using ATLREQUESTLib;
using Vigil.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerSettings;

public class VASettings
{
    //key : camera idx, value : list of rule names
    private readonly Dictionary<int, List<string>> ruleNames = new();
    private readonly Dictionary<int, List<bool>> ruleEnabled = new();
    private readonly CServer server;

    public VASettings(CServer server)
    {
        this.server = server;
    }

    public List<string> GetRuleNames(int camera)
    {
        if (!ruleNames.ContainsKey(camera))
        {
            var cmd = new CRequest {ServerCommand = eCommand.eGetVASettings};
            cmd.AddParam("Channel", camera.ToString());
            var p = server.SendRequest(cmd, false);
            // Only a Result of "False" counts as failure, so a missing Result is still read as
            // success.
            if (p != null && p.Field("Result", "") != "False")
            {
                var names = new List<string>();
                var enabled = new List<bool>();
                var i = 0;
                while (true)
                {
                    // Reads Rule0Name, Rule1Name and so on until a name is empty. With Rule0Name
                    // "Door", Rule1Name "Lot" and no Rule2Name, the names are [Door, Lot] and the
                    // flags come from Rule0Enabled and Rule1Enabled, with false as the default.
                    var name = p.Field("Rule" + i + "Name", "");
                    if (name == null || name.Length == 0)
                        break;
                    names.Add(name);
                    enabled.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault(p.Field("Rule" + i + "Enabled", ""), false));
                    i++;
                }

                // A camera with no rules caches empty lists, not null, so it is not asked for
                // again.
                ruleNames[camera] = names;
                ruleEnabled[camera] = enabled;
            }
        }

        if (ruleNames.ContainsKey(camera))
            return ruleNames[camera];
        return null;
    }

    /// <summary>
    /// Fills the cache through GetRuleNames, so both lists come from the same response.
    /// </summary>
    public List<bool> GetRuleEnabled(int camera)
    {
        if (!ruleEnabled.ContainsKey(camera))
            GetRuleNames(camera);

        if (ruleEnabled.ContainsKey(camera))
            return ruleEnabled[camera];
        return null;
    }
}
