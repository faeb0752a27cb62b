/*
 * A single check box for the audio option. The owner sets it with CheckWithAudio, reads it through
 * WithAudio and hears about changes through ChkWithAudio_CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace TelreRex
{
    /// <summary>
    /// Check box: export the audio with the video.
    /// </summary>
    public class SelectDestChkWithAudioUI : UserControl
    {
        private VigilCheckBox chkWithAudio;

        public event EventHandler ChkWithAudio_CheckedChanged;

        public bool WithAudio => chkWithAudio.Checked;

        /// <summary>
        /// Changing the box from code raises CheckedChanged and the event below. Setting the value
        /// it already has raises nothing.
        /// </summary>
        public void CheckWithAudio(bool bChecked) => chkWithAudio.Checked = bChecked;

        public SelectDestChkWithAudioUI()
        {
            chkWithAudio = new VigilCheckBox();
            SuspendLayout();
            chkWithAudio.AutoSize = true;
            chkWithAudio.Dock = DockStyle.Fill;
            chkWithAudio.Name = "chkWithAudio";
            chkWithAudio.Text = "With audio";
            // Re-raised with this control as sender, so handlers never see the inner check box.
            chkWithAudio.CheckedChanged += (sender, e) => ChkWithAudio_CheckedChanged?.Invoke(this, e);
            Controls.Add(chkWithAudio);
            Name = "SelectDestChkWithAudioUI";
            Size = new System.Drawing.Size(506, 21);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
