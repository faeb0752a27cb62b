using System.Drawing;
using System.Windows.Forms;
using ATLALARMSLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Alarms
{
    /// <summary>
    /// The notes an operator keeps on a server alarm. They live in the recorder's alarm log (the alarm
    /// search filters on them), so they are written there the way an acknowledgement is.
    /// </summary>
    internal static class AlarmNotes
    {
        /// <summary>
        /// Notes are read and written on the recorder, so its logon is needed.
        /// </summary>
        public static bool NotesSupported(CServer server)
        {
            return server != null && server.LoggedOn;
        }

        /// <summary>
        /// Lets the user edit the alarm's notes; true when they were changed and sent to the recorder,
        /// after which the alarm's Notes hold the new text.
        /// </summary>
        public static bool ShowNotes(Alarm alarm, IWin32Window owner)
        {
            if (alarm == null)
                return false;

            CServer server = LocalServices.DvrServers.GetServerByRemoteGUID(alarm.ServerGUID, false);
            if (!NotesSupported(server))
                return false;

            using (NotesForm frm = new NotesForm(alarm.Notes))
            {
                if (frm.ShowDialog(owner) != DialogResult.OK || frm.Notes == alarm.Notes)
                    return false;

                CRequest request = new CRequest
                {
                    ServerCommand = ATLREQUESTLib.eCommand.eSrvAlarmCommon
                };
                request.AddParam("SubCommand", "SetAlarmNotes");
                request.AddParam("AlarmKey", ((IAlarm)alarm).Key);
                request.AddParam("Notes", frm.Notes);
                if (server.SendRequest(request).Field("Result", "") != "OK")
                    return false;

                alarm.Notes = frm.Notes;
                return true;
            }
        }

        private class NotesForm : FormVigilBase
        {
            private readonly TextBox txtNotes = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            private readonly Button cmdOK = new Button { DialogResult = DialogResult.OK };
            private readonly Button cmdCancel = new Button { DialogResult = DialogResult.Cancel };

            public string Notes => txtNotes.Text;

            public NotesForm(string notes)
            {
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                buttons.Controls.AddRange(new Control[] { cmdCancel, cmdOK });
                Controls.Add(txtNotes);
                Controls.Add(buttons);
                AcceptButton = cmdOK;
                CancelButton = cmdCancel;
                ClientSize = new Size(360, 200);
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
                StartPosition = FormStartPosition.CenterParent;
                txtNotes.Text = notes;
                InitializeVigilForm(false);
            }

            protected override void LoadResourceStrings()
            {
                Text = Languages.GetLanString("IDS_NOTES");
                cmdOK.Text = Languages.GetLanString("IDS_OK");
                cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
            }
        }
    }
}
