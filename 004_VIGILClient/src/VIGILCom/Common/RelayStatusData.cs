/*
 * Holds the relay and input status read from one parsed server reply, exposing the lists directly
 * and refilling them on each LoadFromParser call.
 */
using ATLPARSERLib;
using System.Collections.Generic;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.Common
{
    internal class RelayStatusData
    {
        public RelayStatusData()
        {

        }

        private readonly List<string> relayName = new List<string>();
        private readonly List<bool> relayEnabled = new List<bool>();
        private readonly List<string> inputName = new List<string>();
        private readonly List<bool> inputEnabled = new List<bool>();

        public int RelayCount { get; private set; }
        public List<string> RelayName => relayName;

        public List<bool> RelayEnabled => relayEnabled;

        public int InputCount { get; private set; }
        public List<string> InputName => inputName;

        public List<bool> InputEnabled => inputEnabled;

        /// <summary>
        /// Keys are numbered from 1: RelayName1, RelayEnabled1 and so on. An unparsable
        /// RelayEnabled value becomes false through bool.TryParse, and an input counts as enabled
        /// only when its InputStatus parses as an integer above 0.
        /// </summary>
        public void LoadFromParser(Parser pars)
        {
            RelayName.Clear();
            RelayEnabled.Clear();

            RelayCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("RelayCount", string.Empty), 0);
            for (int i = 0; i < RelayCount; i++)
            {
                RelayName.Add(pars.Field("RelayName" + (i + 1).ToString(), string.Empty));

                bool flag;
                bool.TryParse(pars.Field("RelayEnabled" + (i + 1).ToString(), string.Empty), out flag);
                RelayEnabled.Add(flag);
            }

            InputName.Clear();
            InputEnabled.Clear();

            InputCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("InputCount", string.Empty), 0);
            for (int i = 0; i < InputCount; i++)
            {
                int status;
                int.TryParse(pars.Field("InputStatus" + (i + 1).ToString(), ""), out status);
                InputEnabled.Add((status>0));
            }
        }
    }
}
