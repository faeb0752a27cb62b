/*
 * Declares UI operations behind one interface: closing, message prompts and dialogs, a busy
 * indicator with text, progress, font, wrapping and cancellation settings, and local file and
 * folder pickers.
 */
using System.Threading.Tasks;
using Avalonia.Media;

namespace Vigil.Avalonia;

public interface IUIService
{
    void Close();
    /// <summary>
    /// With only a message given, the prompt uses an Info icon and an OK button; the task completes
    /// with a VigilMessageBox.Result.
    /// </summary>
    Task<VigilMessageBox.Result> Prompt(string message, string? title = null, VigilMessageBox.Icon icon = VigilMessageBox.Icon.Info, VigilMessageBox.Buttons buttons = VigilMessageBox.Buttons.OK);
    Task ShowDialog(Vigil.Avalonia.ViewModels.ViewModelBase viewModel);

    void ShowBusy(string text, Task? cancelTask = null);
    /// <summary>
    /// Progress defaults to hidden, with minimum, maximum and value all zero.
    /// </summary>
    void UpdateBusy(string text, string titleText = "", bool progressVisible = false, int progressMin = 0, int progressMax = 0, int progressValue = 0);
    void UpdateBusyTextWrap(TextWrapping textWrap = TextWrapping.NoWrap, TextWrapping titleTextWrap = TextWrapping.NoWrap);
    void UpdateBusyFontSize(int textFontSize = 30, int titleFontSize = 30);
    void UpdateBusyCancelTask(Task cancelTask, bool closeWhenCancel = false);
    void CloseBusy();

    Task<string[]> OpenLocalFiles(string title, bool allowMultiple, string filterExtension, string filterDescription);
    /// <summary>
    /// The nullable result allows a call to complete without a path.
    /// </summary>
    Task<string?> SaveLocalFile(string title, string suggestedFileName, string defaultExtension, string extensionDescription);
    Task<string?> SelectLocalFolder();
}
