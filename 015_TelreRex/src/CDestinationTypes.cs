/*
 * Keeps a set of destination types stored by their enum names, so callers can add types one at a
 * time, test membership, or reset the set to the four export types.
 */
using System.Collections.Generic;

namespace TelreRex
{
    public class CDestinationTypes
    {
        private readonly HashSet<string> _destinationTypes;

        public CDestinationTypes()
        {
            _destinationTypes = new HashSet<string>();
        }

        /// <summary>
        /// Duplicates are ignored, so adding the same type twice leaves one entry; the Contains
        /// check gives the same result the set would give on its own.
        /// </summary>
        public void Add(DestinationType eDestinationType)
        {
            string destination = eDestinationType.ToString();

            if (!Contains(eDestinationType))
            {
                _destinationTypes.Add(destination);
            }
        }

        public bool Contains(DestinationType eDestinationType)
        {
            return _destinationTypes.Contains(eDestinationType.ToString());
        }

        public void LoadExportDestinationTypes()
        {
            _destinationTypes.Clear();
            _destinationTypes.Add(DestinationType.eExportDrive.ToString());
            _destinationTypes.Add(DestinationType.eExportDefaultDrive.ToString());
            _destinationTypes.Add(DestinationType.eExportSilentSendDrive.ToString());
            _destinationTypes.Add(DestinationType.eExportSnapshotDrive.ToString());
        }
    }
}
