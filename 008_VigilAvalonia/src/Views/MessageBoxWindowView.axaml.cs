/*
 * Sets up a message box window whenever its data context becomes a MessageBoxWindowViewModel. It
 * maps the view model's icon kind to an asset name, uses the matching .ico as the window icon and
 * the .png in the MainIcon image, then picks the default button.
 */
using Avalonia.Platform;
using Avalonia.Controls;
using Avalonia.Media.Imaging;
using System;
using Vigil.Avalonia.Controls;
using Vigil.Avalonia.ViewModels;

namespace Vigil.Avalonia.Views
{
    public partial class MessageBoxWindowView : VigilWindow
    {
        public MessageBoxWindowView()
        {
            this.InitializeComponent();
        }

        protected override void OnDataContextChanged(EventArgs e)
        {
            base.OnDataContextChanged(e);
            if (DataContext is MessageBoxWindowViewModel vm)
            {
                // Stays empty for any other icon kind, which skips both asset loads below.
                string icon = "";
                switch (vm.Icon)
                {
                    case VigilMessageBox.Icon.Info: icon = "info"; break;
                    case VigilMessageBox.Icon.Question: icon = "question"; break;
                    case VigilMessageBox.Icon.Warning: icon = "warning"; break;
                    case VigilMessageBox.Icon.Error: icon = "error"; break;
                }

                if (!string.IsNullOrEmpty(icon))
                {
                    Icon = new WindowIcon(AssetLoader.Open(new Uri($"avares://Vigil.Avalonia/Assets/MessageBox/{icon}.ico")));
                    Image? image = this.FindControl<Image>("MainIcon");
                    if (image != null)
                    {
                        image.Source = new Bitmap(AssetLoader.Open(new Uri($"avares://Vigil.Avalonia/Assets/MessageBox/{icon}.png")));
                    }
                }

                // Priority is OK, then Yes, then Cancel, with No as the fallback; a box showing
                // only Yes and No therefore gets Yes.
                SetDefaultControl(vm.OKVisible ? ButtonOK : (vm.YesVisible ? ButtonYes : (vm.CancelVisible ? ButtonCancel : ButtonNo)));
            }
        }
    }
}
