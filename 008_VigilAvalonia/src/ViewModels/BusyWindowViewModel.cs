/*
 * Holds the bindable state of a busy window: message and title text, their font sizes and
 * wrapping, a progress range, and an optional cancel task. The cancel task is handed in unstarted.
 * OnCancel starts it, shows a cancelling caption and awaits it. Then it either closes the window
 * or clears the task and restores the old text.
 */
using Avalonia.Media;
using ReactiveUI;
using System;
using System.Threading.Tasks;

namespace Vigil.Avalonia.ViewModels
{
    public class BusyWindowViewModel : ViewModelBase
    {
        public string Text
        {
            get => text;
            set => this.RaiseAndSetIfChanged(ref text, value);
        }

        public string TitleText
        {
            get => titleText;
            set => this.RaiseAndSetIfChanged(ref titleText, value);
        }

        public bool IsTitleVisible
        {
            get => isTitleVisible;
            set => this.RaiseAndSetIfChanged(ref isTitleVisible, value);
        }

        public bool ProgressVisible
        {
            get => progressVisible;
            set => this.RaiseAndSetIfChanged(ref progressVisible, value);
        }
        public int ProgressMin
        {
            get => progressMin;
            set => this.RaiseAndSetIfChanged(ref progressMin, value);
        }
        public int ProgressMax
        {
            get => progressMax;
            set => this.RaiseAndSetIfChanged(ref progressMax, value);
        }
        public int ProgressValue
        {
            get => progressValue;
            set => this.RaiseAndSetIfChanged(ref progressValue, value);
        }

        public int TitleFontSize
        {
            get => titleFontSize;
            set => this.RaiseAndSetIfChanged(ref titleFontSize, value);
        }

        public int FontSize
        {
            get => fontSize;
            set => this.RaiseAndSetIfChanged(ref fontSize, value);
        }

        public TextWrapping TextWrapping
        {
            get => textWrapping;
            set => this.RaiseAndSetIfChanged(ref textWrapping, value);
        }

        public TextWrapping TitleTextWrapping
        {
            get => titleTextWrapping;
            set => this.RaiseAndSetIfChanged(ref titleTextWrapping, value);
        }

        /// <summary>
        /// When true, a finished cancel closes the window instead of resetting it.
        /// </summary>
        public bool CloseWhenCancel { get; set; } = true;

        /// <summary>
        /// CancelVisible and CancelEnabled are computed from this task and have no setters, so
        /// their change notifications are raised here by hand.
        /// </summary>
        public Task CancelTask
        {
            get => cancelTask;
            set
            {
                cancelTask = value;
                RefreshUI(nameof(CancelVisible));
                RefreshUI(nameof(CancelEnabled));
            }
        }

        public bool CancelVisible
        {
            get => CancelTask != null;
        }

        public bool CancelEnabled
        {
            // Enabled only while the task is still in the Created state, that is, not yet started.
            // Once OnCancel starts it, the button disables.
            get => CancelTask is { Status : TaskStatus.Created };
        }

        public async void OnCancel()
        {
            if (CancelTask is { Status : TaskStatus.Created })
            {
                // Saved so the message can be put back if the window stays open after cancelling.
                string oldText = Text;
                Text = Localization.VigilLocalization.GetString("IDS_CANCELLING_CAPTION", "Cancelling", false, true, false, false);
                CancelTask.Start();
                // Status is now past Created, so this refresh disables the button while the task
                // runs.
                RefreshUI(nameof(CancelEnabled));
                await CancelTask;

                if (CloseWhenCancel)
                {
                    Close();
                }
                else
                {
                    // Clearing the task hides the button and lets a new cancel task be set later.
                    CancelTask = null;
                    Text = oldText;
                    RefreshUI(nameof(CancelEnabled));
                    RefreshUI(nameof(CancelVisible));
                }
            }
        }

        private string text = "";
        private string titleText = "";
        private bool progressVisible;
        private int progressMin;
        private int progressMax;
        private int progressValue;
        /// <summary>
        /// Both font sizes default to 30, matching the defaults of
        /// ViewModelBase.UpdateBusyFontSize.
        /// </summary>
        private int titleFontSize = 30;
        private int fontSize = 30;
        private Task cancelTask;
        private bool isTitleVisible;
        private TextWrapping textWrapping;
        private TextWrapping titleTextWrapping;
    }
}
