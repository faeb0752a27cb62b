using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Interactivity;
using SiteMapDesigner.ViewModels;
using Vigil.Avalonia.Controls;

#pragma warning disable CS0067 // The event is never used

namespace SiteMapDesigner.Views
{
	public partial class MainWindowView : VigilWindow
	{
	}
}
