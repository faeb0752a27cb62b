/*
 * Implements, on an Avalonia window, the UI service through which view models open child dialogs,
 * message prompts, a modal busy overlay and the platform file and folder pickers. ShowDialog
 * builds a child window through ViewLocator and makes that window the view model's UIService, so
 * the view model's own later calls are owned by its dialog. The busy overlay lives in one field:
 * ShowBusy creates it, the Update methods change its view model while it is open, and CloseBusy
 * closes it and clears the field. The data context's Busy and NotBusy events switch the cursor,
 * and Closing is passed on to the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Input;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using DynamicData.Kernel;
using Vigil.Avalonia.ViewModels;
using Vigil.Avalonia.Views;
using Avalonia.Controls.Primitives;

namespace Vigil.Avalonia.Controls;
public class VigilWindow : Window, IUIService
{
    public bool IsBusyShown => busyWindow != null;
#pragma warning disable CS8625
    /// <summary>
    /// Null while no busy overlay is open, which is what IsBusyShown reports.
    /// </summary>
    private BusyWindowView busyWindow = null;
#pragma warning restore CS8625

    public VigilWindow()
    {
        // DataContext is read when the window closes, so a view model assigned after construction
        // is still told.
        this.Closing += (s, e) =>
        {
            if (this.DataContext is ViewModelBase viewModel)
            {
                viewModel.OnClosing();
            }
        };
    }

    protected override void OnDataContextChanged(System.EventArgs e)
    {
        base.OnDataContextChanged(e);

        if (this.DataContext is ViewModelBase viewModel)
        {
            viewModel.Busy += (s, v) => { this.SetBusyCursor(); };
            viewModel.NotBusy += (s, x) => { this.SetDefaultCursor(); };
        }
    }

    /// <summary>
    /// Focus is deferred until the control is attached to the visual tree, so this can be called
    /// before the window is shown; a disabled control is not focused.
    /// </summary>
    protected static void SetDefaultControl(Control control)
    {
        control.AttachedToVisualTree += (s, e) =>
        {
            if (control.IsEnabled)
            {
                control.Focus();
            }
        };
    }

    public async Task ShowDialog(ViewModelBase viewModel)
    {
        // When the located view is not a VigilWindow, nothing is shown and the task completes at
        // once.
        if (new ViewLocator().Build(viewModel) is VigilWindow dialog)
        {
            viewModel.UIService = dialog;
            dialog.DataContext = viewModel;
            dialog.CanMinimize = false;

            // Completes only when the dialog closes.
            await dialog.ShowDialog(this);
        }
    }

    public async Task<VigilMessageBox.Result> Prompt(string message, string? title = null,
        VigilMessageBox.Icon icon = VigilMessageBox.Icon.Info, VigilMessageBox.Buttons buttons = VigilMessageBox.Buttons.OK)
    {
        return await VigilMessageBox.Show(this, message, title, icon, buttons);
    }

    public void ShowBusy(string text, Task? cancelTask = null)
    {
        // While an overlay is open, further calls are ignored and the new text is not applied;
        // UpdateBusy changes it.
        if (busyWindow is null)
        {
            busyWindow = new BusyWindowView
            {
                DataContext = new BusyWindowViewModel { Text = text, CancelTask = cancelTask },
            };
            ((ViewModelBase)busyWindow.DataContext).UIService = busyWindow;

            // The returned task is not awaited, so ShowBusy returns immediately while the overlay
            // stays modal over this window.
            busyWindow.ShowDialog(this);
        }
    }

    public void UpdateBusy(string text, string titleText = "", bool progressVisible = false, int progressMin = 0, int progressMax = 0, int progressValue = 0)
    {
        if (busyWindow?.DataContext is BusyWindowViewModel viewModel)
        {
            viewModel.Text = text;
            viewModel.ProgressMin = progressMin;
            viewModel.ProgressMax = progressMax;
            viewModel.ProgressValue = progressValue;
            viewModel.ProgressVisible = progressVisible;
            // The title is hidden on every call unless a non-empty titleText is passed; an empty
            // one leaves the previous TitleText in place but hidden.
            viewModel.IsTitleVisible = false;

            if (!string.IsNullOrEmpty(titleText))
            {
                viewModel.TitleText = titleText;
                viewModel.IsTitleVisible = true;
            }
        }
    }

    public void UpdateBusyTextWrap(TextWrapping textWrap = TextWrapping.NoWrap,
        TextWrapping titleTextWrap = TextWrapping.NoWrap)
    {
        if (busyWindow?.DataContext != null)
        {
            var viewModel = (BusyWindowViewModel)busyWindow.DataContext;
            viewModel.TextWrapping = textWrap;
            viewModel.TitleTextWrapping = titleTextWrap;
        }
    }

    public void UpdateBusyFontSize(int textFontSize = 30, int titleFontSize = 30)
    {
        if (busyWindow?.DataContext != null)
        {
            var viewModel = (BusyWindowViewModel)busyWindow.DataContext;
            viewModel.FontSize = textFontSize;
            viewModel.TitleFontSize = titleFontSize;
        }
    }

    public void UpdateBusyCancelTask(Task cancelTask, bool closeWhenCancel = false)
    {
        if (busyWindow?.DataContext != null)
        {
            if (busyWindow.DataContext is BusyWindowViewModel viewModel)
            {
                viewModel.CancelTask = cancelTask;
                viewModel.CloseWhenCancel = closeWhenCancel;
            }
        }
    }

    public void CloseBusy()
    {
        busyWindow?.Close();
        // Cleared after closing so the next ShowBusy creates a fresh overlay instead of being
        // ignored.
        busyWindow = null;
    }

    public async Task<string[]> OpenLocalFiles(string title, bool allowMultiple,
        string? filterExtension, string? filterDescription)
    {
        var fileTypes = new List<FilePickerFileType>();
        if (filterExtension != null && filterDescription != null)
        {
            var patterns = new List<string>();
            // For example "png; jpg;" splits into "png" and " jpg", giving the patterns "*.png"
            // and "*.jpg"; with no patterns the picker gets no filter.
            foreach (string filter in filterExtension.Split(';', System.StringSplitOptions.RemoveEmptyEntries))
            {
                patterns.Add($"*.{filter.Trim()}");
            }

            if (patterns.Count > 0)
            {
                fileTypes.Add(new FilePickerFileType(filterDescription) { Patterns = patterns });
            }
        }

        var options = new FilePickerOpenOptions
        {
            Title = title,
            AllowMultiple = allowMultiple,
            FileTypeFilter = fileTypes,
        };

        var filePaths = new List<string>();
        var files = await this.StorageProvider.OpenFilePickerAsync(options);
        foreach (var file in files)
        {
            // Picked items without a local file system path are skipped; a cancelled picker
            // returns no items, giving an empty array.
            var path = file.TryGetLocalPath();
            if (path != null)
            {
                filePaths.Add(path);
            }
        }

        return filePaths.AsArray();
    }

    public async Task<string?> SaveLocalFile(string title, string? suggestedFileName,
        string? defaultExtension, string? extensionDescription)
    {
        var options = new FilePickerSaveOptions
        {
            Title = title,
            SuggestedFileName = suggestedFileName,
            DefaultExtension = defaultExtension,
            ShowOverwritePrompt = true
        };

        if (defaultExtension != null && extensionDescription != null)
        {
            // The type choice is only added when both the extension and its description are given.
            options.FileTypeChoices = new List<FilePickerFileType>
            {
                new FilePickerFileType(extensionDescription)
                {
                    Patterns = new List<string> { $"*.{defaultExtension}" }
                }
            };
        }

        var file = await this.StorageProvider.SaveFilePickerAsync(options);
        // Null when the user cancels or the chosen item has no local path.
        return file?.TryGetLocalPath();
    }

    public async Task<string?> SelectLocalFolder()
    {
        var result = await this.StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions());
        // Only the first selected folder is used.
        return result?.FirstOrDefault()?.TryGetLocalPath();
    }

    /// <summary>
    /// Explicit implementation so IUIService.Close maps onto the window's own Close.
    /// </summary>
    void IUIService.Close()
    {
        Close();
    }

    private void SetBusyCursor()
    {
        this.Cursor = new Cursor(StandardCursorType.Wait);
    }

    private void SetDefaultCursor()
    {
        this.Cursor = Cursor.Default;
    }
}
