using System;
using System.Collections.Generic;
using System.Linq;
using TelreRex;
using Microsoft.Win32;

namespace Vigil.COMWrapper
{
    /// <summary>
    /// A wrapper class for COM DestinationManger 
    /// </summary>
    internal class DestinationManagerWrapper
    {
        #region Fields && Properties
        /// <summary>
        /// An encapsulated COM delegate class
        /// </summary>
        private readonly CDestinationManager _myComDelegate;

        #region public properties
        /// <summary>
        /// Occurs when a destination path has to be validated
        /// </summary>
        public event EventHandler<ValidatePathEventArgs> ValidatePath;

        /// <summary>
        /// A boolean value indicating whether to use the DVR's Export Destinations.
        /// </summary>
        public bool IsUseDVRExportDestinations { get; set; }

        /// <summary>
        /// A boolean value indicating whether to use global Export Destinations or current user level Export Destinations if global Export Destinations does not exist.
        /// </summary>
        public bool IsUseGlobalExportDestinations { get; set; }

        /// <summary>
        /// Get whether export destinations got changed
        /// </summary>
        public bool IsChanged { get; set; }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="DestinationManagerWrapper" />
        /// </summary>
        public DestinationManagerWrapper()
        {
            // A new wrapper starts unchanged; only successful add, edit or delete set the flag,
            // and only Save clears it.
            IsChanged = false;
            _myComDelegate = new CDestinationManager();
            // Forwards the COM component's path checks to ValidatePath subscribers, so a handler
            // must be attached before Load or edits for its verdict to count.
            _myComDelegate.ValidatePath += MyComDelegate_ValidatePath;
        }
        #endregion

        #region My Methods
        /// <summary>
        /// With no subscriber the COM component's own value of bIsValid is kept; otherwise the last
        /// handler's IsValid replaces it, and it starts from the incoming value.
        /// </summary>
        private void MyComDelegate_ValidatePath(string sPath, ref bool bIsValid)
        {
            if (ValidatePath != null)
            {
                var validatePathEventArgs = new ValidatePathEventArgs() {Path = sPath, IsValid = bIsValid};
                ValidatePath(this, validatePathEventArgs);
                bIsValid = validatePathEventArgs.IsValid;
            }
        }

        /// <summary>
        /// Load the destinations
        /// </summary>
        /// <param name="bUseDVRExportDestinations">whether to use the DVR's Export Destinations.</param>
        /// <param name="bUseGlobalExportDestinations">whether to use global Export Destinations or current user level Export Destinations if global Export Destinations does not exist.</param>
        public void Load(bool bUseDVRExportDestinations, bool bUseGlobalExportDestinations)
        {
            // Both flags are stored before loading so that Save later knows which source was used.
            IsUseDVRExportDestinations = bUseDVRExportDestinations;
            IsUseGlobalExportDestinations = bUseGlobalExportDestinations;

            // The recorder's destinations take priority over the global flag: when set, the
            // machine-wide recorder key is read and the global flag only gets recorded.
            if (IsUseDVRExportDestinations)
            {
                _myComDelegate.Load(Registry.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR");
            }
            else
            {
                // The global list lives under the local machine hive and the per-user list under
                // the current user hive, at the same subkey path.
                if (bUseGlobalExportDestinations)
                {
                    _myComDelegate.Load(Registry.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client");
                }
                else
                {
                    _myComDelegate.Load(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client");
                }
            }
        }

        /// <summary>
        /// Save destinations 
        /// </summary>
        /// <param name="bUseGlobalExportDestinations">whether to use global Export Destinations or current user level Export Destinations if global Export Destinations does not exist.</param>
        public void Save(bool bUseGlobalExportDestinations)
        {
            // Destinations loaded from the recorder are never written back, and IsChanged stays as
            // it was in that case.
            if (IsUseDVRExportDestinations)
            {
                return;
            }
            // The flag passed here, not the one given to Load, picks the hive, so a list loaded
            // per user can be saved machine-wide.
            if (bUseGlobalExportDestinations)
            {
                _myComDelegate.Save(Registry.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client");
                IsChanged = false;
            }
            else
            {
                _myComDelegate.Save(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client");
                IsChanged = false;
            }
        }

        /// <summary>
        /// Saves Destinations from PLUS into the volatile key so that users can use PLUS destinations even after restart VIGIL without PLUS.
        /// </summary>
        public void SaveVolatile()
        {
            // Writes to a subkey of the client key in the current user hive only, whatever hive
            // Load used, and does not touch IsChanged.
            _myComDelegate.Save(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\VolatileDestinations");
        }

        /// <summary>
        /// Deletes the volatile destinations created by PLUS.  
        /// </summary>
        public void DeleteVolatile()
        {
            // Removes the whole subkey written by SaveVolatile.
            Vigil.Core.CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\VolatileDestinations");
        }

        /// <summary>
        /// Add a new destination
        /// </summary>
        /// <param name="destinationType">type of destination</param>
        /// <param name="bNoNeddModuleRegistered">flag indicating if destination needs module registered or not</param>
        /// <returns>true if success, false if error</returns>
        public bool AddDestination(DestinationType destinationType, bool bNoNeddModuleRegistered = false)
        {
            // IsChanged is only ever set, never cleared, here; a failed add leaves an earlier
            // change pending.
            bool retVal = _myComDelegate.AddDestination(destinationType, bNoNeddModuleRegistered);
            if (retVal)
            {
                IsChanged = true;
            }

            return retVal;
        }

        /// <summary>
        /// Edit the destination
        /// </summary>
        /// <param name="path">path of the destination to edit</param>
        /// <param name="newDest">the new destination</param>
        /// <returns>true if success, false if error</returns>
        public bool EditDestination(string path, ref CDestination newDest)
        {
            var retVal = false;
            // The path is passed by reference, so the COM call may rewrite the local copy; the
            // caller's string is unaffected.
            retVal = _myComDelegate.EditDestination(ref path, ref newDest);
            if (retVal)
            {
                IsChanged = retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Sets the flag to always include the Vigil Player in the export destination.
        /// </summary>
        /// <param name="bInclude">  A boolean flag on whether to include the Vigil Player (<c>true</c>) or not (<c>false</c>).</param>
        public void SetAlwaysIncludeDvPlayer(bool bInclude)
        {
            // Applies only to the COM object in memory; it is persisted only if a later Save
            // writes it.
            _myComDelegate.AlwaysIncludeDvPlayer = bInclude;
        }

        /// <summary>
        /// Delete a destination
        /// </summary>
        /// <param name="path">path of the destination to delete</param>
        /// <returns>true if success, false if error</returns>
        public bool DeleteDestination(string path)
        {
            bool retVal = _myComDelegate.DeleteDestination(path);
            if (retVal)
            {
                IsChanged = retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Get destinations
        /// </summary>
        /// <param name="destinationType">type of the destinations to get</param>
        /// <returns>the destinations of the given type</returns>
        public IList<CDestination> GetDestinations(DestinationType destinationType)
        {
            // Always returns a new list, empty when the COM call returns null or nothing, so
            // callers need no null check; exceptions from the COM call propagate unchanged.
            var destinations = new List<CDestination>();
            List<CDestination> tempList;
            try
            {
                tempList = _myComDelegate.GetDestinations(destinationType);
            }
            catch
            {
                throw;
            }
            if (tempList != null)
            {
                if (tempList.Count() > 0)
                {
                    foreach (var dest in tempList)
                    {
                        destinations.Add(dest);
                    }
                }
            }
            return destinations;
        }

        /// <summary>
        ///     Contains boolean value that indicates if the pendrive is valid
        /// </summary>
        public class ValidatePathEventArgs : EventArgs
        {
            #region Public Properties

            /// <summary>
            ///     Gets or sets the Path.
            /// </summary>
            /// <value>
            ///  A string value containing the path.
            /// </value>
            public string Path { get; set; }

            /// <summary>
            ///     Gets or sets whether the pendrive is valid.
            /// </summary>
            /// <value>
            ///  A boolean value - True if the pendrive is valid or False if it is invalid. 
            /// </value>
            public bool IsValid { get; set; }

            #endregion
        }
        #endregion
    }
}
