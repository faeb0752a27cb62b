using System.Collections.Generic;
using System.Windows.Forms;

namespace VIGILClient.Analytics
{
    /// <summary>
    /// Base form class for the report displays of VIGIL Secure - contains utility functions for working with
    /// rules and so on.
    /// </summary>
    public class ReportForm : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>We have this form keep track of the server you typically use (we may not always open a server,
        /// so you could get a null).</summary>
        public VIGILClient.VIGILCom.VigilCommon.CServer Server
        {
            get;
            set;
        }

        // Keep track of the previous window state of the main form so that when you close the snap layout UI form, it is
        // potentially restored again.        
        private System.Windows.Forms.FormWindowState previousWindowState;

        // Keep track of any snap layout UI forms that are linked to the various rule and date totals.
        private List<Form> loadedPlaybackForms = new List<Form>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="server"></param>
    public ReportForm(VIGILClient.VIGILCom.VigilCommon.CServer server)
        {
            this.Server = server;
        }

        /// <summary>
        /// Display, initialize the form. Not in constructor since you want to be able to tell the form what its
        /// owner is when it gets displayed.
        /// 
        /// Descendants should implement this if necessary.
        /// </summary>
        /// <param name="owner">Owning form.</param>
        public virtual void Display(System.Windows.Forms.Form owner)
        {
        }

        /// <summary>
        /// Handlers are detached before base.Dispose runs, while the list still holds the open snap
        /// layout forms.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Remove event handlers of any open snap layout UI forms, so that we are protected from a crash
            foreach (Form f in loadedPlaybackForms)
            {
                // A form closed after this one is disposed would otherwise still call the handler
                // and set WindowState on a disposed form.
                f.FormClosed -= SnapLayoutPlaybackUI_FormClosed;                
            }            

            // Clear list
            loadedPlaybackForms = new();

            // Call base method
            base.Dispose(disposing);
        }                

        /// <summary>
        /// Get rule key.
        /// </summary>
        /// <param name="camera">Camera, 0-based.</param>
        /// <param name="rule">Rule name as a string.</param>
        /// <returns>Key, starting with "n?", where 'n' is the camera and 'rule' is the rule name.</returns>
        protected string GetRuleKey(int camera, string rule)
        {
            // For example, camera 2 and rule "Intrusion" give "2?Intrusion". The camera part never
            // holds a '?', so the first '?' always marks the split.
            return camera.ToString() + "?" + rule;
        }

        /// <summary>
        /// Tries to reconstruct the rule descriptor from the key.
        /// </summary>
        /// <param name="key">Key string.</param>
        /// <returns>Rule descriptor from server, or empty string if not found.</returns>
        protected string GetRuleLabelFromRuleKey(string key)
        {
            // Only the first '?' counts, so a rule name that itself contains '?' is kept whole.
            int questionMarkPos = key.IndexOf('?');
            // Returns nothing for a key with no '?' (-1) or an empty camera part (0). An empty key
            // also gives "".
            if (questionMarkPos > 0)
            {
                int camera = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(key.Substring(0, questionMarkPos), 1); // 1-based camera
                string rule = key.Substring(questionMarkPos + 1);

                // Server must be set here. For example, "2?Intrusion" gives camera 2's name
                // followed by " - Intrusion".
                return Server.GetCameraName(camera) + " - " + rule;
            }
            
            return "";
        }

        /// <summary>
        /// Decomposes a rule key string.
        /// </summary>
        /// <param name="key">Key string.</param>
        /// <param name="camera">Camera where the rule can be found, 0-based.</param>
        /// <param name="rule">Rule name.</param>
        protected void GetCameraAndRuleFromRuleKey(string key, out int camera, out string rule)
        {
            // These values are what the caller gets when the key has no '?' or starts with one.
            camera = 1;
            rule = "";

            // The key is split the same way as in GetRuleLabelFromRuleKey, so both methods agree
            // on what counts as a valid key.
            int questionMarkPos = key.IndexOf('?');
            if (questionMarkPos > 0)
            {
                camera = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(key.Substring(0, questionMarkPos), 0); // 0-based camera
                rule = key.Substring(questionMarkPos + 1);                
            }            
        }

        /// <summary>
        /// A snap layout UI has just been closed.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments.</param>
        private void SnapLayoutPlaybackUI_FormClosed(object? sender, FormClosedEventArgs e)
        {
            // Removing the closed form keeps the list limited to open forms, so Dispose only
            // unhooks forms that are still open.
            this.loadedPlaybackForms.Remove((Form)sender);

            // Puts this window back into the state saved in previousWindowState.
            this.WindowState = this.previousWindowState; // restore previous window state
        }
    }
}
