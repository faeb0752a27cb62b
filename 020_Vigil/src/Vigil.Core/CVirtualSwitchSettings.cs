using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Vigil.Utils;

namespace Vigil.Core
{
    /// <summary>
    /// The virtual switch's mappings from virtual inputs to cameras, kept in ascending order of
    /// virtual input. They are stored as XML in the client's data folder, or read from the file
    /// the central management server supplies when the client is managed by it; managed mappings
    /// are not written back.
    /// </summary>
    public class CVirtualSwitchSettings
    {
        public const string SettingsFileName = "VirtualInputMappings.xml";

        private List<VirtualInputMappingItem> _mappings = new List<VirtualInputMappingItem>();

        /// <summary>The data folder, relative to the user's local application data folder.</summary>
        public string AppDataPath { get; set; } = string.Empty;

        /// <summary>The mappings file supplied by the central management server.</summary>
        public string VCMFileName { get; set; } = string.Empty;

        public bool ManagedByVCM { get; set; }

        public IEnumerable<VirtualInputMappingItem> AllMuxMappings
        {
            get { return _mappings; }
            set { _mappings = value.OrderBy(m => m.VirtualInput).ToList(); }
        }

        public int Count => _mappings.Count;

        private string FileName => ManagedByVCM && !string.IsNullOrEmpty(VCMFileName)
            ? VCMFileName
            : Path.Combine(SpecialFolderHelper.GetProgramLocalAppDataPath(AppDataPath), SettingsFileName);

        /// <summary>Reads the mappings; a missing or unreadable file leaves none.</summary>
        public void LoadSettings()
        {
            _mappings = new List<VirtualInputMappingItem>();
            try
            {
                if (File.Exists(FileName))
                {
                    using (var stream = File.OpenRead(FileName))
                    {
                        AllMuxMappings = (List<VirtualInputMappingItem>)new XmlSerializer(typeof(List<VirtualInputMappingItem>)).Deserialize(stream);
                    }
                }
            }
            catch (System.Exception)
            {
                _mappings = new List<VirtualInputMappingItem>();
            }
        }

        /// <summary>Writes the mappings to the client's own file; managed mappings are left to the server.</summary>
        public void SaveSettings()
        {
            if (ManagedByVCM)
            {
                return;
            }
            using (var stream = File.Create(FileName))
            {
                new XmlSerializer(typeof(List<VirtualInputMappingItem>)).Serialize(stream, _mappings);
            }
        }

        /// <summary>A copy whose mappings can be edited without touching this one.</summary>
        public CVirtualSwitchSettings Clone()
        {
            var clone = (CVirtualSwitchSettings)MemberwiseClone();
            clone._mappings = _mappings.Select(m => m.Clone()).ToList();
            return clone;
        }

        /// <summary>Adds the mapping in virtual input order, replacing one with the same virtual input.</summary>
        public void AddMuxMapping(VirtualInputMappingItem mapping)
        {
            RemoveMuxMapping(mapping.VirtualInput);
            _mappings.Add(mapping);
            _mappings = _mappings.OrderBy(m => m.VirtualInput).ToList();
        }

        /// <summary>Removes and returns the mapping of the virtual input, or null when there is none.</summary>
        public VirtualInputMappingItem RemoveMuxMapping(int virtualInput)
        {
            VirtualInputMappingItem mapping = GetMuxMapping(virtualInput);
            if (mapping != null)
            {
                _mappings.Remove(mapping);
            }
            return mapping;
        }

        /// <summary>The mapping of the virtual input, or null.</summary>
        public VirtualInputMappingItem GetMuxMapping(int virtualInput)
        {
            return _mappings.FirstOrDefault(m => m.VirtualInput == virtualInput);
        }

        /// <summary>The first mapping that shows a camera of the recorder, or Empty when there is none.</summary>
        public VirtualInputMappingItem GetMuxMapping(string serverGuid)
        {
            return _mappings.FirstOrDefault(m => m.ServerGuid == serverGuid) ?? VirtualInputMappingItem.Empty;
        }

        /// <summary>Whether a virtual input already shows the recorder's camera (1-based DVR input).</summary>
        public bool IsMapped(string serverGuid, int dvrInput)
        {
            return _mappings.Any(m => m.ServerGuid == serverGuid && m.DvrInput == dvrInput);
        }

        /// <summary>One above the highest virtual input in use; 1 when there is none.</summary>
        public int GetNextAvailableVirtualInput()
        {
            return _mappings.Count == 0 ? 1 : _mappings.Max(m => m.VirtualInput) + 1;
        }

        /// <summary>
        /// The mapping after the given one in virtual input order, wrapping to the first; the
        /// first when current is null. Null only when there are no mappings.
        /// </summary>
        public VirtualInputMappingItem GetNextMapping(VirtualInputMappingItem current)
        {
            if (_mappings.Count == 0)
            {
                return null;
            }
            return (current == null ? null : _mappings.FirstOrDefault(m => m.VirtualInput > current.VirtualInput)) ?? _mappings[0];
        }

        /// <summary>The mapping before the given one in virtual input order, wrapping to the last.</summary>
        public VirtualInputMappingItem GetPreviousMapping(VirtualInputMappingItem current)
        {
            if (_mappings.Count == 0)
            {
                return null;
            }
            return (current == null ? null : _mappings.LastOrDefault(m => m.VirtualInput < current.VirtualInput)) ?? _mappings[_mappings.Count - 1];
        }
    }
}
