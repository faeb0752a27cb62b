/*
 * A button that raises BtnSelectAudio when clicked; the owner can enable or disable it with
 * EnableSelectAudioChannelButton.
 */
using System;
using System.Windows.Forms;

namespace TelreRex
{
    /// <summary>
    /// The button that picks the audio channels when several files are exported.
    /// </summary>
    public class SelectDestAudioChannelButtonUI : UserControl
    {
        private Button btnSelectAudio;

        public event EventHandler BtnSelectAudio;

        public void EnableSelectAudioChannelButton(bool bEnabled) => btnSelectAudio.Enabled = bEnabled;

        public SelectDestAudioChannelButtonUI()
        {
            btnSelectAudio = new Button();
            SuspendLayout();
            btnSelectAudio.AutoSize = true;
            btnSelectAudio.Location = new System.Drawing.Point(3, 3);
            btnSelectAudio.Name = "btnSelectAudio";
            btnSelectAudio.Text = "Audio channels...";
            btnSelectAudio.UseVisualStyleBackColor = true;
            // Re-raises the click with this control as sender, so handlers see the user control
            // and never the inner button, which stays private.
            btnSelectAudio.Click += (sender, e) => BtnSelectAudio?.Invoke(this, e);
            Controls.Add(btnSelectAudio);
            Name = "SelectDestAudioChannelButtonUI";
            Size = new System.Drawing.Size(506, 45);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
