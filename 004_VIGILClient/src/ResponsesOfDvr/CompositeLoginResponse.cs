/*
 * Splits a DVR's composite login reply into the login result and one parser per embedded command.
 * Instances come only from ParseCompositeLogin: it first reads whether the DVR supports composite
 * login, and only then collects the embedded replies, keyed by command. Callers then ask
 * GetCompositeCmdResponse for each command and get null when that reply is absent.
 */
using System.Collections.Generic;
using System.Linq;
using ATLREQUESTLib;
using ATLPARSERLib;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ResponsesOfDvr
{
    /// <summary>
    /// It's very important to use factory to parse the response from server
    /// </summary>
    sealed class CompositeLoginResponse
    {
        /// <summary>
        /// Responses of embedded commands.
        /// </summary>

        private readonly Dictionary<eCommand, Parser> _dictCmd2Result = new Dictionary<eCommand, Parser>();

        /// <summary>
        /// Maps each command to the name its reply is stored under inside the composite response.
        /// The keys are the six commands that LoginRequest embeds, so adding an embedded request
        /// needs a matching entry here.
        /// </summary>
        static private readonly Dictionary<eCommand, string> DictCmd2Name = new Dictionary<eCommand, string>()
        {
            { eCommand.eGetCameraNames, "GetCameraNames" },
            { eCommand.eAudioChannelInfo, "GetAudioInfo" },
            { eCommand.eGetRelayStatus, "GetRelayStatus" },
            { eCommand.eGetCameraNamesForSearch, "GetCameraNamesForSearch" },
            { eCommand.eGetPOSPriorityCameras, "GetPOSPriorityCameras" },
            { eCommand.eGetPOSMappings, "GetPOSMappings" },
        };
        /// <summary>
        /// Private, so the only way to get an instance is through ParseCompositeLogin.
        /// </summary>
        private CompositeLoginResponse()
        {

        }

        private void SetCmdParser(eCommand cmd, Parser result)
        {
            _dictCmd2Result[cmd] = result;
        }

        public static CompositeLoginResponse ParseCompositeLogin(Parser dvrResponse)
        {
            var result = new CompositeLoginResponse();

            result.LoginResult = dvrResponse;
            // A missing CompositeLoginSupported field defaults to "", which counts as not
            // supported, and then no embedded replies are read.
            result.DoesDvrSupportCompositeLogin = dvrResponse.Field("CompositeLoginSupported", "") == "1";

            if (result.DoesDvrSupportCompositeLogin == true)
            {
                foreach (var kv in DictCmd2Name)
                {
                    // Looks up the reply by the mapped name; a command whose reply is missing gets
                    // no dictionary entry.
                    var cmdParser = dvrResponse.GetEmbeddedCmdParserObj(DictCmd2Name[kv.Key]);

                    if (cmdParser != null)
                    {
                        result.SetCmdParser(kv.Key, cmdParser);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get Composite command's response
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public Parser GetCompositeCmdResponse(eCommand cmd)
        {
            // Returns null both when the DVR lacks composite login and when that command's
            // embedded reply was absent.
            if (_dictCmd2Result.ContainsKey(cmd) == false)
            {
                return null;
            }

            return _dictCmd2Result[cmd];
        }

        public Parser LoginResult
        {
            get;
            private set;
        }

        public bool DoesDvrSupportCompositeLogin
        {
            get;
            private set;
        }
    }
}
