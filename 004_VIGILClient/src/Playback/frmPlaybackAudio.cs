/*
 * Builds a small tool window holding a channel list, two audio-mode radio buttons and a volume
 * bar, and hands those controls out for other code to drive.
 */
using System.Windows.Forms;

namespace VIGILClient.Playback
{
	public partial class frmPlaybackAudio : AdvancedFeatureForm
	{
		public frmPlaybackAudio()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitializeVigilForm(false, 120);
		}

		/// <summary>
		/// Each property returns the live designer control, so callers change the form's state
		/// directly.
		/// </summary>
		public RadioButton AudioBasedRadioButton
		{
			get { return radioButtonAudioBased; }
		}
		public RadioButton VideoBasedRadioButton
		{
			get { return radioButtonVideoBased; }
		}

		public ComboBox AudioChannelComboBox
		{
			get { return cmbAudioChannel;}
		}

		public ProgressBar VolumeProgressBar
		{
			get { return volPlayback;}
		}
	}
}
