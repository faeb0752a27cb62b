/*
 * Keeps a list of cameras, each a name, a camera number and a server, and mirrors it in the
 * CamControlUI list so that both lists share the same indexes. When the user selects a camera, the
 * form records the server and number, finds that camera's live feed, and picks digital or
 * mechanical PTZ from the server's control type. It then wires the matching controller objects
 * into the UI. Pan/tilt events from the UI are then sent to the recorded live feed, using the
 * digital PTZ flag chosen at selection. Joystick input is set up on the first selection and
 * released on close, and the form's visibility toggles the virtual switch's USB joystick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using VIGILClient.VIGILCom.VigilCommon;
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using BriraZo.NET;

using Vigil.Localization;

namespace VIGILClient.Live
{
    public partial class frmCameraControl : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// Entry i matches item i in the CamControlUI list because both are filled in the same
        /// order and rebuilt together; SelectCamera(index) and SelectedIndex rely on that match.
        /// </summary>
        private List<Tuple<string, int, CServer>> listCameras;
        /// <summary>
        /// Set on the first CameraChanged and cleared in the Closed handler, so XD input is set up
        /// at most once per open/close cycle.
        /// </summary>
        private bool isJoystickInitialized;

        private CServer m_oCurrentServer = null;
        public CServer CurrentServer
        {
            get {return m_oCurrentServer;}
        }
        /// <summary>
        /// Stays -1 until a camera has been selected.
        /// </summary>
        private int m_nCurrentCamNo = -1;
        public int CurrentCamNo
        {
            get {return m_nCurrentCamNo;}
        }

        /// <summary>
        /// Set by CamControlUI_CameraChanged and read by the pan/tilt handlers; null makes those
        /// handlers do nothing.
        /// </summary>
        LiveFeed _currentLiveFeed;
        bool _digitalPtz;

        public frmCameraControl()
        {
            // InitializeComponent must run first because it creates CamControlUI, which
            // InitializeControlsByCode then localizes.
            InitializeComponent();
            InitializeControlsByCode();
            InitializeVigilForm(true, 120);
        }

        void InitializeControlsByCode()
        {
            CamControlUI.Localize();

            listCameras = new List<Tuple<string, int, CServer>>();
        }

        public void ResetControls()
        {
            // Both lists are cleared together so their indexes stay matched.
            listCameras.Clear();
            CamControlUI.ClearCameraList();
        }

        public bool JoystickEnabled
        {
            get { return CamControlUI.JoystickEnabled; }
            set { CamControlUI.JoystickEnabled = value; }
        }

        public void SwitchCamera(string sCamera, int nCamera, CServer srv)
        {
            // Requires an exact match of name, number and server under CServer's == operator,
            // unlike RemoveCamera's GUID/serial match; if nothing matches, the selection is left
            // unchanged.
            int nIndex = listCameras.FindIndex(s => s.Item1 == sCamera && s.Item2 == nCamera && s.Item3 == srv);
            if (nIndex >= 0)
            {
                CamControlUI.SelectCamera(nIndex);
            }
        }

        public void AddCamera(string sCamera, int nCamera, CServer srv, bool bSelectCamera = true)
        {
            // A null server is ignored, so nothing is added.
            if (srv != null)
            {
                // the CameraControlUI class can handle duplicates
                // but this here for consistancy
                RemoveCamera(nCamera, srv, false, false);

                // Appending to both lists keeps them matched, so the new camera's index is Count -
                // 1; with two cameras already listed, the new one is index 2.
                CamControlUI.AddCameraItem(sCamera, nCamera);
                listCameras.Add(Tuple.Create(sCamera, nCamera, srv));

                if (bSelectCamera)
                {
                    CamControlUI.SelectCamera(listCameras.Count - 1);
                }
            }
        }

        /// <summary>
        /// removes this one camera
        /// </summary>
        /// <param name="nCamera"></param>
        public void RemoveCamera(int nCamera, CServer srv, bool bSelectCamera = true, bool closeFormIfNoCams = true)
        {
            // With a null server nothing is removed, but the close check at the end still runs.
            if (srv != null)
            {
                // look for the camera number according to the given server id
                bool bRemoved = false;
                // Only the first matching entry is removed, because of the break below.
                for (int i = 0; i < listCameras.Count; i++)
                {
                    CServer srvListed = listCameras[i].Item3;
                    // These two lines check if either GUIDs are the same
                    // or if the serial numbers are the same but they arent string.empty
                    if( srvListed.GUID == srv.GUID
                        || ( srvListed.SerialNumber == srv.SerialNumber && srv.SerialNumber != string.Empty ) )
                    {
                        // and check if the camera numbers are the same
                        if (listCameras[i].Item2 == nCamera)
                        {
                            listCameras.RemoveAt(i);
                            bRemoved = true;
                            break;
                        }
                    }
                }

                // Removing an entry shifts the later indexes, so the UI list is rebuilt from
                // listCameras to keep both lists matched.
                if (bRemoved)
                {
                    // clear all combobox items
                    CamControlUI.ClearCameraList();

                    // redraw combobox items back
                    foreach (Tuple<string, int, CServer> itemT in listCameras)
                    {
                        CamControlUI.AddCameraItem(itemT.Item1, itemT.Item2);
                    }

                    // automatically select the first camera on the list
                    if (bSelectCamera && (CamControlUI.SelectedIndex == -1 && listCameras.Count > 0))
                    {
                        // The first camera is picked only when nothing is selected after the
                        // rebuild.
                        CamControlUI.SelectCamera(0);
                    }
                }
            }
            
            // close this form if there are no more cameras
            if (listCameras.Count == 0 & closeFormIfNoCams)
            {
                // AddCamera passes closeFormIfNoCams = false, so adding a first camera to an empty
                // list does not close the form. Otherwise an empty list closes it even when
                // nothing was removed.
                this.Close();
            }
        }

        public void EnsureCameraSelected()
        {
            // Checks the UI's own item count rather than listCameras.
            if (CamControlUI.SelectedIndex == -1 && CamControlUI.CameraListViewCount > 0)
            {
                CamControlUI.SelectCamera(0);
            }
        }

        private void CamControlUI_CameraChanged(object sender, CameraControlUI.CameraChangedEventArgs e)
        {
            int index = CamControlUI.SelectedIndex;
            // This range check protects the index into listCameras; an index out of range falls to
            // the else branch, which detaches the controllers.
            if (index >= 0 && index < listCameras.Count)
            {
                var itemT = listCameras[CamControlUI.SelectedIndex];
                CServer srv = itemT.Item3;

                m_oCurrentServer = srv;
                // The camera number comes from the event args, not from the stored tuple.
                m_nCurrentCamNo = e.nCameraNumber;

                var liveForm = LocalServices.LiveProvider.GetLiveFormByCamera(CurrentServer, CurrentCamNo) as frmModularLive;
                // Reset first so that a camera without an open live form leaves pan/tilt events
                // with no effect.
                _currentLiveFeed = null;
                if (liveForm is not null)
                {
                    _currentLiveFeed = liveForm.LiveFeed as LiveFeed;
                }

                // CameraControlTypes is indexed by camera number.
                EnumCameraType ctrlType = srv.CameraControlTypes[e.nCameraNumber];
                switch( ctrlType )
                {
                    // With no known protocol the push-button mode is forced off; other types ask
                    // the server.
                    case EnumCameraType.eUnknownProtocol: // none
                    case EnumCameraType.eLastProtocol:
                        CamControlUI.PushButton = false;
                        break;

                    default:
                        CamControlUI.PushButton = srv.GetCameraControlPushButton(e.nCameraNumber);
                        break;
                }

                // This second switch picks the PTZ mode; the unknown and last-protocol types also
                // take the digital path.
                switch (ctrlType)
                {
                    case EnumCameraType.eDigitalPTZ:
                    case EnumCameraType.ePanaPTZ:
                    case EnumCameraType.ePanaPTZCeilingMount:
                    case EnumCameraType.ePanaPTZWallMount:
                    case EnumCameraType.eLastProtocol: // NOT AUTH
                    case EnumCameraType.eUnknownProtocol:
                        CamControlUI.IsDigitalPtz = _digitalPtz = true;

                        ICameraControlClient cameraCtrl;
                        // The controller is replaced only when LiveProvider exists; otherwise the
                        // UI keeps its previous controller.
                        if (LocalServices.LiveProvider != null)
                        {
                            cameraCtrl = LocalServices.LiveProvider.GetCameraControlObject(srv);
                            CamControlUI.Controller = cameraCtrl;
                        }

                        var liveFeed = LocalServices.LiveProvider.GetDigitalPTZCameraControlObject(srv, e.nCameraNumber);
                        // The digital controller and zoom picture box are attached only when a
                        // digital PTZ feed object is returned.
                        if (liveFeed is not null)
                        {
                            ((ILiveFeed)liveFeed).set_PanoDisplayCtrl(0, 0);

                            CamControlUI.DigPTZController = liveFeed;

                            MaskablePictureBox zoomBox = LocalServices.LiveProvider.GetDigitalPTZZoomRatioObject(srv, e.nCameraNumber);
                            CamControlUI.DigPic = zoomBox;
                        }
                        break;
                    default:
                        CamControlUI.IsDigitalPtz = _digitalPtz = false;

                        ICameraControlClient cameraCtrl2;
                        if (LocalServices.LiveProvider != null)
                        {
                            cameraCtrl2 = LocalServices.LiveProvider.GetCameraControlObject(srv);
                            CamControlUI.Controller = cameraCtrl2;
                        }

                        // The digital PTZ objects are cleared so the UI cannot drive a feed left
                        // over from an earlier digital camera.
                        CamControlUI.DigPTZController = null;
                        CamControlUI.DigPic = null;
                        break;
                }
                this.Text = e.sCameraName;
            }
            else
            {
                CamControlUI.Controller = null;
                CamControlUI.DigPTZController = null;
                this.Text = Languages.GetLanString("IDS_UNKNOWN");
            }

            // Runs after either branch, so XD input is set up on the first camera change even when
            // the selection was out of range.
            if (!isJoystickInitialized)
            {
                CamControlUI.InitializeXDInput();
                isJoystickInitialized = true;
            }
        }

        private void CamControlUI_CollapsedEvent(object sender, EventArgs e)
        {
            FormResize();
        }

        private void CamControlUI_Expanded(object sender, EventArgs e)
        {
            FormResize();
        }

        private void FormResize()
        {
            // Only the expanded control is repositioned. Example in full screen: if Bottom is 1080
            // and the toolstrip height is 30, the threshold is 540, so Y = 600 moves to 1080 - 512
            // = 568.
            if (!CamControlUI.IsCollapsed)
            {
                // if minimized, always limit top position of cam control
                // menu to bottom screen bounds - 510 (+ offset of 2)
                if( Program.MainForm.FullScreen == true )
                {
                    if( this.Location.Y > ( Program.MainForm.Bounds.Bottom - Program.MainForm.toolStripPanelBottom.Height - 510 ) )
                    {
                        this.Location = new Point( this.Location.X, Program.MainForm.Bounds.Bottom - 510 - 2 );
                    }
                }
                else if( CGlobals.IsModalFormShowing() == false )
                {
                    // In windowed mode with no modal form shown: if Bottom is 900, the threshold
                    // is 390, so Y = 500 moves to 382.
                    if( this.Location.Y > ( Program.MainForm.Bounds.Bottom - 510 ) )
                    {
                        this.Location = new Point( this.Location.X, Program.MainForm.Bounds.Bottom - 510 - 8 );
                    }
                }
            }
        }

        private void FrmCameraControl_Closed(object sender, EventArgs e)
        {
            // Detaching the controllers and releasing the joystick lets a later open start from a
            // clean state and set up input again.
            CamControlUI.Controller = null;
            CamControlUI.DigPTZController = null;
            if (isJoystickInitialized)
            {
                CamControlUI.UnInitializeDXInput();
                isJoystickInitialized = false;
            }
            // Hiding the form lets the VisibleChanged handler turn the virtual switch's USB
            // joystick back on.
            this.Visible = false;
            if (Program.MainForm != null)
            {
                Program.MainForm.CheckForModularIcons();
                Program.MainForm.Activate();
            }
        }

        private void CamControlUI_PanTiltChanged(object sender, CameraControlUI.PanTiltChangedEventArgs e)
        {
            // e.X and e.Y are shifted by 100 and halved. Digital PTZ gets X = -100 → 0, 0 → 50 and
            // 100 → 100. Mechanical zoom gets PictureScreen pixels, so width 640 with X = 50 gives
            // 640 × 150 / 200 = 480.
            if (_currentLiveFeed is not null)
            {
                if (_digitalPtz)
                    _currentLiveFeed.DigitalPTZStart((e.X + 100d) / 2d, (e.Y + 100d) / 2d);

                else
                    _currentLiveFeed.CameraZIFStart(
                        (_currentLiveFeed.PictureScreen.Width * (e.X + 100d) / 200d),
                        (_currentLiveFeed.PictureScreen.Height * (e.Y + 100d) / 200d));
            }
        }

        private void CamControlUI_PanTiltStop(object sender, EventArgs e)
        {
            // The stop call follows the same _digitalPtz flag as the start call, so each start is
            // matched by the right stop.
            if (_currentLiveFeed is not null)
            {
                if (_digitalPtz)
                    _currentLiveFeed.DigitalPTZStop();

                else
                    _currentLiveFeed.CameraZIFStop();
            }
        }

        private void FrmCameraControl_VisibleChanged(object sender, EventArgs e)
        {
            // The USB joystick on the virtual switch is turned off while this form is visible and
            // back on when it is hidden.
            LocalServices.VirtualSwitchModule.VirtualSwitch.USBJoystickEnabled = !this.Visible;
        }
    }
}
