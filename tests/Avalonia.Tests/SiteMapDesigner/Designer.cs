/*
 * Opens the site map designer's main window with its view model in a headless Avalonia session and
 * drives it the way a user would. The view model's UIService is this object, which passes prompts,
 * dialogs and busy display on to the window but answers file pickers from the Files queue. Dialogs
 * open as windows owned by View and are found by their type. After each action Pump runs the UI
 * thread's queued jobs, so bindings, layout and dialogs have settled before a test reads them.
 * Write puts test files into a temporary folder so that their paths can be queued.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using SiteMapDesigner.Controls;
using SiteMapDesigner.ViewModels;
using SiteMapDesigner.Views;
using Vigil.Avalonia;
using Vigil.Avalonia.ViewModels;
using Vigil.Avalonia.Views;

namespace AvaloniaTests.SiteMapDesigner
{
    /// <summary>
    /// The designer as App joins it (MainWindowView with MainWindowViewModel), shown headless. The
    /// view model's UI service is the window itself, except that the file pickers answer with the
    /// paths queued in Files.
    /// </summary>
    internal sealed class Designer : IUIService
    {
        public readonly MainWindowView View = new MainWindowView();
        public readonly MainWindowViewModel Vm;
        public readonly Queue<string> Files = new Queue<string>();
        /// <summary>
        /// Each Designer creates its own new temporary folder when it is built, and nothing here
        /// deletes it.
        /// </summary>
        public readonly string Folder = Directory.CreateTempSubdirectory("sitemap").FullName;

        public Designer()
        {
            // The view model reaches prompts, dialogs and pickers only through UIService, so
            // pointing it at this object routes its file pickers to the Files queue.
            Vm = new MainWindowViewModel { UIService = this };
            View.DataContext = Vm;
            View.Show();
            // Showing the window only queues layout and binding work on the UI thread; Pump runs
            // that work so that Editor and Panels can find their controls.
            Pump();
        }

        /// <summary>
        /// Single throws unless the window holds exactly one HotSpotEditor. Panels searches again
        /// on each read, so it includes hotspots added since the last read.
        /// </summary>
        public HotSpotEditor Editor => View.GetVisualDescendants().OfType<HotSpotEditor>().Single();
        public HotSpotPanel[] Panels => Editor.GetVisualDescendants().OfType<HotSpotPanel>().ToArray();

        public static void Pump() => Dispatcher.UIThread.RunJobs();

        /// <summary>
        /// Single throws unless exactly one owned window of type T is open, so calling this also
        /// checks that the dialog is showing.
        /// </summary>
        public T Dialog<T>() where T : Window => View.OwnedWindows.OfType<T>().Single();

        /// <summary>Answers the open message box and returns its text.</summary>
        public string Answer(VigilMessageBox.Result result)
        {
            var box = (MessageBoxWindowViewModel)Dialog<MessageBoxWindowView>().DataContext!;
            switch (result)
            {
                case VigilMessageBox.Result.Yes: box.OnYes(); break;
                case VigilMessageBox.Result.No: box.OnNo(); break;
                case VigilMessageBox.Result.OK: box.OnOK(); break;
                // Any result other than Yes, No or OK answers Cancel.
                default: box.OnCancel(); break;
            }
            // Lets the box's answer take effect before the message is read from its view model.
            Pump();
            return box.Message;
        }

        /// <summary>The image properties dialog's boxes: width %, height %, width and height in pixels.</summary>
        public NumericUpDown[] SizeBoxes => Dialog<ImagePropertiesWindowView>().GetVisualDescendants().OfType<NumericUpDown>().ToArray();

        /// <summary>Clicks the button of the given text in a window.</summary>
        public static void Click(Window window, string text)
        {
            // Matches the button by its Content and runs its Command directly instead of
            // simulating a click; a matching button with no command throws.
            window.GetVisualDescendants().OfType<Button>().Single(b => Equals(b.Content, text)).Command!.Execute(null);
            Pump();
        }

        /// <summary>File, New, with the width typed in the image properties dialog.</summary>
        public void NewMap(int width)
        {
            Vm.OnNew();
            Pump();
            // Box 2 is the width in pixels; while the aspect ratio stays locked, the dialog
            // updates the other three boxes from it.
            SizeBoxes[2].Value = width;
            Click(Dialog<ImagePropertiesWindowView>(), "OK");
        }

        /// <summary>Presses at one point of the map, drags to another and releases.</summary>
        public void Drag(double x1, double y1, double x2, double y2)
        {
            // The headless mouse events go to View in window coordinates, so points given in map
            // coordinates are mapped there first. This throws if the editor is not in View's
            // visual tree.
            var from = Editor.TranslatePoint(new Point(x1, y1), View)!.Value;
            var to = Editor.TranslatePoint(new Point(x2, y2), View)!.Value;
            View.MouseDown(from, MouseButton.Left);
            // A single move, so the drag reaches its end point in one step with no points in
            // between.
            View.MouseMove(to);
            View.MouseUp(to, MouseButton.Left);
            Pump();
        }

        public string Write(string name, byte[] bytes)
        {
            var path = Path.Combine(Folder, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        public void Close() => ((IUIService)View).Close();
        public Task<VigilMessageBox.Result> Prompt(string message, string? title = null, VigilMessageBox.Icon icon = VigilMessageBox.Icon.Info, VigilMessageBox.Buttons buttons = VigilMessageBox.Buttons.OK) => View.Prompt(message, title, icon, buttons);
        public Task ShowDialog(ViewModelBase viewModel) => View.ShowDialog(viewModel);
        public void ShowBusy(string text, Task? cancelTask = null) => View.ShowBusy(text, cancelTask);
        public void UpdateBusy(string text, string titleText = "", bool progressVisible = false, int progressMin = 0, int progressMax = 0, int progressValue = 0) => View.UpdateBusy(text, titleText, progressVisible, progressMin, progressMax, progressValue);
        public void UpdateBusyTextWrap(TextWrapping textWrap = TextWrapping.NoWrap, TextWrapping titleTextWrap = TextWrapping.NoWrap) => View.UpdateBusyTextWrap(textWrap, titleTextWrap);
        public void UpdateBusyFontSize(int textFontSize = 30, int titleFontSize = 30) => View.UpdateBusyFontSize(textFontSize, titleFontSize);
        public void UpdateBusyCancelTask(Task cancelTask, bool closeWhenCancel = false) => View.UpdateBusyCancelTask(cancelTask, closeWhenCancel);
        public void CloseBusy() => View.CloseBusy();
        /// <summary>
        /// Each picker call takes one queued path. When the queue is empty it answers as a
        /// cancelled picker would: no paths to open and null for a save.
        /// </summary>
        public Task<string[]> OpenLocalFiles(string title, bool allowMultiple, string filterExtension, string filterDescription) => Task.FromResult(Files.Count > 0 ? new[] { Files.Dequeue() } : Array.Empty<string>());
        public Task<string?> SaveLocalFile(string title, string suggestedFileName, string defaultExtension, string extensionDescription) => Task.FromResult(Files.Count > 0 ? Files.Dequeue() : null);
        /// <summary>
        /// Folder selection always answers as cancelled.
        /// </summary>
        public Task<string?> SelectLocalFolder() => Task.FromResult<string?>(null);
    }
}
