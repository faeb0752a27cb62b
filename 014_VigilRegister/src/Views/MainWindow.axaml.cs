/*
 * Code-behind for the main window: it publishes itself through the static Instance, builds its
 * controls, then focuses the unregistered-modules combo box if it is enabled and has items, else
 * RegisteredModules. Delete or Backspace key releases pass RegisteredModules' selected index to
 * the view model.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Vigil.Avalonia.Controls;
using VigilRegister.ViewModels;

namespace VigilRegister.Views
{
    public partial class MainWindow : VigilWindow
    {
        public static MainWindow? Instance
        {
            get;
            private set;
        }


        public MainWindow()
        {
            Instance = this;

            InitializeComponent();

            // Focus is set only after InitializeComponent, which creates the named controls.
            SetFocusOnLoad();
        }

        private void SetFocusOnLoad()
        {
            if ((UnregistredModulesCombobox.IsEnabled)
             && (UnregistredModulesCombobox.ItemCount > 0))
            {
                UnregistredModulesCombobox.Focus();
            }
            else
            {
                RegisteredModules.Focus();
            }

        }

        public void OnKeyUp(object sender, KeyEventArgs args)
        {
            // DataContext is cast without a check, so a MainWindowViewModel must already be set.
            if (args.Key == Key.Delete || args.Key == Key.Back)
            {
                ((MainWindowViewModel)DataContext!).OnKeyUp(RegisteredModules.SelectedIndex);
            }
        }
    }
}
