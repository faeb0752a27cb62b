/*
 * Keeps the window open until its view model reports OK by cancelling the close and calling the
 * view model's exit handler, and on load copies every menu shortcut into a window-level key
 * binding.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.LogicalTree;
using Avalonia.Input;
using Avalonia.Interactivity;
using Vigil.Avalonia.Controls;
using SiteMapDesigner.ViewModels;

#pragma warning disable CS0067 // The event is never used

namespace SiteMapDesigner.Views;


public partial class MainWindowView : VigilWindow
{
	public MainWindowView()
	{
		InitializeComponent();
	}

	protected override void OnLoaded( RoutedEventArgs e )
	{
		base.OnLoaded( e );

		RegisterHotKeys( MainMenu );
	}

	protected override void OnClosing( WindowClosingEventArgs e )
	{
		// While OK is false the close is cancelled and OnExit takes over; windows with another
		// DataContext close normally.
		if ( DataContext is MainWindowViewModel vm && !vm.OK )
		{
			e.Cancel = true;
			vm.OnExit();
			return;
		}

		base.OnClosing( e );
	}

	//-------------------------------------------------------------------

	private void RegisterHotKeys( Control control )
	{
		// Items lacking a gesture or command get no binding, yet their children are still
		// searched.
		if ( control is MenuItem mi && mi.InputGesture != null && mi.Command != null )
		{
			KeyBindings.Add( new KeyBinding
			{
				Gesture = mi.InputGesture,
				Command = mi.Command,
			} );
		}

		// Recursion covers nested submenus at any depth.
		foreach ( Control c in control.GetLogicalChildren().OfType<Control>() )
		{
			RegisterHotKeys( c );
		}
	}
}
