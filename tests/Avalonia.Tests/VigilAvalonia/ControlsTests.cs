/*
 * Drives the Vigil Avalonia controls in a headless window. Each test builds controls or dialogs,
 * shows them through Shown, and calls Dispatcher.UIThread.RunJobs after each step so that queued
 * layout, opening and closing have happened before it asserts. The dialog tests find a box as the
 * single window of its type in the owner's OwnedWindows. They then act on that box's view model
 * directly, as a button or key would.
 */
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Vigil.Avalonia;
using Vigil.Avalonia.Controls;
using Vigil.Avalonia.ViewModels;
using Vigil.Avalonia.Views;
using Xunit;

namespace AvaloniaTests.VigilAvalonia
{
    public class ControlsTests
    {
        /// <summary>
        /// Shows a window holding the given content, or nothing when it is null. It then runs
        /// pending dispatcher jobs so the visual tree is built before the caller looks into it or
        /// opens dialogs owned by it.
        /// </summary>
        private static VigilWindow Shown(Control? content = null)
        {
            var window = new VigilWindow { Content = content };
            window.Show();
            Dispatcher.UIThread.RunJobs();
            return window;
        }

        [AvaloniaFact]
        public void MessageBox_ShowsOnlyItsButtonsAndMapsOkAndCancelOntoYesAndNo()
        {
            var owner = Shown();
            var results = new[]
            {
                VigilMessageBox.Show(owner, "Save?", "Map", VigilMessageBox.Icon.Question, VigilMessageBox.Buttons.YesNo),
            };
            Dispatcher.UIThread.RunJobs();
            // Single also proves that just one message box is open; at the second lookup below, it
            // also shows that the first box has closed and left OwnedWindows.
            var box = owner.OwnedWindows.OfType<MessageBoxWindowView>().Single();
            var vm = (MessageBoxWindowViewModel)box.DataContext!;
            Assert.Equal(("Map", true, true, false, false), (box.Title, vm.YesVisible, vm.NoVisible, vm.OKVisible, vm.CancelVisible));
            Assert.NotNull(box.Icon);
            vm.OnOK();                                      // Enter on a Yes/No box
            Dispatcher.UIThread.RunJobs();
            // The result is read only after RunJobs has let the box close; OnOK on a box whose OK
            // button is hidden resolves as Yes.
            Assert.Equal(VigilMessageBox.Result.Yes, results[0].Result);

            // Prompt is given no title here; OnCancel on this Yes/No box must resolve as No.
            var second = owner.Prompt("Sure?", null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.YesNo);
            Dispatcher.UIThread.RunJobs();
            ((MessageBoxWindowViewModel)owner.OwnedWindows.OfType<MessageBoxWindowView>().Single().DataContext!).OnCancel();
            Dispatcher.UIThread.RunJobs();
            Assert.Equal(VigilMessageBox.Result.No, second.Result);
        }

        [AvaloniaFact]
        public void BusyWindow_ShowsProgressAndCancelRunsTheCancelTask()
        {
            var owner = Shown();
            bool cancelled = false;
            // The task is created but never started here, so only the busy window's Cancel can run
            // it; the flag set inside it records that it ran.
            var cancel = new Task(() => cancelled = true);
            owner.ShowBusy("Working", cancel);
            // The assertion below reads each of these back from the view model, along with a
            // progress value of 5 and Cancel left enabled.
            owner.UpdateBusy("Step 2", "Export", true, 0, 10, 5);
            var busy = owner.OwnedWindows.OfType<BusyWindowView>().Single();
            var vm = (BusyWindowViewModel)busy.DataContext!;
            Assert.True(owner.IsBusyShown);
            Assert.Equal(("Step 2", "Export", true, true, 5, true), (vm.Text, vm.TitleText, vm.IsTitleVisible, vm.ProgressVisible, vm.ProgressValue, vm.CancelEnabled));

            vm.OnCancel();
            // The loop gives up after 200 waits of 10 ms, about two seconds, so a cancel that
            // never hides the window fails on the asserts instead of hanging.
            for (int i = 0; i < 200 && busy.IsVisible; i++)     // the task runs on the thread pool
            {
                System.Threading.Thread.Sleep(10);
                Dispatcher.UIThread.RunJobs();
            }
            Assert.True(cancelled);
            Assert.False(busy.IsVisible);
            // CloseBusy is still called after the window has hidden, and afterwards the owner no
            // longer reports a busy window.
            owner.CloseBusy();
            Assert.False(owner.IsBusyShown);
        }

        [AvaloniaFact]
        public void GroupBoxAndSectionHeader_ShowTheirTitlesAndContent()
        {
            var panel = new StackPanel();
            panel.Children.Add(new VigilGroupBox { Title = "Scaling", Content = new TextBlock { Text = "inside" } });
            panel.Children.Add(new VigilSectionHeader { Title = "Remote" });
            Shown(panel);

            // TextBlocks come back in visual-tree order, so the group's title comes before its
            // content, and the header's title comes last.
            var texts = panel.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToArray();
            Assert.Equal(new[] { "Scaling", "inside", "Remote" }, texts);
        }

        [AvaloniaFact]
        public void TextBox_DropsCharactersOutsideAnsiAndNumericUpDownFillsABlankWithItsMinimum()
        {
            var text = new VigilTextBox();
            var number = new VigilNumericUpDown { Minimum = 5, NullAllowed = false };
            var blankable = new VigilNumericUpDown { Minimum = 5 };
            var panel = new StackPanel { Children = { text, number, blankable } };
            Shown(panel);

            // U+00E9 survives while U+20AC is dropped, leaving the letters on either side of it
            // joined.
            text.Text = "a\u00e9\u20acb";
            Assert.Equal("a\u00e9b", text.Text);

            // Value is blanked while the box has focus and is checked only after focus moves to
            // the text box, where it reads back as the Minimum of 5.
            number.Focus();
            number.Value = null;
            text.Focus();
            Assert.Equal(5, number.Value);

            blankable.Focus();                              // another control keeps its own setting
            blankable.Value = null;
            text.Focus();
            // NullAllowed was never set on this box, so its default lets the blank stay after
            // focus leaves.
            Assert.True(blankable.NullAllowed);
            Assert.Null(blankable.Value);
        }

        [AvaloniaFact]
        public void GetString_WrapsTheStringWithPrefixColonAndSuffix()
        {
            // The ID has no entry, so Default supplies the text; WithColon adds the colon after
            // it, inside the prefix and suffix.
            var markup = new GetString { ID = "IDS_NOT_IN_TABLE", Default = "Name", WithColon = true, Prefix = "<", Suffix = ">" };
            // ProvideValue is given null for its service provider, and this case completes without
            // one.
            Assert.Equal("<Name:>", markup.ProvideValue(null!));
        }
    }
}
