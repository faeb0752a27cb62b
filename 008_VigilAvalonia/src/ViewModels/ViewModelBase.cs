/*
 * A ReactiveUI base for view models that routes every UI request (prompts, dialogs, busy windows,
 * file pickers and closing) through a replaceable IUIService. Until another service is assigned, a
 * private do-nothing service answers, so calls still complete with fixed results. It also raises
 * Busy, NotBusy and Closing events for subscribers. Property change notifications are batched
 * through RefreshUI, which tracks nesting with a counter.
 */
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Vigil.Avalonia.ViewModels
{
    public class ViewModelBase : ReactiveObject
    {
        // UIService is how the VM interacts with the actual UI
        public IUIService UIService { get; set; } = new EmptyUIService();
        /// <summary>
        /// Only derived classes can set this flag; nothing in this base sets it.
        /// </summary>
        public bool OK { get; protected set; }

        public event EventHandler Busy;
        public event EventHandler NotBusy;
        public event EventHandler Closing;

        /// <summary>
        /// A nesting counter rather than a flag: setting true adds one, and setting false subtracts
        /// one but never goes below zero. Two nested RefreshUI calls go 0, 1, 2, 1, 0, so
        /// RefreshingUI stays true until the outer call ends. An extra false at 0 leaves 0.
        /// </summary>
        public bool RefreshingUI
        {
            get => refreshingUISpinCount > 0;
            set => refreshingUISpinCount = Math.Max(0, refreshingUISpinCount + (value ? 1 : -1));
        }

        /// <summary>
        /// Close asks the UI service to close the view. OnClosing only notifies Closing
        /// subscribers, and neither method calls the other.
        /// </summary>
        public void Close()
        {
            UIService.Close();
        }

        public void OnClosing()
        {
            Closing?.Invoke(this, EventArgs.Empty);
        }

        protected Task<VigilMessageBox.Result> Prompt(string message, string title = null,
            VigilMessageBox.Icon icon = VigilMessageBox.Icon.Info, VigilMessageBox.Buttons buttons = VigilMessageBox.Buttons.OK)
        {
            return UIService.Prompt(message, title, icon, buttons);
        }

        protected Task ShowDialog(ViewModelBase viewModel)
        {
            return UIService.ShowDialog(viewModel);
        }

        protected void ShowBusy(string text, Task cancelTask = null)
        {
            UIService.ShowBusy(text, cancelTask);
        }
        /// <summary>
        /// The service's ShowBusy takes no title, so the title is applied right after with
        /// UpdateBusy, which also resends the text.
        /// </summary>
        protected void ShowBusy(string text, string title, Task cancelTask = null)
        {
            UIService.ShowBusy(text, cancelTask);
            UIService.UpdateBusy(text, title);
        }

        protected void UpdateBusy(string text, string titleText = "",
            bool progressVisible = false, int progressMin = 0, int progressMax = 0, int progressValue = 0)
        {
            UIService.UpdateBusy(text, titleText, progressVisible, progressMin, progressMax, progressValue);
        }

        protected void UpdateBusyTextWrap(global::Avalonia.Media.TextWrapping textWrap = global::Avalonia.Media.TextWrapping.NoWrap,
            global::Avalonia.Media.TextWrapping titleTextWrap = global::Avalonia.Media.TextWrapping.NoWrap)
        {
            UIService.UpdateBusyTextWrap(textWrap, titleTextWrap);
        }

        protected void UpdateBusyFontSize(int textFontSize = 30, int titleFontSize = 30)
        {
            UIService.UpdateBusyFontSize(textFontSize, titleFontSize);
        }

        protected void UpdateBusyCancelTask(Task cancelTask, bool closeWhenCancel = false)
        {
            UIService.UpdateBusyCancelTask(cancelTask, closeWhenCancel);
        }

        protected void CloseBusy()
        {
            UIService.CloseBusy();
        }

        /// <summary>
        /// Only raises Busy or NotBusy for subscribers; it does not open or close a busy window.
        /// </summary>
        protected void SetBusy(bool busy)
        {
            if (busy)
            {
                Busy?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                NotBusy?.Invoke(this, EventArgs.Empty);
            }
        }

        protected Task<string[]> PromptFiles(string title, bool allowMultiple, string filterExtension, string filterDescription)
        {
            return UIService.OpenLocalFiles(title, allowMultiple, filterExtension, filterDescription);
        }

        protected Task<string> PromptSaveFile(string title, string suggestedFileName, string defaultExtension, string extensionDescription)
        {
            return UIService.SaveLocalFile(title, suggestedFileName, defaultExtension, extensionDescription);
        }

        protected Task<string> PromptSelectFolder()
        {
            return UIService.SelectLocalFolder();
        }

        /// <summary>
        /// Wraps the single name in a list for the overload below.
        /// </summary>
        protected void RefreshUI(string property)
        {
            RefreshUI(new List<string> { property });
        }

        /// <summary>
        /// With a list, one change notification is raised per name. With null, a single
        /// notification with an empty property name is raised instead. RefreshingUI reads true
        /// while the notifications are raised.
        /// </summary>
        protected void RefreshUI(IEnumerable<string> properties = null)
        {
            RefreshingUI = true;
            if (properties != null)
            {
                foreach (var pr in properties)
                {
                    this.RaisePropertyChanged(pr);
                }
            }
            else
            {
                this.RaisePropertyChanged("");
            }
            RefreshingUI = false;
        }
        private int refreshingUISpinCount;

        /// <summary>
        /// Default service: UI actions do nothing, Prompt answers Cancel, and ShowDialog completes
        /// at once. The file picker gives an empty array, while the save and folder pickers give
        /// null.
        /// </summary>
        private class EmptyUIService : IUIService
        {
            public void Close()
            {
            }
            public async Task<VigilMessageBox.Result> Prompt(string message, string title = null,
                VigilMessageBox.Icon icon = VigilMessageBox.Icon.Info,
                VigilMessageBox.Buttons buttons = VigilMessageBox.Buttons.OK)
            {
                return await Task.FromResult(VigilMessageBox.Result.Cancel);
            }
            public async Task ShowDialog(ViewModelBase viewModel)
            {
                await Task.FromResult(0);
            }
            public void ShowBusy(string text, Task cancelTask = null)
            {
            }
            public void UpdateBusy(string text, string titleText = "",
                bool progressVisible = false, int progressMin = 0, int progressMax = 0, int progressValue = 0)
            {
            }
            public void UpdateBusyTextWrap(global::Avalonia.Media.TextWrapping textWrap = global::Avalonia.Media.TextWrapping.NoWrap,
            global::Avalonia.Media.TextWrapping titleTextWrap = global::Avalonia.Media.TextWrapping.NoWrap)
            {
            }

            public void UpdateBusyFontSize(int textFontSize = 30, int titleFontSize = 30)
            {
            }

            public void UpdateBusyCancelTask(Task cancelTask, bool closeWhenCancel = false)
            {
            }

            public void CloseBusy()
            {
            }

            public async Task<string[]> OpenLocalFiles(string title, bool allowMultiple, string filterExtension, string filterDescription)
            {
                return await Task.FromResult(Array.Empty<string>());
            }

            public async Task<string> SaveLocalFile(string title, string suggestedFileName, string defaultExtension, string extensionDescription)
            {
                return await Task.FromResult((string) null);
            }

            public async Task<string> SelectLocalFolder()
            {
                return await Task.FromResult((string) null);
            }
        }
    }
}
