/*
 * Implements a WinForms pad with four arrow buttons and a speed list, turning button presses into
 * DirMouseDown and DirMouseUp events. The constructor fills the list with five localized speed
 * names and selects the middle one, which stores a speed through the selection handler. The button
 * handlers, wired up in the designer code, raise DirMouseDown on mouse-down with the button's
 * direction and the speed current at that moment. Each mouse-up raises DirMouseUp with no
 * direction and a null EventArgs.
 */
using System;
using System.Windows.Forms;
using Vigil.Localization;

namespace BriraZo.NET
{
    public partial class PanTiltPad : UserControl
    {
        //
        // constructor / destuctor
        //
        public PanTiltPad()
        {
            InitializeComponent();

            // The order matters: positions 0 to 4 map to speeds 20 to 100 in
            // cboSpeed_SelectedIndexChanged.
            _ = cboSpeed.Items.Add(Languages.GetLanString("IDS_VERYSLOW", false));
            _ = cboSpeed.Items.Add(Languages.GetLanString("IDS_SLOW", false));
            _ = cboSpeed.Items.Add(Languages.GetLanString("IDS_MODERATE", false));
            _ = cboSpeed.Items.Add(Languages.GetLanString("IDS_FAST", false));
            _ = cboSpeed.Items.Add(Languages.GetLanString("IDS_VERYFAST", false));

            // Setting the index raises SelectedIndexChanged, so m_nSpeed becomes 60 here; without
            // it the speed would stay 0 until the user picks one.
            cboSpeed.SelectedIndex = 2;

            lblPanTiltSpeed.Text = Languages.GetLanString("IDS_SPEED", false);
        }

        /// <summary>
        /// The value sent in DirMouseDownEventArgs.eDir to say which button was pressed.
        /// </summary>
        public enum EnumDir
        {
            eUp = 0,
            eDown = 1,
            eLeft = 2,
            eRight = 3
        }

        //
        // private member(s)
        //
        private int m_nSpeed;

        //
        // private method(s)
        //
        private void cboSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index n gives 20 * (n + 1), so 0 gives 20 and 4 gives 100; any other index, such as
            // -1 when the selection is cleared, leaves m_nSpeed unchanged.
            switch (cboSpeed.SelectedIndex)
            {
                case 0:
                    m_nSpeed = 20;
                    break;
                case 1:
                    m_nSpeed = 40;
                    break;
                case 2:
                    m_nSpeed = 60;
                    break;
                case 3:
                    m_nSpeed = 80;
                    break;
                case 4:
                    m_nSpeed = 100;
                    break;
            }
        }

        /// <summary>
        /// Every direction repeats this pattern: a null check on the event, then a raise carrying
        /// its own EnumDir value and the current m_nSpeed.
        /// </summary>
        private void cmdDown_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseDown != null)
            {
                DirMouseDown(this, new DirMouseDownEventArgs(EnumDir.eDown, m_nSpeed));
            }
        }

        private void cmdDown_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseUp != null)
            {
                // The argument is null rather than EventArgs.Empty, so handlers must not
                // dereference e.
                DirMouseUp(this, null);
            }
        }

        private void cmdLeft_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseDown != null)
            {
                DirMouseDown(this, new DirMouseDownEventArgs(EnumDir.eLeft, m_nSpeed));
            }
        }

        private void cmdLeft_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseUp != null)
            {
                DirMouseUp(this, null);
            }
        }

        private void cmdRight_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseDown != null)
            {
                DirMouseDown(this, new DirMouseDownEventArgs(EnumDir.eRight, m_nSpeed));
            }
        }

        private void cmdRight_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseUp != null)
            {
                DirMouseUp(this, null);
            }
        }

        private void cmdUp_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseDown != null)
            {
                DirMouseDown(this, new DirMouseDownEventArgs(EnumDir.eUp, m_nSpeed));
            }
        }

        private void cmdUp_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
            if (DirMouseUp != null)
            {
                DirMouseUp(this, null);
            }
        }

        public delegate void DirMouseDownHandler(object Sender, DirMouseDownEventArgs e);

        public delegate void DirMouseUpHandler(object Sender, System.EventArgs e);

        /// <summary>
        /// Keeps the event's backing delegate field out of serialization of the control.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event DirMouseDownHandler DirMouseDown;

        [field: NonSerializedAttribute()]
        public event DirMouseUpHandler DirMouseUp;
    }
}
