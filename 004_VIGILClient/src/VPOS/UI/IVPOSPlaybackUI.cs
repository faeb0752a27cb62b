/*
 * VPOS playback form contract exposing its context, notes box, flag and camera combos, toolbar
 * buttons and form, with actions for email, print, acknowledge and save. SaveEventEnabled and
 * AcknowledgeEventEnabled return bools callers can check before calling SaveEvent or
 * AcknowledgeEvent.
 */
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.VPOS.UI
{
    public interface IVPOSPlaybackUI
    {
        CVPOSPlaybackContext VPOSPlaybackContext { get; set; }
        TextBox TxtVPOSAlarmNotes { get; set; }
        VigilComboBox CboVPOSAlarmFlag { get; set; }
        VigilComboBox CboCameras { get; set; }
        ToolStripButton CmdAcknowledgePOSAlarm { get; }
        ToolStripButton CmdShowVPOSData { get; }
        ToolStripButton CmdVPOSSendEmail { get; }
        Form Frm { get; }
        ToolStrip TbrPlayback { get; }
        ToolStripButton CmdShowVPOSAlarm { get; }
        ToolStripButton CmdVPOSPrint { get; }

        void ShowSendEmail();
        void ShowPrint();

        bool SaveEventEnabled();
        bool AcknowledgeEventEnabled();

        void AcknowledgeEvent();
        void SaveEvent();

        void UpdateVPOSUI();
    }
}
