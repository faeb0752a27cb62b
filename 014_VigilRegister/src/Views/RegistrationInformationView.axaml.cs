/*
 * Loads this window's XAML layout, keeps the most recently constructed window in a static
 * property, and forwards Check clicks to the view model's refresh.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using VigilRegister.ViewModels;

#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.

namespace VigilRegister.Views
{
    public class RegistrationInformationView : Vigil.Avalonia.Controls.VigilWindow
    {
        /// <summary>
        /// Each new window overwrites this, so it holds only the latest one constructed.
        /// </summary>
        public static RegistrationInformationView Instance { get; set; }

        public RegistrationInformationView()
        {
            // Set before loading, so Instance already points here while the XAML loads.
            Instance = this;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void Check_OnClick(object? sender, RoutedEventArgs e)
        {
            // Any other or null DataContext makes the click do nothing.
            if (DataContext is RegistrationInformationViewModel context)
            {
                context.RefreshHasCheckValue();
            }
        }
    }
}
