using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Microsoft.Win32;
using TelreRex;
using Xunit;

namespace Program.Tests.TelreRex
{
    /// <summary>
    /// Mono's WinForms does not bear dialogs on two threads at once, so these run on their own,
    /// after the tests that run in parallel.
    /// </summary>
    [CollectionDefinition("WinForms dialogs", DisableParallelization = true)]
    public class WinFormsDialogsCollection
    {
    }

    [Collection("WinForms dialogs")]
    public class ExportDialogsTests : IDisposable
    {
        private readonly string m_sKey = @"Software\TelreRexTests\" + Guid.NewGuid().ToString("N");
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "TelreRexTests", Guid.NewGuid().ToString("N"));

        public ExportDialogsTests() => Directory.CreateDirectory(m_sDir);

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(m_sKey, false);
            Directory.Delete(m_sDir, true);
        }

        private string AddDestination(string sub, DestinationType type)
        {
            string path = Path.Combine(m_sDir, sub) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(path);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_sKey + @"\Destinations\" + sub))
            {
                key.SetValue("Path", path);
                key.SetValue("DisplayName", sub);
                key.SetValue("Type", (int)type, RegistryValueKind.DWord);
            }
            return path;
        }

        /// <summary>
        /// Runs act on the dialog once it is shown; whatever is still open some seconds later is
        /// closed, so a failing test ends instead of waiting on a dialog.
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            bool done = false;
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (!done && form != null)
                {
                    done = true;
                    // Run after the tick returns, so the timer still ticks if act opens a message box.
                    form.BeginInvoke(new Action(() => act(form)));
                }
                else if (++ticks > 100)
                {
                    timer.Stop();
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                }
                if (done && Application.OpenForms.Count == 0) timer.Stop();
            };
            timer.Start();
        }

        [Fact]
        public void ChosenDestinationGetsTheExportFileName() => UiThread.Run(() =>
        {
            string exports = AddDestination("exports", DestinationType.eExportDefaultDrive);
            AddDestination("silent", DestinationType.eExportSilentSendDrive);
            var chooser = new CDestinationChooser { DefaultFileName = "clip" };
            chooser.Initialize(Registry.CurrentUser, m_sKey);

            // The default drive starts checked; OK exports there under the default name.
            WhenShown<frmSelectDestinations>(f => f.AcceptButton.PerformClick());
            Assert.True(chooser.ChooseDestinations(eExportType.eEXPORT_MP4));

            Assert.Equal(new[] { Path.Combine(exports, "clip.mp4"), Path.Combine(m_sDir, "silent", "clip.mp4") },
                chooser.SelectedDestinations.Select(d => d.FileName).OrderBy(p => p));
            Assert.Equal(chooser.SelectedDestinations.Select(d => d.FileName), chooser.SelectedFullFileNames);
            Assert.Equal(".mp4", chooser.FileExt);

            // A name that cannot be a file name is refused and the dialog stays open.
            WhenShown<frmSelectDestinations>(f => { f.txtFileName = "a/b"; f.AcceptButton.PerformClick(); });
            Assert.False(chooser.ChooseDestinations(eExportType.eEXPORT_MP4));
        });

        /// <summary>
        /// Closes each message box once it is shown, until no window is left open.
        /// </summary>
        private static void CloseMessageBoxes()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmSelectDestinations)).ToList().ForEach(f => f.Close());
                if (Application.OpenForms.Count == 0) timer.Stop();
            };
            timer.Start();
        }

        [Fact]
        public void DiscFileThatExistsIsRefusedWhenNotPrompting() => UiThread.Run(() =>
        {
            string file = Path.Combine(m_sDir, "clip.avi");
            File.WriteAllText(file, "");
            var disc = new CDestination { Name = "disc", Path = m_sDir, DriveType = DestinationDriveType.eCDR_DVDR, FileName = file, TempFilename = file };

            CloseMessageBoxes();
            Assert.False(Utils.CheckFileName(disc, "", out string error, out DialogResult answer, false, false));
        });

        /// <summary>
        /// The server's destination, with a path too long for any file: OK refuses it before it asks
        /// the server (which cannot be reached here), after it has named its file.
        /// </summary>
        private static CDestination LongRemoteDestination(DestinationType type) =>
            new CDestination { Name = "server", Path = @"D:\" + new string('r', 260), DestType = type };

        [Fact]
        public void RemoteDestinationKeepsAnExtensionInCapitals() => UiThread.Run(() =>
        {
            CDestination remote = LongRemoteDestination(DestinationType.eExportSilentSendDrive);
            var chooser = new CDestinationChooser { DefaultFileName = "Lobby.MP4" };
            chooser.SetRemoteServer("10.0.0.1", 5000, false);

            WhenShown<frmSelectDestinations>(f =>
            {
                f.ColRemoteDests.Add(remote);
                CloseMessageBoxes();
                f.AcceptButton.PerformClick();
                f.Close();
            });
            Assert.False(chooser.ChooseDestinations(eExportType.eEXPORT_MP4));

            Assert.Equal(Path.Combine(remote.Path, "Lobby.MP4"), remote.FileName);
        });

        [Fact]
        public void RemoteDestinationRefusedAndUntickedIsNotExported() => UiThread.Run(() =>
        {
            string exports = AddDestination("exports", DestinationType.eExportDefaultDrive);
            var chooser = new CDestinationChooser { DefaultFileName = "clip" };
            chooser.Initialize(Registry.CurrentUser, m_sKey);
            chooser.SetRemoteServer("10.0.0.1", 5000, false);

            WhenShown<frmSelectDestinations>(f =>
            {
                // The remote tab as the server's list fills it; ticking there unticks the local drive.
                CDestination remote = LongRemoteDestination(DestinationType.eExportDrive);
                f.ColRemoteDests.Add(remote);
                TreeNode node = ((TreeView)f.Controls.Find("tvwRemote", true).Single()).Nodes.Add(remote.Path, remote.Name);
                node.Tag = remote.Path;
                node.Checked = true;
                CloseMessageBoxes();
                f.AcceptButton.PerformClick();

                // The user picks the local drive instead, which unticks the remote one.
                ((TreeView)f.Controls.Find("tvwLocal", true).Single()).Nodes.Find(exports, true).Single().Checked = true;
                f.AcceptButton.PerformClick();
            });
            Assert.True(chooser.ChooseDestinations(eExportType.eEXPORT_MP4));

            Assert.Empty(chooser.SelectedRemoteDestinations);
            Assert.Equal(Path.Combine(exports, "clip.mp4"), Assert.Single(chooser.SelectedDestinations).FileName);
        });

        [Fact]
        public void AuditDialogCollectsWhatTheOperatorEnters() => UiThread.Run(() =>
        {
            var auditor = new CExportAuditor();
            var audit = new CExportAudit { CaseNumber = "C-7", OperatorName = "Old" };
            bool acceptedWithoutDriver = true;
            WhenShown<frmAuditInfo>(f =>
            {
                // Without a permissions driver nobody can be checked, so OK does not close it.
                f.AcceptButton.PerformClick();
                acceptedWithoutDriver = f.DialogResult == DialogResult.OK;
                f.User = "jdoe";
                f.FullName = "John Doe";
                f.Desc = "Door camera";
                f.Note2 = "second";
                f.DialogResult = DialogResult.OK;
            });
            Assert.Same(audit, auditor.CollectAuditInformation(audit));
            Assert.False(acceptedWithoutDriver);
            Assert.True(audit.LogonIsValid);
            Assert.Equal(new[] { "jdoe", "John Doe", "Door camera", "C-7", "", "second" },
                new[] { audit.Logon, audit.OperatorName, audit.ExportDescription, audit.CaseNumber, audit.GenericFields[0], audit.GenericFields[1] });

            WhenShown<frmAuditInfo>(f => { f.FullName = "Changed"; f.Close(); });
            Assert.False(auditor.CollectAuditInformation(audit).LogonIsValid);
            Assert.Equal("John Doe", audit.OperatorName);
        });

        [Fact]
        public void BrowserShowsTheExportDrives() => UiThread.Run(() =>
        {
            string drive = AddDestination("drive", DestinationType.eExportDrive);
            string defaultDrive = AddDestination("default", DestinationType.eExportDefaultDrive);
            AddDestination("silent", DestinationType.eExportSilentSendDrive);
            AddDestination("data", DestinationType.eVideoDataDrive);
            File.WriteAllText(Path.Combine(drive, "a.jpg"), "");

            using (var browser = new frmDestinationBrowser())
            {
                browser.Initialize(Registry.CurrentUser, m_sKey, true, false);
                var tree = (TreeView)browser.Controls.Find("tvwBrowser", true).Single();
                TreeNode root = Assert.Single(tree.Nodes.Cast<TreeNode>());
                Assert.Equal(new[] { defaultDrive, drive }, root.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
                // Only a destination holding exported files can be opened.
                Assert.Single(root.Nodes[drive].Nodes);
                Assert.Empty(root.Nodes[defaultDrive].Nodes);
            }
        });

        [Fact]
        public void ReceiptOnlyByDefaultIsWhatOKReturns() => UiThread.Run(() =>
        {
            using (var form = new frmExportPOS())
            {
                WhenShown<frmExportPOS>(f => f.AcceptButton.PerformClick());
                form.Display("2024-03-05 14:30:00", "", "", "R-17", bDefaultReceiptOnly: true);

                Assert.True(form.OK);
                Assert.True(form.ReceiptOnly);
                Assert.False(form.All);
            }
        });
    }
}
