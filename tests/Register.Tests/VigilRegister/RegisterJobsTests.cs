/*
 * Drives VigilRegister's main window through its view model in a headless Avalonia session and
 * checks the messages and module lists that each job leaves behind. The constructor writes an
 * empty server program into a fresh temporary folder and makes that folder the current directory.
 * Only then does it build the view model, wire the window in as its UIService and show it. Dispose
 * restores the old directory and deletes the folder. Jobs that answer with a dialog are read
 * through CloseMessage, which finds the visible message box owned by the window, answers it and
 * pumps the UI dispatcher until it is gone. File dialogs return whatever path a test stores in
 * PickedFiles.Next before it starts an import or save.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Vigil.Avalonia;
using Vigil.Avalonia.ViewModels;
using Vigil.Avalonia.Views;
using VigilRegister.Models;
using VigilRegister.ViewModels;
using VigilRegister.Views;
using Xunit;

namespace VigilRegister.Tests
{
    /// <summary>
    /// VigilRegister's jobs, each through its view model and window as App joins them, behind the
    /// licence library stand-in (which refuses everything). The working folder holds the server
    /// program where the code looks for it on Linux (no Program Files folder: "VIGIL/" plus the
    /// Windows relative path), so the server's modules are offered for registration.
    /// </summary>
    public class RegisterJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and never
        /// sees another test's files.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("register").FullName;
        /// <summary>
        /// The current directory is shared by the whole process, so it is kept here for Dispose to
        /// put back.
        /// </summary>
        private readonly string startFolder = Directory.GetCurrentDirectory();
        private readonly MainWindowViewModel viewModel;
        private readonly MainWindow window;

        public RegisterJobsTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "VIGIL"));
            // Only the file's existence matters, so it is written empty. On Linux the backslashes
            // are not separators, so this is a single file name inside VIGIL rather than nested
            // folders, which is why only VIGIL has to be created.
            File.WriteAllText(Path.Combine(folder, "VIGIL", @"Server\Service\SVCVigil.exe"), "");
            // This must come before the view model is created, because the first test reads the
            // module lists right after construction without waiting.
            Directory.SetCurrentDirectory(folder);

            viewModel = new MainWindowViewModel();
            window = new MainWindow { DataContext = viewModel };
            // The view model shows its dialogs through UIService, so the message boxes are owned
            // by this window, which is where Message looks for them.
            viewModel.UIService = window;
            window.Show();
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(startFolder);
            // The recursive delete also removes the XML files the tests write into the folder.
            Directory.Delete(folder, true);
        }

        [AvaloniaFact]
        public void FormLoad_ShowsTheMacAddressAsSerialAndNoModuleRegistered()
        {
            // Collects the MAC address of every interface whose operstate is up, with colons
            // removed and letters upper-cased, so 00:1a:2b:3c:4d:5e becomes 001A2B3C4D5E. Reading
            // /sys/class/net ties this test to Linux.
            var macs = Directory.GetDirectories("/sys/class/net")
                .Where(d => File.ReadAllText(Path.Combine(d, "operstate")).Trim() == "up")
                .Select(d => File.ReadAllText(Path.Combine(d, "address")).Trim().Replace(":", "").ToUpperInvariant());

            // The serial number box is taken to be the first read-only TextBox in the window's
            // logical tree.
            Assert.Contains(window.GetLogicalDescendants().OfType<TextBox>().First(t => t.IsReadOnly).Text, macs);
            Assert.Empty(viewModel.RegisteredModules);
            // Assert.Equal on sequences also compares order, so the list must hold exactly these
            // eight names in this order.
            Assert.Equal(new[] { "Alarm Station Channel", "Analog Cameras", "Hybrid Cameras", "Media Drive Module",
                                 "Network Cameras", "Substream Motion Detection", "VIGIL SDK", "VPOS" }, viewModel.UnregisteredModules);
        }

        [AvaloniaFact]
        public void OnlineImport_WithoutTheRegistrationServer_SaysItCannotConnect()
        {
            viewModel.OnOnlineImport();

            // Only the opening sentence of the message is checked.
            Assert.StartsWith("Unable to connect to the online registration server.", CloseMessage(VigilMessageBox.Result.OK));
            Assert.Empty(viewModel.RegisteredModules);
        }

        [AvaloniaFact]
        public void LocalImport_KeysTheLicenceLibraryRefuses_ListsTheModulesAndRegistersNothing()
        {
            // The open dialog answers with this path, so it has to be set before the import
            // starts.
            PickedFiles.Next = Path.Combine(folder, "registration.xml");
            File.WriteAllText(PickedFiles.Next,
                $"<dvrinfo><dvr serialnumber=\"{viewModel.SerialNumber}\"><moduleid id=\"9\" modulename=\"Network Cameras\" key=\"A1B2-C3D4\" licenselimit=\"16\" /></dvr></dvrinfo>");

            viewModel.OnLocalImport();

            // The refused module's name appears lower-cased and indented under the list heading.
            Assert.Equal("The supplied key is not a valid registration key. Please contact belbeTec Inc. to obtain a valid key.\n\n" +
                         "A valid key is required for each of the following modules:\n        network cameras\n",
                         CloseMessage(VigilMessageBox.Result.OK));
            Assert.Empty(viewModel.RegisteredModules);
            Assert.Contains("Network Cameras", viewModel.UnregisteredModules);
        }

        [AvaloniaFact]
        public void LocalImport_OfAFileThatIsNotXml_FailsToRead()
        {
            PickedFiles.Next = Path.Combine(folder, "registration.xml");
            File.WriteAllText(PickedFiles.Next, "serial number, module, key");

            viewModel.OnLocalImport();

            Assert.Equal("Failed to read imported file.", CloseMessage(VigilMessageBox.Result.OK));
        }

        [AvaloniaFact]
        public void LocalImport_ModuleWithoutKey_IsSkippedWithoutMessage()
        {
            PickedFiles.Next = Path.Combine(folder, "registration.xml");
            File.WriteAllText(PickedFiles.Next,
                $"<dvrinfo><dvr serialnumber=\"{viewModel.SerialNumber}\"><moduleid id=\"9\" modulename=\"Network Cameras\" /></dvr></dvrinfo>");

            // The import ends by refilling the module lists, so emptying them shows when it is done.
            viewModel.UnregisteredModules.Clear();
            viewModel.OnLocalImport();
            // With no message box to wait on, the refilled list is the only sign that the import
            // has finished.
            WaitFor(() => viewModel.UnregisteredModules.Count > 0);

            Assert.Null(Message());
            Assert.Empty(viewModel.RegisteredModules);
        }

        [AvaloniaFact]
        public void Register_TypedKeyTheLicenceLibraryRefuses_SaysTheKeyIsInvalid()
        {
            viewModel.SelectedItemUnregistredModules = "Network Cameras";
            viewModel.RegistrationKey = " A1B2-C3D4 ";

            viewModel.OnRegister();

            Assert.Equal("The supplied key is not a valid registration key. Please contact belbeTec Inc. to obtain a valid key.",
                         CloseMessage(VigilMessageBox.Result.OK));
            Assert.Empty(viewModel.RegisteredModules);
            Assert.Contains("Network Cameras", viewModel.UnregisteredModules);
        }

        [AvaloniaFact]
        public void DeleteKey_OnARegisteredModule_AsksThenReportsTheRefusedUnregister()
        {
            // The module is put straight into the list because registering it through the licence
            // library would be refused.
            viewModel.RegisteredModules.Add(new Module { Id = 9, Product = "Network Cameras", LicenseLimit = "16" });
            var grid = window.FindControl<DataGrid>("RegisteredModules");
            grid.SelectedIndex = 0;

            // Calls the window's key handler directly with a Delete key-up from the grid, in place
            // of a real key press.
            window.OnKeyUp(grid, new KeyEventArgs { Key = Key.Delete, RoutedEvent = InputElement.KeyUpEvent });

            // Answering Yes lets the unregister go ahead, and its refusal produces the second
            // message.
            Assert.Equal("Are you sure you want to unregister the module: Network Cameras", CloseMessage(VigilMessageBox.Result.Yes));
            Assert.Equal("Unregister module failed for the following module: Network Cameras", CloseMessage(VigilMessageBox.Result.OK));
        }

        [AvaloniaFact]
        public void KeyRequestForm_SavesTheRequestForTheCheckedModules()
        {
            viewModel.OnKeyRequestForm();
            // The form opens asynchronously and is reached through its static Instance, so the
            // test waits until it is visible.
            WaitFor(() => RegistrationInformationView.Instance?.IsVisible == true);
            var form = (RegistrationInformationViewModel)RegistrationInformationView.Instance.DataContext;
            Assert.All(form.ModulesToExport, m => Assert.False(m.IsChecked));
            Assert.False(form.HasModuleSelected);

            form.ModulesToExport.Single(m => m.Product == "Network Cameras").IsChecked = true;
            form.RefreshHasCheckValue();
            Assert.True(form.HasModuleSelected);
            PickedFiles.Next = Path.Combine(folder, "register.xml");
            form.OnSave();
            // The form hiding marks the end of the save, after which the written file is read
            // back.
            WaitFor(() => !RegistrationInformationView.Instance.IsVisible);

            var dvrinfo = XDocument.Load(PickedFiles.Next).Root;
            Assert.Equal("notreg", dvrinfo.Element("note").Attribute("type").Value);
            var dvr = dvrinfo.Element("dvr");
            Assert.Equal(viewModel.SerialNumber, dvr.Attribute("serialnumber").Value);
            Assert.Equal(MainWindowViewModel.GetIPAddress(), dvr.Attribute("ip").Value);
            Assert.Equal("DVR Site", dvr.Attribute("dvrname").Value);
            var module = Assert.Single(dvr.Elements("moduleid"));
            Assert.Equal(("9", "Network Cameras"), (module.Attribute("id").Value, module.Attribute("modulename").Value));
        }

        [AvaloniaFact]
        public void Exit_ClosesTheWindow()
        {
            viewModel.OnExit();

            Assert.False(window.IsVisible);
        }

        /// <summary>
        /// The text of the message box the main window shows, closed with <paramref name="answer"/>.
        /// </summary>
        private string CloseMessage(VigilMessageBox.Result answer)
        {
            WaitFor(() => Message() != null);
            var message = Message();
            // Only Yes is treated specially; every other Result closes the box with OK.
            if (answer == VigilMessageBox.Result.Yes)
                message.OnYes();
            else
                message.OnOK();
            // Waits until the answered box is hidden or replaced by the next one, so the following
            // call sees the new message.
            WaitFor(() => Message() != message);
            return message.Message;
        }

        /// <summary>
        /// Only visible boxes count, so a closed window that is still owned is ignored, and
        /// FirstOrDefault gives null when none is showing.
        /// </summary>
        private MessageBoxWindowViewModel Message() =>
            window.OwnedWindows.OfType<MessageBoxWindowView>().Where(w => w.IsVisible).Select(w => w.DataContext).OfType<MessageBoxWindowViewModel>().FirstOrDefault();

        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Each round runs the queued UI jobs and then sleeps 20 ms, giving up after 60
            // seconds. The final assert fails the test if the condition never held.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Dispatcher.UIThread.RunJobs();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}
