/*
 * Owns the single zoom window. Show creates it when it is missing or disposed and otherwise brings
 * it forward, Close and Destroy tear it down, and IsZoomOn reads a toolbar button's checked state.
 * The Disposed handler clears the field so a window closed by the user is recreated on the next
 * Show.
 */
using System;
using System.Windows.Forms;
using VIGILClient.Live;

namespace VIGILClient.LocalServiceProviders
{
    internal class ZoomUIProvider : ILocalServiceProvider
    {
        private frmZoom _FormZoom;

        public ZoomUIProvider(LocalServiceStartOption startupOption)
        {
            StartOption = startupOption;
        }

        public void Run()
        {
        }

        public void Destroy()
        {
            if (_FormZoom != null && !_FormZoom.IsDisposed)
            {
                _FormZoom.Close();
            }
            //To set to null 
            //If the zoom form wasn't created or loaded before, user also cannot create a new one.

            _FormZoom = null;
        }

        #region IServiceProvider Members

        public LocalServiceStartOption StartOption { get; private set; }

        #endregion

        public void Show()
        {
            if ((_FormZoom == null) || (_FormZoom.IsDisposed))
            {
                _FormZoom = new frmZoom();
                _FormZoom.Disposed += delegate { _FormZoom = null; };
                _FormZoom.Show();
            }
            else
            {
                _FormZoom.Show();
                _FormZoom.Activate();
            }
            // Owner is assigned on every Show, for both new and reused windows.
            _FormZoom.Owner = Program.MainForm;
        }

        public void Close()
        {
            if (_FormZoom != null)
            {           
                _FormZoom.Hide();
                // The field is cleared here even if the Disposed handler has not run yet, so
                // IsFormZoomLoaded reports false right after Close.
                _FormZoom.Close();
                _FormZoom = null;
            }
        }

        public bool IsFormZoomLoaded
        {
            get
            {
                if (_FormZoom != null && !_FormZoom.IsDisposed)
                    return true;
                return false;
            }
        }

        public bool IsZoomOn
        {
            get
            {
                bool isOn = false;
                if (IsFormZoomLoaded)
                {
                    // The as-cast yields null when the item with this key is missing or is not a
                    // ToolStripButton, and reading Checked then throws.
                    isOn = (_FormZoom.tbrZoom.Items["_tbrZoom_Button1"] as ToolStripButton).Checked;
                }
                return isOn;
            }
        }
    }
}
