/*
 * Wraps the Slider named SliderBase in a UserControl. The properties read and write the slider's
 * own values, and the slider's value changes and mouse-enter events are raised again as plain
 * ValueChanged and Enter events. Preview mouse handlers keep IsMouseLeftButtonDown in step with
 * the left button, so callers can tell whether a change happens while the button is held.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BriraZo.NET;
using Vigil.Theme;

namespace BriraZo.NET
{
    /// <summary>
	/// Custom TrackBar (Slider) containing its own event handlers
	/// </summary>
	/// <summary xml:lang="es">
	/// TrackBar (Slider) personalizada que contiene sus propios manejadores de eventos
	/// </summary>
	public partial class Trackbar : UserControl
	{
        public event EventHandler ValueChanged;
        public event EventHandler Enter;

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <summary xml:lang="es">
		/// Constructor predeterminado
		/// </summary>
		public Trackbar()
		{
			// The shared theme dictionary is merged before InitializeComponent so that resources
			// referenced from the XAML can be found while it loads.
			Resources.MergedDictionaries.Add(ThemeStyle.SharedDictionary);

			this.InitializeComponent();
		}

		#region Properties

        public double SelectionStart
        {
            set { this.SliderBase.SelectionStart = value; }
            get { return this.SliderBase.SelectionStart; }
        }

        public double SelectionEnd
        {
            set { this.SliderBase.SelectionEnd = value; }
            get { return this.SliderBase.SelectionEnd; }
        }

        public double IndexValue
        {
            set { this.SliderBase.Value = value; }
            get { return this.SliderBase.Value; }
        }

        public double Maximum
        {
            set
            {
                this.SliderBase.Maximum = value;
                // Tick spacing is derived from Maximum alone and is recomputed only here; for
                // example, Maximum 600 gives a tick every 60, and setting Minimum leaves the
                // spacing unchanged.
                this.SliderBase.TickFrequency = (this.SliderBase.Maximum/10);
            }
            get { return this.SliderBase.Maximum; }
        }

        public double Minimum
        {
            set
            {
                this.SliderBase.Minimum = value;
            }
            get { return this.SliderBase.Minimum; }
        }

        public double SmallChange
        {
            set { this.SliderBase.SmallChange = value; }
            get { return this.SliderBase.SmallChange; }
        }

        public double LargeChange
        {
            set { this.SliderBase.LargeChange = value; }
            get { return this.SliderBase.LargeChange; }
        }

        /// <summary>
        /// A plain settable flag: besides the preview handlers below, any caller can overwrite it.
        /// </summary>
        public bool IsMouseLeftButtonDown { get; set; }

		#endregion

		#region Event handlers

		/// <summary>
		/// Passes on the slider's sender with empty EventArgs, so subscribers read the new value
		/// through IndexValue; with no subscribers nothing is raised.
		/// </summary>
		void SliderBase_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (this.ValueChanged != null)
				this.ValueChanged(sender, new EventArgs());
		}

		void SliderBase_OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (this.Enter != null)
                this.Enter(sender, new EventArgs());
        }


	    /// <summary>
	    /// Preview events tunnel to this control before the slider handles the press, so the flag
	    /// is already true for any value change the press causes.
	    /// </summary>
	    private void SliderBase_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	    {
	        this.IsMouseLeftButtonDown = true;
	    }

	    private void SliderBase_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	    {
	        this.IsMouseLeftButtonDown = false;
	    }

	    #endregion

    }
}
