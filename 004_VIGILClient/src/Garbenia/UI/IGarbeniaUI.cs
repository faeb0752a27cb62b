/*
 * Form-side contract: refresh the enabled state, redraw after a load that may have failed, show
 * door statuses, and bracket work with StartBusy then StopBusy.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VIGILClient.Garbenia.UI
{
    internal interface IGarbeniaUI
    {
        void UpdateGarbeniaEnabled();

        void UpdateGarbeniaUI(bool loadFailed);

        void UpdateDoorStatuses(IEnumerable<API.DoorStatusItem> doorStatuses);

        void StartBusy();
        void StopBusy();

        Form Form { get; }
        string[] AllowedServerAliases { get; }
    }
}
