/*
 * Tests how the client stores and reads back saved views, and how it reads automation requests.
 * Camera keys are '|'-separated strings that the Key helpers build, read field by field, edit,
 * update and migrate from an older layout. View saving goes through CGroups.SaveGroupForms into
 * INI-style files, in a temp folder the test class creates before each test and deletes after it.
 * The last class lays out a COPYDATASTRUCT in unmanaged memory by hand, reads it back the way the
 * main window does, and parses its text into named fields.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using Vigil.Utils;
using VIGILClient;
using VIGILClient.ClientInterop;
using VIGILClient.Garbenia.API;
using VIGILClient.Garbenia.UI;
using VIGILClient.LocalServiceProviders;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;
using Key = VIGILClient.MainUI.CTreeViewClient;

namespace Program.Tests.Client.MainUI
{
    /// <summary>The saved views file: each camera's key, and the windows kept with a view.</summary>
    public class SavedViewStoreTests : IDisposable
    {
        /// <summary>
        /// A fixed folder under the temp path; xUnit builds the class anew for each test, so the
        /// constructor and Dispose create and remove it around every test.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "Program.Tests.SavedViews");

        public SavedViewStoreTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ACameraKeyKeepsItsBoxAndPresetWhenTheViewIsSavedAgain()
        {
            var server = new VigilServer { GUID = "a1b2c3" };
            string key = Key.TVCKey(Key.EnumTVCType.eTVCDigitalPTZ, server, 3, "Lobby", ePlaySpeed.eTurbo, true, false,
                10, 20, 640, 480, 2, 2, 1, eViewMode.eQuadViewMode, 4, -1);

            // The GUID reads back in upper case, though the server's GUID was given in lower case.
            Assert.Equal("A1B2C3", Key.GetTVCGetGUID(key));
            Assert.Equal(3, Key.GetTVCCameraNo(key));
            Assert.Equal(ePlaySpeed.eTurbo, Key.GetTVCFeedSpeed(key));
            Assert.True(Key.GetTVCSubStream(key));
            Assert.Equal(640, Key.GetTVCFrmWidth(key));
            Assert.Equal(2, Key.GetTVCSnapLayoutBoxColSpan(key));
            Assert.Equal(eViewMode.eQuadViewMode, Key.GetTVCViewMode(key));
            Assert.Equal(4, Key.GetTVCDigitalPTZPresetNo(key));

            // Deleting the view's first box moves this one up; nothing else of the key changes.
            string movedUp = Key.ReplaceTVCFieldOfKey(key, Key.EnumTVCKeyField.eTVCFieldSnapLayoutBoxOrder, "1");
            Assert.Equal(1, Key.GetTVCSnapLayoutBoxOrder(movedUp));
            // Only the order field changes: 2 becomes 1. So the text |2|2|1| of order, column span
            // and the field after them turns into |1|2|1|, and the rest of the key stays character
            // for character the same.
            Assert.Equal(key.Replace("|2|2|1|", "|1|2|1|"), movedUp);

            // Saved again with the window's new settings: the camera and its preset stay.
            string saved = Key.UpdateTVCCameraKey(key, "Lobby", ePlaySpeed.eSlow, false, false, 0, 0, 320, 240, 3, 1, 1, eViewMode.ePanaViewMode);
            // UpdateTVCCameraKey takes the new speed, size, box order 3 and view mode from its
            // arguments, but keeps the camera number and preset of the key it was given.
            Assert.Equal(3, Key.GetTVCCameraNo(saved));
            Assert.Equal(4, Key.GetTVCDigitalPTZPresetNo(saved));
            Assert.Equal(3, Key.GetTVCSnapLayoutBoxOrder(saved));
            Assert.Equal(ePlaySpeed.eSlow, Key.GetTVCFeedSpeed(saved));
        }

        [Fact]
        public void KeysOfAnOlderViewsFileBecomeCameraKeys()
        {
            // Type, (unused), number, group, GUID.
            string migrated = Key.MigrateTVCKey("4|x|5|Lobby|a1b2");

            // The older fields map over as number 5 and GUID a1b2 made upper case, and the
            // migrated key is placed in box 1; a key of only three fields can't be migrated and
            // gives an empty string.
            Assert.Equal(5, Key.GetTVCCameraNo(migrated));
            Assert.Equal("A1B2", Key.GetTVCGetGUID(migrated));
            Assert.Equal(1, Key.GetTVCSnapLayoutBoxOrder(migrated));
            Assert.Equal(string.Empty, Key.MigrateTVCKey("4|a1b2|5"));
        }

        [Fact]
        public void AViewSavedAgainKeepsTheWindowsSavedWithIt()
        {
            string oldFile = Path.Combine(_dir, "old.dat"), newFile = Path.Combine(_dir, "GroupSettings.dat");
            // The old file holds two window entries in the Lobby section and one in Yard; only
            // Lobby is being saved, so the Yard entry must not reach the new file.
            IniFileAccessor.SetIniString(oldFile, "Lobby", "AuditLogViewer", "A1B2,10,20,300,200,0");
            IniFileAccessor.SetIniString(oldFile, "Lobby", "ServerLivePOS", "A1B2,0,0,100,100,2,True,-1,False|C3D4,5,5,50,50,0,False,1,True");
            IniFileAccessor.SetIniString(oldFile, "Yard", "Alarms", "C3D4,1,1,1,1,0");

            CGroups.SaveGroupForms(newFile, oldFile, "Lobby", false);

            Assert.Equal("A1B2,10,20,300,200,0", IniFileAccessor.GetIniString(newFile, "Lobby", "AuditLogViewer", "none"));
            // The entry holding two windows joined by '|' is copied exactly as it stands, not
            // rebuilt.
            Assert.Equal(IniFileAccessor.GetIniString(oldFile, "Lobby", "ServerLivePOS", ""), IniFileAccessor.GetIniString(newFile, "Lobby", "ServerLivePOS", "none"));
            Assert.Equal("none", IniFileAccessor.GetIniString(newFile, "Yard", "Alarms", "none"));
        }

        [Fact]
        public void AViewSavedWithAFloatingDoorEventsWindowMarksItUndocked() => UiThread.Run(() =>
        {
            string file = Path.Combine(_dir, "GroupSettings.dat");
            // The window fills its alarm level list from the door access service when it is made.
            var levels = typeof(GarbeniaProvider).GetProperty("EventAlarmLevels");
            // The provider's alarm levels are set to an empty array so the form has a list to fill
            // from, and they are set back to null once the form is disposed.
            levels.SetValue(LocalServices.Garbenia, new EventAlarmLevel[0]);
            using (var form = new frmGarbeniaLiveEvents(new DoorStatusItem[0], "", false))
            {
                form.Show();

                // The form is shown and floating when the view is saved, so its GarbeniaLiveEvents
                // entry must end in False.
                CGroups.SaveGroupForms(file, "", "Lobby", true);

                // Key, bounds, state, door, then the docked flag that loading hands back as "dock it".
                string saved = IniFileAccessor.GetIniString(file, "Lobby", "GarbeniaLiveEvents", "");
                Assert.EndsWith(",False", saved);
                form.Hide();
            }
            levels.SetValue(LocalServices.Garbenia, null);
        });
    }

    /// <summary>A request another program sends the main window as WM_COPYDATA.</summary>
    public class AutomationRequestTests
    {
        /// <summary>
        /// These are the record and field separators of the request text: control characters 5 and
        /// 4, which none of the values below contain.
        /// </summary>
        const char Rec = (char)5, Fld = (char)4;

        [Fact]
        public void ARequestSentAsCopyDataIsReadAsTheMainWindowReadsIt()
        {
            // The first record lists the field names and the second holds their values, which lets
            // Parser.Field look each value up by name.
            string request = "Command" + Fld + "Server" + Fld + "CameraNumber" + Rec +
                             "ClientLinkPlayback" + Fld + "127.0.0.1" + Fld + "3" + Rec;
            // COPYDATASTRUCT as the sender lays it out: dwData, cbData, then the pointer to the text.
            IntPtr text = Marshal.StringToHGlobalUni(request);
            // Three pointer-sized slots hold the structure, and cbData is a 32-bit field in the
            // second slot. On 64-bit, the padding after it puts lpData at byte 16; on 32-bit it
            // sits at byte 8. 2 × IntPtr.Size matches both widths.
            IntPtr copyData = Marshal.AllocHGlobal(3 * IntPtr.Size);
            try
            {
                Marshal.WriteIntPtr(copyData, 0, new IntPtr(1));
                // cbData counts UTF-16 bytes including the terminating null, so a request of 10
                // characters would give (10 + 1) × 2 = 22.
                Marshal.WriteInt32(copyData, IntPtr.Size, (request.Length + 1) * 2);
                Marshal.WriteIntPtr(copyData, 2 * IntPtr.Size, text);
                // The structure's address travels as lParam; GetLParam marshals it back into
                // CAutomation's own struct, so the asserts only pass if that struct's layout
                // matches the one written above.
                Message m = Message.Create(IntPtr.Zero, 74, IntPtr.Zero, copyData);

                var data = (CAutomation.AutomationCopyData)m.GetLParam(typeof(CAutomation.AutomationCopyData));
                Parser pars = new ParserClass();
                CClientServer.ChunkParsData(ref pars, data.lpData);

                Assert.Equal("ClientLinkPlayback", pars.Field("Command"));
                Assert.Equal("127.0.0.1", pars.Field("Server"));
                Assert.Equal("3", pars.Field("CameraNumber"));
            }
            finally
            {
                // The structure and the text it points to are both freed in finally, whichever
                // assertion fails.
                Marshal.FreeHGlobal(copyData);
                Marshal.FreeHGlobal(text);
            }
        }
    }
}
