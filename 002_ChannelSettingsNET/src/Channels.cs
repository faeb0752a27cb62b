/*
 * Stores per-camera capture settings for analog banks and one optional network bank, and edits
 * them through five tab pages, each with a camera, resolution and speed combo. The host first sets
 * the board, counts and camera type, then calls Initialize to build the ADCBank list and the
 * network-camera slot table. It then fills values through the Set* methods and calls
 * FillCameraCombos. Each public accessor turns a zero-based camera number into a bank and an
 * in-bank index through CameraToBank. FillCameraDetails then rebuilds the selected tab's combos
 * from the stored Camera. The Loading counter stops combo events raised by code from writing
 * settings back.
 */
using Vigil.Common;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace ChannelSettings.NET
{
	public partial class Channels : System.Windows.Forms.UserControl
	{
		#region Event Args
		
		/// <summary>
		/// Payload of FPSChanged. nCamera is the zero-based number from GetCurrentCamera, and
		/// dNewFPS is the stored CaptureFPS, which is -1 when recording is off.
		/// </summary>
		public class FPSChangedEventArgs : EventArgs
		{
			public int nCamera;
			public double dNewFPS;
			public FPSChangedEventArgs(int nCamera, double dNewFPS)
			{
				this.nCamera = nCamera;
				this.dNewFPS = dNewFPS;
			}
		}
		
		#endregion Event Args
		
		#region Public Event Handlers
		
		/// <summary>
		/// Raised with null args by SetCameraResolution when FillFPSCombo finds no frame rate left
		/// for the camera.
		/// </summary>
		public event EventHandler InsufficientBandwidth;
		
		/// <summary>
		/// Raised with null args after the user changes a resolution or speed combo.
		/// </summary>
		public event EventHandler SettingsDirty;
		
		/// <summary>
		/// Raised after each user change to a speed combo, also when the change turns recording
		/// off.
		/// </summary>
		public event EventHandler<FPSChangedEventArgs> FPSChanged;
		
		#endregion Public Event Handlers
		
		#region Public Enumerators
		
		//-------------------------------------------------------------------------
		//
	    // Enumerators
		//
	    //-------------------------------------------------------------------------
		
		public enum EnumChannelResolutions : int
		{
		    /// <summary>
		    /// eDisable is never handed out by GetChannelResolution. A stored eDisable is reported
		    /// as eQuadsize, and FillResCombo swaps it for eQuadsize on IP cameras.
		    /// </summary>
		    eDisable = 0,
		    eFullSize = 1,
		    eFullQuadsize = 2,
		    eQuadsize = 3,
		    eQCIFSize = 4,
		    eDCIFSize = 5,
		    eHalf1080Psize = 6,
		    e1080PSize = 7,
		    e720PSize = 8,
		    eVGASize = 9,
		    eQVGASize = 10,
		    eHVGASize = 11
		}
		
		/// <summary>
		/// Filter passed to the ADCBank totals. GetMaxFPS asks only for csAnalog so that IP cameras
		/// do not use up a bank's analog frame budget.
		/// </summary>
		public enum EnumChannelSource : int
		{
		    csAll = -1,
		    csAnalog = 1,
		    csNetwork = 2
		}
		
		/// <summary>
		/// Selects NTSC or PAL rows in InitResolution and the 30 or 25 fps ceiling in GetMaxFPS.
		/// </summary>
		public enum EnumCameraType : int
		{
		    eNTSC = 0,
		    ePAL = 1
		}
		
		/// <summary>
		/// The DVRBoard setter maps each value to a bank count and a cameras-per-bank count.
		/// InitResolution picks the resolution tables from it.
		/// </summary>
		public enum EnumLanlanexBoards : int
		{
		    // Do not change the order!!
		    eMIS8,
		    eMIS16,
		    eMID8,
		    eMID16,
		    eHICAP50,
		    eHICAP100,
		    eHICAP200,
		    eZEUS16,
		    eHICAP25,
		    eOVRLTE16,
		    eHERA,
		    eXECAP200,
		    eXECAP100,
		    eXECAP50,
		    /// <summary>
		    /// Default board for a new control, so the constructor's first InitResolution builds
		    /// the two-entry default table.
		    /// </summary>
		    eNOCARD,
		    eACTI4100,
		    eXED4010,
		    eXED4020,
		    eXED4040,
		    eHIKx,      //Hikvision DS-4xxx compresssion cards
		    eCPROHV4000,
		    eCPROHD4000,
		    // Board types the client reads from recorders; the boards above have no settings tables for them.
		    eBOARD_INTEL_EZ_DVR_8,
		    eBOARD_INTEL_EZ_DVR_16,
		    eBOARD_VGA_8,
		    eBOARD_VGA_16,
		    eBOARD_IPCAMERA_PLUGIN,
		    eBOARD_ZEUS_X_DIGITAL,
		    NTSC,
		    BOARD_KEB,
		    BOARD_J02_Integrated_4,
		    Edgeware,
		    SimulationBoard,
		    eEBH8P_Helix,
		    eSTrapDSPFamily
		}
		
		/// <summary>
		/// All four values are above 30. ChannelIndex2FPS therefore maps them to -1 and never reads
		/// them as frame rates, and the speed handler can switch on them.
		/// </summary>
		public enum EnumConstStrings : int
		{
		    eINACTIVE_CAMERA_STRING = 1001,
		    eRECORDING_DISABLED_STRING = 1002,
		    eENABLE_RECORDING_STRING = 1003,
		    eDISABLE_RECORDING_STRING = 1004
		}
		
		#endregion Public Enumerators
		
		#region Public Non-Persistent Field Declarations
		
		//-------------------------------------------------------------------------
		//
		// Non-Persistent Field Declarations.
		//
		//-------------------------------------------------------------------------
		
		public int g_nADCBanks;
		/// <summary>
		/// Only the value 1 adds the network bank in Initialize and FillCameraCombos. Initialize
		/// also adds it to the tab count it keeps visible.
		/// </summary>
		public int g_nADCExBanks;
		public EnumCameraType g_eCameraType;
		/// <summary>
		/// Holds the board last given to DVRBoard. InitResolution and ChannelFillFPSCombo branch on
		/// it.
		/// </summary>
		public EnumLanlanexBoards g_eLanlanexBoard = EnumLanlanexBoards.eNOCARD;
		/// <summary>
		/// Size of the network slot table and of the network bank. It is also the cap that
		/// LetExIPCamera enforces on enabled IP cameras past the hardware count.
		/// </summary>
		public int g_nRegIPCameras;
		public int g_nRegALCameras;
		/// <summary>
		/// Boundary between hardware camera numbers, which map arithmetically to analog banks, and
		/// higher numbers, which always go to the network bank.
		/// </summary>
		public int g_nHWCameras;
		public int g_nCameras;
		/// <summary>
		/// Any DVRBoard assignment overwrites this field. CamerasPerBank must be set after DVRBoard
		/// to take effect.
		/// </summary>
		public int g_nMaxCamsPerBank = 16;
		
		
		//-------------------------------------------------------------------------
		//
		// Non-Persistent Private Field Declarations.
		//
		//-------------------------------------------------------------------------
		
		readonly List<ADCBank> m_colADCBanks = new List<ADCBank>();
		/// <summary>
		/// One slot per registered IP camera. Camera is the zero-based camera number or -1 when
		/// free, and the slot's index is the camera's index inside the network bank.
		/// </summary>
		IPCameras[] m_nIPCameras;
		/// <summary>
		/// Per-camera flags indexed by zero-based camera number and sized g_nCameras in Initialize.
		/// Any camera number at or above g_nCameras is out of range here.
		/// </summary>
		IPCameraEnable[] m_bIPCameras;
		/// <summary>
		/// Number of analog banks Initialize built. It is also the list index and tab index of the
		/// network bank when one exists.
		/// </summary>
		int m_nShowHDBanks;
		
		/// <summary>
		/// Nesting depth behind Loading. Every Loading = true needs a matching Loading = false, or
		/// the combo handlers stay muted.
		/// </summary>
		int m_nLoadingRefCount;
		/// <summary>
		/// Bank index of the first narrower slot on the combined boards. Bank indexes from here up
		/// to g_n43xxCardChannelTotalNum / 4 further use the Ex resolution table.
		/// </summary>
		public int g_n43xxCardSlotNum;
		public int g_n43xxCardChannelTotalNum;
		
		/// <summary>
		/// These arrays index the designer controls by tab position, so element i belongs to bank
		/// i. There are five of each, which caps the total number of tabs at five.
		/// </summary>
		readonly VigilComboBox[] cboCamera;
		readonly VigilComboBox[] cboResolution;
		readonly VigilComboBox[] cboSpeed;
		
		readonly Label[] lblCamera;
		readonly Label[] lblResolution;
		readonly Label[] lblSpeed;
		
		readonly GroupBox[] fraSettings;
		
		#endregion Non-Persistent Field Declarations
		
		#region Private Structs
		/// <summary>
		/// bEnabled marks the camera as an IP camera. bAdd records that LetExIPCamera granted it a
		/// network slot beyond the hardware count, and GetExIPCamera checks that before it reads
		/// the camera.
		/// </summary>
		private struct IPCameraEnable
		{
			public bool bEnabled;
			public bool bOverHWNum;
			public bool bAdd;
		}
		
		/// <summary>
		/// Slot entry of the network table; Camera -1 means the slot is free.
		/// </summary>
		private struct IPCameras
		{
		    public int Camera;
		    public bool bEnabled;
		}
		#endregion Private Structs
		
		#region Constructor
		
		/// <summary>
		/// Runs Global.Reset first because the resolution tables and board flags live in Global and
		/// are shared, not per instance.
		/// </summary>
		public Channels()
		{
			Global.Reset();
			//-------------------------------------------------------------------------
		    // Call the InitializeComponent() so that the Editor will be able to see
		    // and use the controls on the form.
		    //-------------------------------------------------------------------------
			InitializeComponent();
			Global.g_nBitsPerPixel = 16;
			// Builds the default board's two NTSC rows, because the board and camera type still
			// hold their defaults. Setting CameraType later rebuilds them.
			InitResolution(false);
			
			// The arrays must be filled before the loop below, which wires handlers by tab index.
			cboCamera = new[] { cboCamera1, cboCamera2, cboCamera3, cboCamera4, cboCamera5 };
			cboResolution = new[] { cboResolution1, cboResolution2, cboResolution3, cboResolution4, cboResolution5 };
			cboSpeed = new[] { cboSpeed1, cboSpeed2, cboSpeed3, cboSpeed4, cboSpeed5 };
			
			lblCamera = new[] { lblCamera1, lblCamera2, lblCamera3, lblCamera4, lblCamera5 };
			lblResolution = new[] { lblResolution1, lblResolution2, lblResolution3, lblResolution4, lblResolution5 };
			lblSpeed = new[] { lblSpeed1, lblSpeed2, lblSpeed3, lblSpeed4, lblSpeed5 };
			
			fraSettings = new[] { fraSettings1, fraSettings2, fraSettings3, fraSettings4, fraSettings5 };
			
			// The loop uses TabCount, which is five here because no tab has been hidden yet. Each
			// tab's three combos get the shared handlers, which find their bank from the combo's
			// Tag.
			for(int i = 0; i < SSTab1.TabCount; i++)
			{
				cboCamera[i].SelectedIndexChanged += SelectedIndexChanged_cboCamera;
				cboResolution[i].SelectedIndexChanged += SelectedIndexChanged_cboResolution;
				cboSpeed[i].SelectedIndexChanged += SelectedIndexChanged_cboSpeed;
				
				lblCamera[i].Text = Languages.GetLanString("IDS_CAMERA") + ":";
				lblResolution[i].Text = Languages.GetLanString("IDS_CAPTURERESOLUTION") + ":";
				lblSpeed[i].Text = Languages.GetLanString("IDS_MAX_RECORDING_SPEED") + ":";
				fraSettings[i].Text = Languages.GetLanString("IDS_SETTINGS") + ":";
			}
		}
		
		#endregion Constructor
		
		#region Persistent Properties
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// DVRBoard	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public EnumLanlanexBoards DVRBoard
		{
			get
			{
				return g_eLanlanexBoard;
			}
			set
			{
				// Set the board before CameraType. The CameraType setter calls InitResolution,
				// which reads g_eLanlanexBoard and the Hik flags set here.
				g_eLanlanexBoard = value;
				Global.g_bHik = (value == EnumLanlanexBoards.eHIKx);
				Global.g_bCpro = (value == EnumLanlanexBoards.eCPROHD4000 || value == EnumLanlanexBoards.eCPROHV4000);
				Global.g_bCproHD4000 = (value == EnumLanlanexBoards.eCPROHD4000);
				Global.g_bCproHV4000 = (value == EnumLanlanexBoards.eCPROHV4000);
				// Boards with no case of their own fall into the default group and get zero banks,
				// so Initialize builds no analog bank for them.
				switch(g_eLanlanexBoard)
				{
					case EnumLanlanexBoards.eHIKx:
						g_nADCBanks = 4;
						g_nMaxCamsPerBank = 8;
						break;
					
					default:
					case EnumLanlanexBoards.eMIS8:
					case EnumLanlanexBoards.eMIS16:
					case EnumLanlanexBoards.eMID8:
					case EnumLanlanexBoards.eMID16:
					case EnumLanlanexBoards.eHERA:
						g_nADCBanks = 0;
						g_nMaxCamsPerBank = 0;
						break;
					
					case EnumLanlanexBoards.eZEUS16:
					case EnumLanlanexBoards.eACTI4100:
					case EnumLanlanexBoards.eXED4010:
					case EnumLanlanexBoards.eXED4020:
					case EnumLanlanexBoards.eXED4040:
						g_nADCBanks = 0;
						g_nMaxCamsPerBank = 0;
						break;
					
					case EnumLanlanexBoards.eXECAP200:
					case EnumLanlanexBoards.eXECAP100:
					case EnumLanlanexBoards.eXECAP50:
						g_nADCBanks = 0;
						g_nMaxCamsPerBank = 0;
						break;
					
					// With no card the control still shows four analog banks of 32 cameras each.
					case EnumLanlanexBoards.eNOCARD:
						g_nADCBanks = 4;
						g_nMaxCamsPerBank = 32;
						break;
					
					case EnumLanlanexBoards.eCPROHV4000:
					case EnumLanlanexBoards.eCPROHD4000:
						g_nADCBanks = 1;
						g_nMaxCamsPerBank = 16;
						break;
				}
		
				// Global.g_nBitsPerPixel is reset on every board change, so the value set in the
				// constructor lasts only until DVRBoard is first assigned.
				if(g_eLanlanexBoard == EnumLanlanexBoards.eHIKx)
				{
					Global.g_nBitsPerPixel = 1;
				}
				else
				{
					Global.g_nBitsPerPixel = 16;
				}
			}
		}
		
		/// <summary>
		/// The name is compared against fixed strings in InitResolution, FillResCombo,
		/// FillCameraDetails and SetCameraResolution. It must be set before CameraType to choose
		/// the right resolution rows.
		/// </summary>
		public string HIKBoardName
		{
			get
			{
				return Global.g_sHikBoardName;
			}
			set
			{
				Global.g_sHikBoardName = value;
			}
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// CamerasPerBank	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public int CamerasPerBank
		{
			// Write-only override of the value DVRBoard chose. Initialize, CameraToBank and
			// FillCameraCombos all divide or multiply by it.
			set
			{
				g_nMaxCamsPerBank = value;
			}
		}
		
		public int ADCBanks
		{
			get
			{
				return g_nADCBanks;
			}
			set
			{
				g_nADCBanks = value;
			}
		}
		
		public int ADCExBanks
		{
			get
			{
				return g_nADCExBanks;
			}
			set
			{
				g_nADCExBanks = value;
			}
		}
		
		/// <summary>
		/// Together with HIKNonRealTime this selects the single-resolution mode on eHIKx. With
		/// support set and non-real-time off, resolutions are forced to eQuadsize.
		/// </summary>
		public bool HIKSupportNonRealTime
		{
			set
			{
				Global.g_bHikSupportNonRealTime = value;
			}
		}
		
		public bool HIKNonRealTime
		{
			set
			{
				Global.g_bHikNonRealTime = value;
			}
		}
		
		/// <summary>
		/// Assigning this rebuilds the shared resolution tables at once. Board and board name must
		/// already be set.
		/// </summary>
		public EnumCameraType CameraType
		{
			get
			{
				return g_eCameraType;
			}
			set
			{
				g_eCameraType = value;
				InitResolution(true);
			}
		}
		
		/// <summary>
		/// Per-bank analog frame budget that GetMaxFPS shares among the recording cameras of a
		/// bank.
		/// </summary>
		public int MaxFPSPerBank
		{
			get
			{
				return Global.g_nMaxFPSPerBank;
			}
			set
			{
				Global.g_nMaxFPSPerBank = value;
			}
		}
		
		public int MaxFPSHiResPerBank
		{
			get
			{
				return Global.g_nMaxFPSHiResPerBank;
			}
			set
			{
				Global.g_nMaxFPSHiResPerBank = value;
			}
		}
		
		/// <summary>
		/// Must be set before Initialize, which sizes the slot table and the network bank from it.
		/// </summary>
		public int RegIPCamerasNum
		{
			get
			{
				return g_nRegIPCameras;
			}
			set
			{
				g_nRegIPCameras = value;
			}
		}
		
		public int RegALCamerasNum
		{
			get
			{
				return g_nRegALCameras;
			}
			set
			{
				g_nRegALCameras = value;
			}
		}
		
		/// <summary>
		/// Must be set before Initialize and before any camera accessor, because it decides analog
		/// or network placement.
		/// </summary>
		public int HWCamerasNum
		{
			get
			{
				return g_nHWCameras;
			}
			set
			{
				g_nHWCameras = value;
			}
		}
		#endregion Persistent Properties
		
		#region Private Properties
		
		/// <summary>
		/// Handlers test this instead of a plain flag, so nested Loading sections do not unmute
		/// events early.
		/// </summary>
		bool Loading
		{
			get
			{
				// In the original code, it was implemented as a boolean.  This implementation
				// provides something similar, but in a re-entrant way.
				return (m_nLoadingRefCount > 0);
			}
			set
			{
				if(value == true)
				{
					m_nLoadingRefCount++;
				}
				else
				{
					m_nLoadingRefCount--;
				}
			}
		}
		
		#endregion Private Properties
		
		#region Public Properties
		
		/// <summary>
		/// Must be set before Initialize, which sizes m_bIPCameras and the analog banks from it.
		/// </summary>
		public int CamerasNum
		{
			get
			{
				return g_nCameras;
			}
			set
			{
				g_nCameras = value;
			}
		}
		
		#endregion Public Properties
		
		#region Private Methods
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// GetExIPCamera	Function.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		bool GetExIPCamera(int nCamera)
		{
			// Cameras below the hardware count are always readable. Higher numbers are readable
			// only after LetExIPCamera has granted them a network slot.
			return !(nCamera >= g_nHWCameras && !m_bIPCameras[nCamera].bAdd);
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// LetExIPCamera	Function.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		bool LetExIPCamera(int nCamera)
		{
			int nHwCam;
			bool lRetVal;
			
			// Hardware-range cameras are always accepted. Past the hardware count, the camera gets
			// a slot only if the IP cameras already counted leave room under g_nRegIPCameras.
			if(!(nCamera < g_nHWCameras))
			{
				nHwCam = 0;
				// Counts every enabled IP camera across all cameras.
				for(int i = 0; i < g_nCameras; i++)
				{
					if(m_bIPCameras[i].bEnabled)
					{
						nHwCam++;
					}
				}
				// Leaves this camera itself out, so calling it again for an already enabled camera
				// does not count it twice.
				if(m_bIPCameras[nCamera].bEnabled)
				{
					nHwCam--;
				}
				// Adds the cameras between the hardware count and this one that hold a granted but
				// not enabled slot. For example, with 16 hardware cameras and 4 registered, three
				// enabled cameras plus one granted camera 17 make 4, so camera 18 is refused.
				for(int i = g_nHWCameras; i < nCamera; i++)
				{
					if(m_bIPCameras[i].bAdd && !m_bIPCameras[i].bEnabled)
					{
						nHwCam++;
					}
				}
				if(nHwCam < g_nRegIPCameras)
				{
					m_bIPCameras[nCamera].bAdd = true;
					lRetVal = true;
				}
				else
				{
					m_bIPCameras[nCamera].bAdd = false;
					lRetVal = false;
				}
			}
			else
			{
				lRetVal = true;
			}
			
			return lRetVal;
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// CameraToBank	Function.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		int CameraToBank(ref int nCamera, bool bIPCamera = false, bool bPostAdd = false)
		{
			int nRetVal;
			// The stored bEnabled flag sends a camera to the network bank even when bIPCamera is
			// false. This is why SetIPCamera must run before the other setters for a
			// hardware-range IP camera.
			bool bRealIPCamera = (bIPCamera || m_bIPCameras[nCamera].bEnabled);
		
			if(bRealIPCamera)
			{
				// Equal to m_nShowHDBanks, the list index of the network bank that follows the
				// analog banks.
				nRetVal = m_nShowHDBanks - 1 + 1;
				nCamera = IPCameraToBank(nCamera, bRealIPCamera, bPostAdd);
			}
			else
			{
				if(nCamera < g_nHWCameras)
				{
					// Plain division and remainder. With 16 cameras per bank, camera 20 becomes
					// bank 1 and index 4.
					nRetVal = (int)Math.Truncate((double)(nCamera / g_nMaxCamsPerBank));
					nCamera = nCamera % g_nMaxCamsPerBank;
				}
				else
				{
					// Numbers past the hardware count always go to the network bank, whatever
					// their IP flag.
					nRetVal = m_nShowHDBanks - 1 + 1;
					nCamera = IPCameraToBank(nCamera, bRealIPCamera, bPostAdd);
				}
			}
			return nRetVal;
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// IPCameraToBank	Function.
	    '//
	    '//-------------------------------------------------------------------------
	    */
	    private int IPCameraToBank(int nCamera, bool bEnabled, bool bPostAdd)
		{
			int bankNum = 0;
			bool bFound = false;
			bool bPostCreatedSlot = false;
			int nHighestCamNum = -1;
			int i;
		
			// Reuses the slot that already holds this camera and updates its enabled state, so
			// repeated calls keep the same in-bank index.
			for(i = 0; i < g_nRegIPCameras; i++)
			{
				if(m_nIPCameras[i].Camera == nCamera)
				{
					m_nIPCameras[i].bEnabled = bEnabled;
					bankNum = i;
					bFound = true;
					break;
				}
			}
		
			// No slot holds the camera yet, so one is claimed. The rule for which slot depends on
			// whether the camera is past the hardware count and on bPostAdd.
			if(!bFound)
			{
				for(i = 0; i < g_nRegIPCameras; i++)
				{
					// Cameras past the hardware count take only a free slot (Camera == -1) and
					// never take over an occupied one.
					if(nCamera >= g_nHWCameras)
					{
						if(m_nIPCameras[i].Camera == -1)
						{
							m_nIPCameras[i].bEnabled = bEnabled;
							m_nIPCameras[i].Camera = nCamera;
							break;
						}
						continue;
					}
					else
					{
						// Post-add takes a free slot if the loop reaches one first. Otherwise it
						// notes the camera of the first occupied, disabled slot so that slot can
						// be reused below.
						if(bPostAdd)
						{
							if(m_nIPCameras[i].Camera == -1)
							{
								m_nIPCameras[i].bEnabled = bEnabled;
								m_nIPCameras[i].Camera = nCamera;
								bPostCreatedSlot = true;
								break;
							}
							if(m_nIPCameras[i].Camera > nHighestCamNum && !m_nIPCameras[i].bEnabled)
							{
								nHighestCamNum = m_nIPCameras[i].Camera;
								bPostCreatedSlot = false;
								break;
							}
						}
						else
						{
							// Without post-add, a hardware-range camera takes the first slot that
							// is free or belongs to a disabled camera.
							if(m_nIPCameras[i].Camera == -1 || !m_nIPCameras[i].bEnabled)
							{
								m_nIPCameras[i].bEnabled = bEnabled;
								m_nIPCameras[i].Camera = nCamera;
								break;
							}
						}
					}
				}
				// Finds the slot whose camera was noted in the post-add search and rebinds it to
				// this camera.
				if(bPostAdd && !bPostCreatedSlot)
				{
					for(i = 0; i < g_nRegIPCameras; i++)
					{
						if(m_nIPCameras[i].Camera == nHighestCamNum)
						{
							break;
						}
					}
					m_nIPCameras[i].bEnabled = bEnabled;
					m_nIPCameras[i].Camera = nCamera;
				}

				// After a break, i is the claimed slot, and that slot is the camera's index in the
				// network bank.
				bankNum = i;
			}

			return bankNum;
		}
		#endregion Private Methods
		
		#region Public Methods
		
		#region Channels Internal Properties
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// IPCamera	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		public bool GetIPCamera(int nCamera)
		{
			// Cameras past the hardware count that hold no granted slot report false without
			// touching the banks.
			bool lRetVal;
			if(GetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				lRetVal = m_colADCBanks[nBank].Cameras[nCamera].IPCamera;
			}
			else
			{
				lRetVal = false;
			}
			return lRetVal;
		}
		
		public void SetIPCamera(int nCamera, bool bIPCamera)
		{
			if(LetExIPCamera(nCamera))
			{
				// Captured before CameraToBank rewrites nCamera into an in-bank index. It is
				// stored one-based as RealCameraNum, which FillCameraCombos shows for the network
				// bank.
				int nRealCamNum = nCamera;
				// The flags are written before CameraToBank, which reads bEnabled to choose
				// between analog and network placement.
				m_bIPCameras[nCamera].bEnabled = bIPCamera;
				m_bIPCameras[nCamera].bOverHWNum = nCamera >= g_nHWCameras;
				int nBank = CameraToBank(ref nCamera, bIPCamera);
				m_colADCBanks[nBank].Cameras[nCamera].IPCamera = bIPCamera;
				m_colADCBanks[nBank].Cameras[nCamera].RealCameraNum = nRealCamNum + 1;
			}
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// ActiveCamera	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public bool GetActiveCamera(int nCam)
		{
			bool lRetVal;
			if(GetExIPCamera(nCam))
			{
				int nBank = CameraToBank(ref nCam);
				lRetVal = m_colADCBanks[nBank].Cameras[nCam].Active;
			}
			else
			{
				lRetVal = false;
			}
			return lRetVal;
		}
		
		/// <summary>
		/// Like the other setters, this silently ignores a camera past the hardware count when
		/// LetExIPCamera refuses it a slot.
		/// </summary>
		public void SetActiveCamera(int nCam, bool bActive)
		{
			if(LetExIPCamera(nCam))
			{
				int nBank = CameraToBank(ref nCam);
				m_colADCBanks[nBank].Cameras[nCam].Active = bActive;
			}
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// CameraName	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public string GetCameraName(int nCamera)
		{
			string sRetVal;
			if(GetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				sRetVal = m_colADCBanks[nBank].Cameras[nCamera].CameraName;
			}
			else
			{
				sRetVal = "";
			}
			return sRetVal;
		}
		
		public void SetCameraName(int nCamera, string sCamName)
		{
			if(LetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				m_colADCBanks[nBank].Cameras[nCamera].CameraName = sCamName;
			}
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// MPEGIPCamera	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public bool GetMPEGIPCamera(int nCamera)
		{
			bool lRetVal;
			
			if(GetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				lRetVal = m_colADCBanks[nBank].Cameras[nCamera].MPEGIPCamera;
			}
			else
			{
				lRetVal = false;
			}
			return lRetVal;
		}
		
		public void SetMPEGIPCamera(int nCamera, bool bMPEGIPCamera)
		{
			if(LetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				m_colADCBanks[nBank].Cameras[nCamera].MPEGIPCamera = bMPEGIPCamera;
			}
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// ChannelCaptureFPS	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public double GetChannelCaptureFPS(int nCamera)
		{
			double sngRetVal;
			// Returns -1 both for a camera with no granted slot and, through
			// GetChannelCaptureFPSByBank, for an inactive camera.
			if(GetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				sngRetVal = GetChannelCaptureFPSByBank(nBank, nCamera);
			}
			else
			{
				sngRetVal = -1;
			}
			return sngRetVal;
		}
		
		public void SetChannelCaptureFPS(int nCamera, double dCapFPS)
		{
			if(LetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				SetChannelCaptureFPSByBank(nBank, nCamera, dCapFPS);
			}
		}
		
		double GetChannelCaptureFPSByBank(int nBank, int nCamera)
		{
			double sngRetVal;
			
			// Inactive cameras report -1 whatever CaptureFPS holds.
			if(m_colADCBanks[nBank].Cameras[nCamera].Active)
			{
				sngRetVal = m_colADCBanks[nBank].Cameras[nCamera].CaptureFPS;
			}
			else
			{
				sngRetVal = -1;
			}
			return sngRetVal;
		}
		
		void SetChannelCaptureFPSByBank(int nBank, int nCamera, double dCapFPS)
		{
			m_colADCBanks[nBank].Cameras[nCamera].CaptureFPS = dCapFPS;
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// ChannelResolution	Property.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		public EnumChannelResolutions GetChannelResolution(int nCamera)
		{
			EnumChannelResolutions eRetVal;
			
			if(GetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				eRetVal = m_colADCBanks[nBank].Cameras[nCamera].Resolution;
				// A stored eDisable is reported as eQuadsize, so callers never see eDisable.
				if(eRetVal == EnumChannelResolutions.eDisable)
				{
					eRetVal = EnumChannelResolutions.eQuadsize;
				}
				else if(Global.g_bHik && Global.g_bHikSupportNonRealTime && !Global.g_bHikNonRealTime)
				{
					eRetVal = EnumChannelResolutions.eQuadsize;
				}
			}
			else
			{
				eRetVal = EnumChannelResolutions.eQuadsize;
			}
			return eRetVal;
		}
		
		public void SetChannelResolution(int nCamera, EnumChannelResolutions eRes)
		{
			if(LetExIPCamera(nCamera))
			{
				int nBank = CameraToBank(ref nCamera);
				// In the eHIKx single-resolution mode, every requested resolution is stored as
				// eQuadsize.
				if(Global.g_bHik && Global.g_bHikSupportNonRealTime && !Global.g_bHikNonRealTime)
				{
					eRes = EnumChannelResolutions.eQuadsize;
				}
				m_colADCBanks[nBank].Cameras[nCamera].Resolution = eRes;
			}
		}
		
		#endregion Channels Internal Properties
		
		/// <summary>
		/// Rebuilds all per-camera state from the counts and board values set beforehand, so any
		/// settings stored earlier are discarded. Loading is held for the whole rebuild so tab
		/// changes do not trigger FillCameraDetails.
		/// </summary>
		public void Initialize()
		{
			int nBanksToShow;
			
			// New arrays start with Camera 0, so the loop below marks every slot free with -1.
			m_nIPCameras = new IPCameras[g_nRegIPCameras];
			m_bIPCameras = new IPCameraEnable[g_nCameras];
			m_colADCBanks.Clear();
			m_nShowHDBanks = 0;
			
			Loading = true;
			
			// Clear the IPCameras array
			for(int i = 0; i < g_nRegIPCameras; i++)
			{
				m_nIPCameras[i].Camera = -1;
				m_nIPCameras[i].bEnabled = false;
			}
			
			// Analog banks exist only when the board gives g_nADCBanks above zero.
			if(g_nADCBanks > 0)
			{
				if(g_nCameras > g_nHWCameras)
				{
					m_nShowHDBanks = g_nADCBanks;
				}
				else if(g_nCameras > g_nMaxCamsPerBank)
				{
					// Rounds up the division. With 20 cameras and 16 per bank, the remainder 4
					// makes two banks.
					m_nShowHDBanks = (g_nCameras % g_nMaxCamsPerBank) == 0 ? (g_nCameras / g_nMaxCamsPerBank) : ((g_nCameras / g_nMaxCamsPerBank) + 1);
				}
				else
				{
					m_nShowHDBanks = 1;
				}
				
				// Each built bank gets a full set of cameras, except the last of a partly filled
				// range. In the 20-camera example, bank 0 gets 16 cameras and bank 1 gets 20 % 16
				// = 4.
				for(int i = 0; i < m_nShowHDBanks; i++)
				{
					// When there are more cameras than hardware inputs, every bank is built full.
					if(g_nCameras > g_nHWCameras)
					{
						nBanksToShow = g_nMaxCamsPerBank;
					}
					else if(i < System.Math.Truncate((decimal)g_nCameras / (decimal)g_nMaxCamsPerBank))
					{
						nBanksToShow = g_nMaxCamsPerBank;
					}
					else
					{
						// Reached only for the last bank, because the previous branch covers all
						// banks below g_nCameras / perBank.
						nBanksToShow = g_nCameras % g_nMaxCamsPerBank;
					}
					var nADCBank = new ADCBank();
					m_colADCBanks.Add(nADCBank);
					for(int j = 0; j < nBanksToShow; j++)
					{
						var nCamera = new Camera();
						m_colADCBanks[i].Cameras.Add(nCamera);
					}
				}
			}
			
			// The network bank follows the analog banks with one Camera per registered IP slot,
			// matching the slot index IPCameraToBank returns.
			if(g_nADCExBanks == 1)
			{
				int bankNum = m_nShowHDBanks;
				
				var nADCBank = new ADCBank();
				m_colADCBanks.Add(nADCBank);
				for(int j = 0; j < g_nRegIPCameras; j++)
				{
					var nCamera = new Camera();
					m_colADCBanks[bankNum].Cameras.Add(nCamera);
				}
				
				// The tab at the network bank's index gets the network camera caption instead of a
				// card or bank label.
				SSTab1.TabPages[bankNum].Text = Languages.GetLanString("IDS_NETWORK_CAMERA");
			}
			
			int nMaxTabs = SSTab1.TabCount;
			
			// Tab pages are named one-based in the designer, so with two analog banks plus a
			// network bank, tabPage4 and tabPage5 are hidden.
			for(int i = m_nShowHDBanks + g_nADCExBanks + 1; i <= nMaxTabs; i++)
			{
				string nPageName = "tabPage" + i;
				SSTab1.SetTabPageVisible(nPageName, false);
			}
			// Analog tabs are labelled by board: "Bank n" when the shared eHIKx flag is set,
			// otherwise "Card n".
			for(int i = 0; i < m_nShowHDBanks; i++)
			{
				string sLabel = (Global.g_bHik ? "Bank " : "Card ") + (i + 1);
				SSTab1.TabPages[i].Text = sLabel;
			}
			
			Loading = false;
		}
		
		/// <summary>
		/// Must follow Initialize and the Set* calls, because the item text comes from stored
		/// camera names. Each item's Data is a one-based camera number, which GetCurrentCamera
		/// reads back.
		/// </summary>
		public void FillCameraCombos()
		{
			for(int i = 0; i < m_nShowHDBanks; i++)
			{
				cboCamera[i].Items.Clear();
				for(int j = 0; j < m_colADCBanks[i].Cameras.Count; j++)
				{
					// One-based camera number from bank and position. With 16 per bank, the fourth
					// camera of bank 1 is 20.
					int camNum = i * g_nMaxCamsPerBank + j + 1;
					if(m_colADCBanks[i].Cameras[j].CameraName == null)
					{
						cboCamera[i].Items.Add(new ListComboBoxItemData<string, int>($"({camNum}) - {Languages.GetLanString("IDS_NETWORK_CAMERA")}", camNum));
					}
					else
					{
						cboCamera[i].Items.Add(new ListComboBoxItemData<string, int>($"({camNum}) - {m_colADCBanks[i].Cameras[j].CameraName}", camNum));
					}
				}
				
				// Setting SelectedIndex raises the camera handler, which runs FillCameraDetails
				// for whichever tab is selected at that moment.
				if(cboCamera[i].Items.Count > 0)
				{
					cboCamera[i].SelectedIndex = 0;
				}
			}
			
			// Network entries use the stored real camera number instead of a bank-derived one,
			// because slots are not ordered by camera number.
			if(g_nADCExBanks == 1)
			{
				int i = m_nShowHDBanks;
				
				cboCamera[i].Items.Clear();
				
				for(int j = 0; j < m_colADCBanks[i].Cameras.Count; j++)
				{
					int camNum = m_colADCBanks[i].Cameras[j].RealCameraNum;
					// RealCameraNum is set only by SetIPCamera, so 0 marks a slot never given a
					// camera.
					if(camNum == 0)
					{
						cboCamera[i].Items.Add(new ListComboBoxItemData<string, int>("Not Configured", camNum));
					}
					else
					{
						cboCamera[i].Items.Add(new ListComboBoxItemData<string, int>($"({camNum}) - {m_colADCBanks[i].Cameras[j].CameraName}", camNum));
					}
				}
				
				if(cboCamera[i].Items.Count > 0)
				{
					cboCamera[i].SelectedIndex = 0;
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the selected tab's resolution and speed combos from the Camera picked in that
		/// tab's camera combo. Loading is held so the resulting index changes do not write back as
		/// user edits.
		/// </summary>
		public void FillCameraDetails()
		{
			Loading = true;
			
			// SELECT THE CORRECT RESOLUTION
			string sCapRes = "";
			// The tab index doubles as the bank index, so it needs tabs and banks to line up as
			// Initialize built them.
			int nCurrentBank = SSTab1.SelectedIndex;
			Camera oCurrentCam = m_colADCBanks[nCurrentBank].Cameras[cboCamera[nCurrentBank].SelectedIndex];
			
			if(oCurrentCam.Active)
			{
				// CaptureFPS of zero or below means recording is off. The speed combo then shows
				// only an enable entry while the resolution combo is locked.
				if(oCurrentCam.CaptureFPS > 0)
				{
					cboResolution[nCurrentBank].Enabled = true;
					cboSpeed[nCurrentBank].Enabled = true;
					
					// Fill with the default values
					FillFPSCombo(cboSpeed[nCurrentBank]);
					
					// Added since There are some Capture Card slot has 4 channeles, others has 16 channels.
					if(Global.g_sHikBoardName == "DS4316HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4316HCV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HCV/DS4304HFH")
					{
						// the capture card slot ID is equal to BankID.
						if(nCurrentBank >= g_n43xxCardSlotNum && nCurrentBank < g_n43xxCardSlotNum + (g_n43xxCardChannelTotalNum / 4))
						{
							for(int i = 0; i < Global.g_arrResolutionsEx.Length; i++)
							{
								if(Global.g_arrResolutionsEx[i].PKey == (int)oCurrentCam.Resolution)
								{
									sCapRes = Global.g_arrResolutionsEx[i].Description;
								}
							}
						}
						else
						{
							for(int i = 0; i < Global.g_arrResolutions.Length; i++)
							{
								if(Global.g_arrResolutions[i].PKey == (int)oCurrentCam.Resolution)
								{
									sCapRes = Global.g_arrResolutions[i].Description;
								}
							}
						}
					}
					else
					{
						for(int i = 0; i < Global.g_arrResolutions.Length; i++)
						{
							if(Global.g_arrResolutions[i].PKey == (int)oCurrentCam.Resolution)
							{
								sCapRes = Global.g_arrResolutions[i].Description;
							}
						}
					}
					// Refills the combo and stores the picked resolution on the camera. The search
					// below then selects the row whose text matches the description found above.
					FillResCombo(cboResolution[nCurrentBank]);
					// The loop does not stop at the first match, so with duplicate descriptions
					// the last matching row is selected.
					for(int i = 0; i < cboResolution[nCurrentBank].Items.Count; i++)
					{
						if(cboResolution[nCurrentBank].Items[i].ToString() == sCapRes)
						{
							cboResolution[nCurrentBank].SelectedIndex = i;
						}
					}
					
					// Picks the first rate not above the stored one. For example, a stored 12 fps
					// with rows 30 down to 1 selects the 12 row.
					cboSpeed[nCurrentBank].SelectedIndex = ChannelFPSIndex(cboSpeed[nCurrentBank], oCurrentCam.CaptureFPS);
					
					// Make sure that the current FPS is the same as we have in the combo
					oCurrentCam.CaptureFPS = ChannelIndex2FPS(cboSpeed[nCurrentBank], cboSpeed[nCurrentBank].SelectedIndex);
				}
				else
				{
					// Placeholder Data values lie above 30, so ChannelIndex2FPS reads them as -1
					// and the speed handler can recognise them.
					cboResolution[nCurrentBank].Items.Clear();
					cboResolution[nCurrentBank].Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_RECORDING_DISABLED"), (int)EnumConstStrings.eRECORDING_DISABLED_STRING));
					cboResolution[nCurrentBank].SelectedIndex = 0;
					cboResolution[nCurrentBank].Enabled = false;
					
					cboSpeed[nCurrentBank].Items.Clear();
					cboSpeed[nCurrentBank].Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ENABLE_RECORDING"), (int)EnumConstStrings.eENABLE_RECORDING_STRING));
					cboSpeed[nCurrentBank].SelectedIndex = 0;
					cboSpeed[nCurrentBank].Enabled = true;
				}
			}
			else
			{
				// Inactive cameras get locked placeholders in both combos, and the speed handler
				// maps the inactive entry to -1.
				cboResolution[nCurrentBank].Items.Clear();
				cboResolution[nCurrentBank].Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_INACTIVE_CAMERA"), (int)EnumConstStrings.eINACTIVE_CAMERA_STRING));
				cboResolution[nCurrentBank].SelectedIndex = 0;
				cboResolution[nCurrentBank].Enabled = false;
				
				cboSpeed[nCurrentBank].Items.Clear();
				cboSpeed[nCurrentBank].Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_INACTIVE_CAMERA"), (int)EnumConstStrings.eINACTIVE_CAMERA_STRING));
				cboSpeed[nCurrentBank].SelectedIndex = 0;
				cboSpeed[nCurrentBank].Enabled = false;
			}
			
			Loading = false;
		}
		
		/// <summary>
		/// Returns false when no rate can be offered. The combo then holds only the
		/// disable-recording entry. Either way the combo ends with that entry last and index 0
		/// selected.
		/// </summary>
		bool FillFPSCombo(VigilComboBox cbo)
		{
			bool lRetVal = true;
			int nBank = SSTab1.SelectedIndex;
			Camera oCurrentCam = m_colADCBanks[nBank].Cameras[cboCamera[nBank].SelectedIndex];
			
			// GetMaxFPS also clamps every recording camera's stored rate, so calling it changes
			// settings as well as reading them.
			double sngFPS = GetMaxFPS();
			cbo.Items.Clear();
			// The budget is exhausted. The loop lowers the first camera found above 1 fps by one
			// frame to free room, and then offers 1 fps. It walks every camera of each built
			// analog bank.
			if(sngFPS < 0)
			{
				for(int i = 0; i < m_nShowHDBanks; i++)
				{
					for(int j = 0; j < m_colADCBanks[i].Cameras.Count; j++)
					{
						if(GetChannelCaptureFPSByBank(i, j) > 1)
						{
							SetChannelCaptureFPSByBank(i, j, GetChannelCaptureFPSByBank(i, j) - 1);
							sngFPS = 1;
							break;
						}
					}
					if(sngFPS > 0)
					{
						break;
					}
				}
			}
			// A result of 0 means the selected camera is not recording, so only the disable entry
			// is added.
			if(sngFPS > 0)
			{
				ChannelFillFPSCombo(cbo, (int)sngFPS, g_eLanlanexBoard, oCurrentCam.IPCamera, oCurrentCam.IPCamera && oCurrentCam.MPEGIPCamera, false);
			}
			else
			{
				lRetVal = false;
			}
			// This entry's Data is above 30, so ChannelFPSIndex and ChannelIndex2FPS treat it as
			// -1, the lowest value, and it sorts last.
			cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_DISABLE_RECORDING"), (int)EnumConstStrings.eDISABLE_RECORDING_STRING));
			cbo.SelectedIndex = 0;
			return lRetVal;
		}
		
		/// <summary>
		/// Builds the resolution list for the selected tab's camera and writes the final selection
		/// back to the camera's Resolution, so a stored value absent from the table becomes the
		/// first row.
		/// </summary>
		void FillResCombo(VigilComboBox cbo)
		{
			int nBank = SSTab1.SelectedIndex;
			Camera oCurrentCam = m_colADCBanks[nBank].Cameras[cboCamera[nBank].SelectedIndex];
			
			cbo.Items.Clear();
			// IP cameras get a single set-by-camera row that carries the stored resolution, or
			// eQuadsize in place of eDisable.
			if(oCurrentCam.IPCamera)
			{
				if(oCurrentCam.Resolution != EnumChannelResolutions.eDisable)
				{
					cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_SET_BY_CAMERA"), (int)oCurrentCam.Resolution));
				}
				else
				{
					cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_SET_BY_CAMERA"), (int)EnumChannelResolutions.eQuadsize));
				}
				
				cbo.SelectedIndex = 0;
			}
			else
			{
				// The Ex table is walked with the length of the main table, which works because
				// InitResolution resizes both to the same length.
				for(int i = 0; i < Global.g_arrResolutions.Length; i++)
				{
					// Added since There are some Capture Card slot has 4 channeles, others has 16 channels.
					if(Global.g_sHikBoardName == "DS4316HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4316HCV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HCV/DS4304HFH")
					{
						if(nBank >= g_n43xxCardSlotNum && nBank < g_n43xxCardSlotNum + (g_n43xxCardChannelTotalNum / 4))
						{
							cbo.Items.Add(new ListComboBoxItemData<string, int>(Global.g_arrResolutionsEx[i].Description, Global.g_arrResolutionsEx[i].PKey));
							if(oCurrentCam.Resolution == (EnumChannelResolutions)Global.g_arrResolutionsEx[i].PKey)
							{
								cbo.SelectedIndex = (cbo.Items.Count - 1);
							}
						}
						else
						{
							cbo.Items.Add(new ListComboBoxItemData<string, int>(Global.g_arrResolutions[i].Description, Global.g_arrResolutions[i].PKey));
							if(oCurrentCam.Resolution == (EnumChannelResolutions)Global.g_arrResolutions[i].PKey)
							{
								cbo.SelectedIndex = (cbo.Items.Count - 1);
							}
						}
					}
					else
					{
						cbo.Items.Add(new ListComboBoxItemData<string, int>(Global.g_arrResolutions[i].Description, Global.g_arrResolutions[i].PKey));
						if(oCurrentCam.Resolution == (EnumChannelResolutions)Global.g_arrResolutions[i].PKey)
						{
							cbo.SelectedIndex = (cbo.Items.Count - 1);
						}
					}
				}
			}
			
			// No row matched the stored resolution, so the first row is taken, and the write below
			// stores it.
			if(cbo.SelectedIndex == -1)
			{
				cbo.SelectedIndex = 0;
			}
		
			oCurrentCam.Resolution = (EnumChannelResolutions)((ListComboBoxItemData<string, int>)cbo.SelectedItem).Data;
		}
		
		/// <summary>
		/// Rebuilds the two shared resolution tables for the current board, board name and camera
		/// type. Rows are stored as description, width, height and an EnumChannelResolutions key.
		/// </summary>
		void InitResolution(bool bCleanup)
		{
			int lArraySz;
			
			// Row count: 1 in eHIKx single-resolution mode, 4 for other eHIKx use and for
			// eCPROHD4000, and 2 for every other board, including eCPROHV4000.
			switch(g_eLanlanexBoard)
			{
				case EnumLanlanexBoards.eHIKx:
					if(Global.g_bHikSupportNonRealTime && !Global.g_bHikNonRealTime)
					{
						lArraySz = 1;
					}
					else
					{
						lArraySz = 4;
					}
					break;
				case EnumLanlanexBoards.eCPROHD4000:
					lArraySz = 4;
					break;
				default:
					lArraySz = 2;
					break;
			}
		
			// The tables are Global and shared, so a rebuild first clears the old rows.
			if(bCleanup)
			{
				System.Array.Clear(Global.g_arrResolutions, 0, Global.g_arrResolutions.Length);
				System.Array.Clear(Global.g_arrResolutionsEx, 0, Global.g_arrResolutionsEx.Length);
			}
		
			// Both tables always get the same length and fresh row objects. Branches that fill
			// only the main table leave the Ex rows unfilled.
			System.Array.Resize(ref Global.g_arrResolutions, lArraySz);
			System.Array.Resize(ref Global.g_arrResolutionsEx, lArraySz);
			for(int i = 0; i < lArraySz; i++)
			{
				Global.g_arrResolutions[i] = new CameraResolution();
				Global.g_arrResolutionsEx[i] = new CameraResolution();
			}
			
			// Only the combined eHIKx boards fill the Ex table with different rows. Bank indexes
			// in the narrower slot range read from it.
			switch(g_eLanlanexBoard)
			{
				case EnumLanlanexBoards.eHIKx:
					if(Global.g_bHikSupportNonRealTime && !Global.g_bHikNonRealTime)
					{
						// These are the resolutions supported by the new series DVRs
						if(Global.g_sHikBoardName == "DS4316HCV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HCV/DS4304HFH")
						{
							if( g_eCameraType == EnumCameraType.eNTSC)
							{
								Global.g_arrResolutions[0].FillResolution("352x240", 352, 240, ((int)EnumChannelResolutions.eQuadsize));
								Global.g_arrResolutionsEx[0].FillResolution("352x240", 352, 240, ((int)EnumChannelResolutions.eQuadsize));
							}
							else
							{
								Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, ((int)EnumChannelResolutions.eQuadsize));
								Global.g_arrResolutionsEx[0].FillResolution("352x288", 352, 288, ((int)EnumChannelResolutions.eQuadsize));
							}
						}
						else
						{
							if(g_eCameraType == EnumCameraType.eNTSC)
							{
								Global.g_arrResolutions[0].FillResolution("352x240", 352, 240, ((int)EnumChannelResolutions.eQuadsize));
							}
							else
							{
								Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, ((int)EnumChannelResolutions.eQuadsize));
							}
						}
					}
					else
					{
						// These are the resolutions supported by the old DVRs
						if(Global.g_sHikBoardName == "DS4304HFH")
						{
							if(g_eCameraType == EnumCameraType.eNTSC)
							{
								Global.g_arrResolutions[0].FillResolution("352x240", 352, 240, (int)EnumChannelResolutions.eQuadsize);
								Global.g_arrResolutions[1].FillResolution("528x320", 528, 320, (int)EnumChannelResolutions.eDCIFSize);
								Global.g_arrResolutions[2].FillResolution("960×540", 960, 540, (int)EnumChannelResolutions.eHalf1080Psize);
								Global.g_arrResolutions[3].FillResolution("1920×1080", 1920, 1080, (int)EnumChannelResolutions.e1080PSize);
							}
							else
							{
								Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
								Global.g_arrResolutions[1].FillResolution("528x384", 528, 384, (int)EnumChannelResolutions.eDCIFSize);
								Global.g_arrResolutions[2].FillResolution("960×540", 960, 540, (int)EnumChannelResolutions.eHalf1080Psize);
								Global.g_arrResolutions[3].FillResolution("1920×1080", 1920, 1080, (int)EnumChannelResolutions.e1080PSize);
							}
						}
						else
						{
							if(Global.g_sHikBoardName == "DS4316HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HFV/DS4304HFH")
							{
								if(g_eCameraType == EnumCameraType.eNTSC)
								{
									Global.g_arrResolutions[0].FillResolution("352x240", 352, 240, (int)EnumChannelResolutions.eQuadsize);
									Global.g_arrResolutions[1].FillResolution("528x320", 528, 320, (int)EnumChannelResolutions.eDCIFSize);
									Global.g_arrResolutions[2].FillResolution("960×540", 960, 540, (int)EnumChannelResolutions.eHalf1080Psize);
									Global.g_arrResolutions[3].FillResolution("1920×1080", 1920, 1080, (int)EnumChannelResolutions.e1080PSize);
									Global.g_arrResolutionsEx[0].FillResolution("352x240", 352, 240, (int)EnumChannelResolutions.eQuadsize);
									Global.g_arrResolutionsEx[1].FillResolution("528x320", 528, 320, (int)EnumChannelResolutions.eDCIFSize);
									Global.g_arrResolutionsEx[2].FillResolution("704x240", 704, 240, (int)EnumChannelResolutions.eFullQuadsize);
									Global.g_arrResolutionsEx[3].FillResolution("704x480", 704, 480, (int)EnumChannelResolutions.eFullSize);
								}
								else
								{
									Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
									Global.g_arrResolutions[1].FillResolution("528x384", 528, 384, (int)EnumChannelResolutions.eDCIFSize);
									Global.g_arrResolutions[2].FillResolution("960×540", 960, 540, (int)EnumChannelResolutions.eHalf1080Psize);
									Global.g_arrResolutions[3].FillResolution("1920×1080", 1920, 1080, (int)EnumChannelResolutions.e1080PSize);
									Global.g_arrResolutionsEx[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
									Global.g_arrResolutionsEx[1].FillResolution("528x384", 528, 384, (int)EnumChannelResolutions.eDCIFSize);
									Global.g_arrResolutionsEx[2].FillResolution("704x288", 704, 288, (int)EnumChannelResolutions.eFullQuadsize);
									Global.g_arrResolutionsEx[3].FillResolution("704x576", 704, 576, (int)EnumChannelResolutions.eFullSize);
								}
							}
							else
							{
								if(g_eCameraType == EnumCameraType.eNTSC)
								{
									Global.g_arrResolutions[0].FillResolution("352x240", 352, 240, (int)EnumChannelResolutions.eQuadsize);
									Global.g_arrResolutions[1].FillResolution("528x320", 528, 320, (int)EnumChannelResolutions.eDCIFSize);
									Global.g_arrResolutions[2].FillResolution("704x240", 704, 240, (int)EnumChannelResolutions.eFullQuadsize);
									Global.g_arrResolutions[3].FillResolution("704x480", 704, 480, (int)EnumChannelResolutions.eFullSize);
								}
								else
								{
									Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
									Global.g_arrResolutions[1].FillResolution("528x384", 528, 384, (int)EnumChannelResolutions.eDCIFSize);
									Global.g_arrResolutions[2].FillResolution("704x288", 704, 288, (int)EnumChannelResolutions.eFullQuadsize);
									Global.g_arrResolutions[3].FillResolution("704x576", 704, 576, (int)EnumChannelResolutions.eFullSize);
								}
							}
						}
					}
					break;
					
				// eCPROHV4000 uses the default row count of 2, which matches the two rows it
				// fills.
				case EnumLanlanexBoards.eCPROHV4000:
					if(g_eCameraType == EnumCameraType.eNTSC)
					{
						Global.g_arrResolutions[0].FillResolution("360x240", 360, 240, (int)EnumChannelResolutions.eQuadsize);
						Global.g_arrResolutions[1].FillResolution("720x480", 720, 480, (int)EnumChannelResolutions.eFullSize);
					}
					else
					{
						Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
						Global.g_arrResolutions[1].FillResolution("704x576", 704, 576, (int)EnumChannelResolutions.eFullSize);
					}
					break;
				case EnumLanlanexBoards.eCPROHD4000:
					if(g_eCameraType == EnumCameraType.eNTSC)
					{
						Global.g_arrResolutions[0].FillResolution("360x240", 360, 240, (int)EnumChannelResolutions.eQuadsize);
						Global.g_arrResolutions[1].FillResolution("720x480", 720, 480, (int)EnumChannelResolutions.eFullSize);
						Global.g_arrResolutions[2].FillResolution("1280×720", 1280, 720, (int)EnumChannelResolutions.e720PSize);
						Global.g_arrResolutions[3].FillResolution("1920×1080", 1920, 1080, (int)EnumChannelResolutions.e1080PSize);
					}
					else
					{
						Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
						Global.g_arrResolutions[1].FillResolution("704x576", 704, 576, (int)EnumChannelResolutions.eFullSize);
						Global.g_arrResolutions[2].FillResolution("1280×720", 1280, 720, (int)EnumChannelResolutions.e720PSize);
						Global.g_arrResolutions[3].FillResolution("1920×1080", 1920, 1080, (int)EnumChannelResolutions.e1080PSize);
					}
					break;
				// All other boards get one quarter-size row and one full row, keyed eQuadsize and
				// eFullQuadsize.
				default:
					if(g_eCameraType == EnumCameraType.eNTSC)
					{
						Global.g_arrResolutions[0].FillResolution("352x240", 352, 240, (int)EnumChannelResolutions.eQuadsize);
						Global.g_arrResolutions[1].FillResolution("704x480", 704, 480, (int)EnumChannelResolutions.eFullQuadsize);
					}
					else
					{
						Global.g_arrResolutions[0].FillResolution("352x288", 352, 288, (int)EnumChannelResolutions.eQuadsize);
						Global.g_arrResolutions[1].FillResolution("704x576", 704, 576, (int)EnumChannelResolutions.eFullQuadsize);
					}
					break;
			}
		}
		
		/// <summary>
		/// Selects the tab and the combo row of a zero-based camera number and refreshes the
		/// combos. Cameras without a granted network slot only get inactive placeholders.
		/// </summary>
		public void SetCurrentCamera(int nCam)
		{
			// The one-based form is written into the selected item's Data, so GetCurrentCamera
			// returns nCam for this camera afterwards.
			int nCamNum = nCam + 1;
		
			if(GetExIPCamera(nCam))
			{
				SSTab1.Visible = true;
				int nBank = CameraToBank(ref nCam);
				// Changing the tab raises SSTab1_SelectedIndexChanged, which also refreshes the
				// combos unless Loading is held.
				SSTab1.SelectedIndex = nBank;
				// The combo row equals the in-bank index from CameraToBank. This holds because
				// FillCameraCombos adds one row per camera in bank order.
				cboCamera[nBank].SelectedIndex = nCam;
				((ListComboBoxItemData<string, int>)cboCamera[nBank].SelectedItem).Data = nCamNum;
				FillCameraDetails();
			}
			else
			{
				// Uses the controls of tab g_nADCBanks. Placeholder selections are wrapped in
				// Loading so the handlers ignore them.
				int nBank = g_nADCBanks;
				cboResolution[nBank].Items.Clear();
				cboResolution[nBank].Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_INACTIVE_CAMERA"), (int)EnumConstStrings.eINACTIVE_CAMERA_STRING));
				Loading = true;
				cboResolution[nBank].SelectedIndex = 0;
				Loading = false;
				cboResolution[nBank].Enabled = false;
				
				cboSpeed[nBank].Items.Clear();
				cboSpeed[nBank].Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_INACTIVE_CAMERA"), (int)EnumConstStrings.eINACTIVE_CAMERA_STRING));
				Loading = true;
				cboSpeed[nBank].SelectedIndex = 0;
				Loading = false;
				cboSpeed[nBank].Enabled = false;
			}
		}
		
		public int GetCurrentCamera()
		{
			// Converts the one-based Data of the selected camera row to zero-based. A "Not
			// Configured" network row gives -1.
			return ((ListComboBoxItemData<string, int>)cboCamera[SSTab1.SelectedIndex].SelectedItem).Data - 1;
		}
		
		/// <summary>
		/// Returns a bitrate figure for the camera from the hardware ID, or else from the board
		/// flags. The last fallback shares 4000 among the recording analog cameras of the camera's
		/// bank.
		/// </summary>
		public int HikChannelMaxBitrate(int nCamera, string sHardwareID = "")
		{
			int nBank = CameraToBank(ref nCamera);
			// Counts only analog cameras whose Recording is set, and only in this camera's bank.
			int lRecordingCameras = 0;
			int lRetVal;
		
			// Count the recording cameras in this bank
			for(int i = 0; i < m_colADCBanks[nBank].Cameras.Count(); i++)
			{
				if(!m_colADCBanks[nBank].Cameras[i].IPCamera && m_colADCBanks[nBank].Cameras[i].Recording)
				{
					lRecordingCameras++;
				}
			}
		
			if(sHardwareID == "DS4216HFV" || sHardwareID == "DS4216HC" || sHardwareID == "DS4208HFV" || sHardwareID == "DS4316HFV" || sHardwareID == "DS4316HCV" || sHardwareID == "DS4308HFV" || sHardwareID == "DS4308HCV")
			{
				lRetVal = 16000;
			}
			else if(sHardwareID == "DS4304HFH")
			{
				lRetVal = 16000;
			}
			else if(sHardwareID == "DS4316HFV/DS4304HFH" || sHardwareID == "DS4316HCV/DS4304HFH" || sHardwareID == "DS4308HFV/DS4304HFH" || sHardwareID == "DS4308HCV/DS4304HFH")
			{
				// nCamera is the in-bank index here, because CameraToBank rewrote it above.
				if(nCamera > (g_n43xxCardSlotNum * 4) && nCamera <= ((g_n43xxCardSlotNum * 4) + g_n43xxCardChannelTotalNum))
				{
					lRetVal = 8000;
				}
				else
				{
					lRetVal = 16000;
				}
			}
			else if(Global.g_bCproHD4000)
			{
				lRetVal = 10000;
			}
			else if(Global.g_bCproHV4000)
			{
				lRetVal = 6000;
			}
			else
			{
				// Few notes here:
				// - In normal recording mode (in US), you can get away with 4mbs with 16 cameras which
				//   will produce 22 fps each, this is no longer the case, you need more than 10 mbs. There we divided by
				//   to make sure you have 10mbs for all of them.
				// - In alarm recording
				//   it is safer to go with 4mbs with 30fps when you enable all recording cameras. But it might be going
				//   beyond the 10 mbs (the image size around 500k). In our case, we divided this by two to make sure all
				//   cameras are recording with 15fps if all cameras in alarm mode.
		
				if(lRecordingCameras > 1)
				{
					// Integer division. For example, five recording cameras get 800 each.
					lRetVal = 4000 / lRecordingCameras;
				}
				else
				{
					lRetVal = 4000;
				}
			}
		
			return lRetVal;
		}
		
	    /*
	    '//-------------------------------------------------------------------------
	    '//
	    '// SetCameraResolution	Function.
	    '//
	    '//-------------------------------------------------------------------------
	    */
		
		void SetCameraResolution(int nBank, int nCamera, VigilComboBox cbo)
		{
			// Maps the combo text back to a table key. At index 2 the set-by-camera text also
			// counts as a match.
			for(int i = 0; i < Global.g_arrResolutions.Length; i++)
			{
				// Either table's description can match, but the key comes from the table that fits
				// the bank, so combined boards store Ex keys only for the narrower slot banks.
				if((cbo.Text == Global.g_arrResolutions[i].Description) || (cbo.Text == Global.g_arrResolutionsEx[i].Description) || (i == 2 && cbo.Text == Languages.GetLanString("IDS_SET_BY_CAMERA")))
				{
					// Added since There are some Capture Card slot has 4 channeles, others has 16 channels, that ia not the same resolutions.
					if(Global.g_sHikBoardName == "DS4316HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4316HCV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HFV/DS4304HFH" || Global.g_sHikBoardName == "DS4308HCV/DS4304HFH")
					{
						// the capture card slot ID is equal to BankID.
						if(nBank >= g_n43xxCardSlotNum && nBank < g_n43xxCardSlotNum + (g_n43xxCardChannelTotalNum / 4))
						{
							m_colADCBanks[nBank].Cameras[nCamera].Resolution = (EnumChannelResolutions)Global.g_arrResolutionsEx[i].PKey;
						}
						else
						{
							m_colADCBanks[nBank].Cameras[nCamera].Resolution = (EnumChannelResolutions)Global.g_arrResolutions[i].PKey;
						}
					}
					else
					{
						m_colADCBanks[nBank].Cameras[nCamera].Resolution = (EnumChannelResolutions)Global.g_arrResolutions[i].PKey;
					}
				}
		
				//If CaptureFPS for each camera is greater than the max FPS allowed then set
				//the capture FPS to Max fps allowed.
				double sngMaxFPS = GetMaxFPS();
				bool bAbleToFillFPSCombo;
				// On every pass of the loop, a stored rate at or above the allowed maximum is
				// lowered to it and the speed combo is refilled with default selection. Otherwise
				// the user's current speed choice is kept.
				if(sngMaxFPS <= m_colADCBanks[nBank].Cameras[nCamera].CaptureFPS)
				{
					m_colADCBanks[nBank].Cameras[nCamera].CaptureFPS = sngMaxFPS;
					bAbleToFillFPSCombo = FillFPSCombo(cboSpeed[nBank]);
				}
				else
				{
					bAbleToFillFPSCombo = FillFPSComboWithoutDefaultSelection(cboSpeed[nBank]);
				}
				// A failed fill means no rate remains for this camera, so the host is told of
				// insufficient bandwidth.
				if(!bAbleToFillFPSCombo)
				{
					InsufficientBandwidth?.Invoke(this, null);
				}
			}
		}
		
		/// <summary>
		/// Refills the combo and then selects the row whose text equals the previous selection. If
		/// none matches, index 0 from FillFPSCombo stays selected.
		/// </summary>
		bool FillFPSComboWithoutDefaultSelection(VigilComboBox cbo)
		{
			string sCaption = cbo.Text;
			bool lRetVal = FillFPSCombo(cbo);
			for(int i = 0; i < cbo.Items.Count; i++)
			{
				if(cbo.Items[i].ToString() == sCaption)
				{
					cbo.SelectedIndex = i;
				}
			}
			return lRetVal;
		}
		
		/// <summary>
		/// Clamps all recording cameras, then returns the most frames the selected camera may use:
		/// 0 when it does not record, -1 when under 1 fps is left, otherwise at most 30 for NTSC or
		/// 25 for PAL.
		/// </summary>
		double GetMaxFPS()
		{
			double sngRetVal = 0;
			Camera oTheCamera;
		
			// First fix all the cameras that are greater than the maximum allowed
			foreach(ADCBank nADCBank in m_colADCBanks)
			{
				// Walks every bank, the network bank included. IP cameras are capped at 30 and
				// analog ones at their bank's MaxAnalogFPS.
				foreach(Camera nCamera in nADCBank.Cameras)
				{
					if(nCamera.Recording)
					{
						if(nCamera.IPCamera)
						{
							//IP CAPTURE FPS can't exceed IP CAMERA'S MAX CAPTURING FPS--30 FPS
							nCamera.CaptureFPS = Math.Min(nCamera.CaptureFPS, 30);
						}
						else
						{
							//ANALOG CAPTURE FPS can't exceed BANK'S MAX CAPTURING FPS
							nCamera.CaptureFPS = Math.Min(nCamera.CaptureFPS, (double)nADCBank.MaxAnalogFPS());
						}
						// A rate clamped down to 0 is stored as -1, the value used elsewhere for
						// recording off.
						if(nCamera.CaptureFPS == 0)
						{
							nCamera.CaptureFPS = -1;
						}
					}
				}
			}
			
			// Reads the camera picked in the selected tab, so tab and camera combo must already be
			// filled.
			oTheCamera = m_colADCBanks[SSTab1.SelectedIndex].Cameras[cboCamera[SSTab1.SelectedIndex].SelectedIndex];
			if(oTheCamera.Recording)
			{
				if(oTheCamera.IPCamera)
				{
					sngRetVal = 30; //IP CAPTURE FPS can't exceed IP CAMERA'S MAX CAPTURING FPS--30 FPS
				}
				else
				{
					// Room left in the bank plus this camera's own share. With a budget of 120, a
					// bank analog total of 110, this camera at 10 and a bank maximum of 30, the
					// result is min(30, 20) = 20.
					sngRetVal = Math.Max(0, Math.Min((double)m_colADCBanks[SSTab1.SelectedIndex].MaxAnalogFPS(), ((double)Global.g_nMaxFPSPerBank) - ((double)m_colADCBanks[SSTab1.SelectedIndex].TotalFPS(EnumChannelSource.csAnalog)) + oTheCamera.CaptureFPS));
				}
				// Less than one frame left counts as exhausted, which FillFPSCombo answers by
				// lowering another camera.
				if(sngRetVal < 1)
				{
					sngRetVal = -1;
				}
				if(g_eCameraType == EnumCameraType.eNTSC && sngRetVal > 30)
				{
					sngRetVal = 30;
				}
				if(g_eCameraType == EnumCameraType.ePAL && sngRetVal > 25)
				{
					sngRetVal = 25;
				}
			}
			
			return sngRetVal;
		}
		
		/// <summary>
		/// Sums ADCBank.TotalFPS over all banks, the network bank included, filtered by source.
		/// </summary>
		int TotalFPS(EnumChannelSource eChannelSource = EnumChannelSource.csAll)
		{
			int nRetVal = 0;
			foreach(ADCBank nADCBank in m_colADCBanks)
			{
				nRetVal += nADCBank.TotalFPS(eChannelSource);
			}
			return nRetVal;
		}
		
		int NumRecordingChannels(EnumChannelSource eChannelSource = EnumChannelSource.csAll)
		{
			int nRetVal = 0;
			foreach(ADCBank nADCBank in m_colADCBanks)
			{
				nRetVal += nADCBank.NumRecordingChannels(eChannelSource);
			}
			return nRetVal;
		}
		
		/// <summary>
		/// Binary search for the first row whose rate is not above dFPS. It relies on
		/// ChannelFillFPSCombo adding rows from highest to lowest rate.
		/// </summary>
		public int ChannelFPSIndex(VigilComboBox cbo, double dFPS)
		{
			// Rates are scaled to integers so fractional per-seconds values compare without
			// rounding.
			int lSngFPSValue = (int)(dFPS * 100000);
			int nMinBound = 0;
			int nMaxBound = cbo.Items.Count - 1;
			int nHalfBound = (nMinBound + nMaxBound) / 2;
		
			// When the target is below the middle row, the match lies further down the list.
			// Otherwise the middle row or an earlier one is the answer.
			while(nMinBound != nMaxBound)
			{
				if(lSngFPSValue < ChannelIndex2FPS(cbo, nHalfBound) * 100000)
				{
					nMinBound = nHalfBound + 1;
				}
				else
				{
					nMaxBound = nHalfBound;
				}
				nHalfBound = (nMinBound + nMaxBound) / 2;
			}
		
			return nHalfBound;
		}
		
		/// <summary>
		/// Decodes a row's Data: positive values are frames per second, negative values are seconds
		/// per frame, and anything else gives -1.
		/// </summary>
		public double ChannelIndex2FPS(VigilComboBox cbo, int nIndex)
		{
			double sngRetVal = -1;
			if(nIndex >= 0)
			{
				if(cbo.Items.Count > 0)
				{
					int lParam = ((ListComboBoxItemData<string, int>)cbo.Items[nIndex]).Data;
					// The bounds admit 30 fps down to one frame per 14400 seconds, the lowest row
					// ChannelFillFPSCombo adds. Zero and the placeholder constants fall outside.
					if(lParam != 0 && lParam <= 30 && lParam >= -14400)
					{
						if(lParam > 0)
						{
							sngRetVal = lParam;
						}
						else
						{
							// A Data of -4 is one frame every 4 seconds, so 0.25 fps.
							sngRetVal = 1d / (lParam * -1);
						}
					}
				}
			}
			return sngRetVal;
		}
		
		/// <summary>
		/// Clears the combo and fills rates from nFPS downward, then adds one-frame-per-interval
		/// rows. All rows keep the descending order ChannelFPSIndex relies on.
		/// </summary>
		public void ChannelFillFPSCombo(VigilComboBox cbo, int nFPS, EnumLanlanexBoards eBoardType, bool bIPCamera, bool bMPEGIPCamera, bool bShowLowFPS = true)
		{
			int lInc;
			// The short low-rate list applies only to analog cameras on eHIKx, and FillFPSCombo
			// disables it by passing false.
			bool bActLowFPS = (eBoardType == EnumLanlanexBoards.eHIKx && !bIPCamera);
		
			// reinit combo box
			cbo.Items.Clear();
		
			// MPEG IP cameras get only a set-by-camera row carrying nFPS (when above 1) and a 1
			// FPS row.
			if(bMPEGIPCamera)
			{
				if(nFPS > 1)
				{
					cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_SET_BY_CAMERA"), nFPS));
				}
				// The block below is unconditional, so the 1 FPS row is always added.
				int dignFPS = 1;
				{
					cbo.Items.Add(new ListComboBoxItemData<string, int>(dignFPS + " FPS", dignFPS));
				}
			}
			else
			{
				if(bActLowFPS && bShowLowFPS)
				{
					// populates all normal FPS from 5 to 1
					// populates fractionary FPS from (-1) to (-14400)
					int nFPSTemp = nFPS;
					// With nFPS 25 this gives 25, then 5, 4, 3, 2 and finally 1.
					if(nFPS > 1)
					{
						cbo.Items.Add(new ListComboBoxItemData<string, int>(nFPS + " FPS", nFPS));
					}
					nFPS = nFPSTemp / 5;
					do
					{
						cbo.Items.Add(new ListComboBoxItemData<string, int>(nFPS + " FPS", nFPS));
						nFPS--;
					}
					while(nFPS > 1);
					nFPS = 1;
					cbo.Items.Add(new ListComboBoxItemData<string, int>(nFPS + " FPS", nFPS));
				}
				else
				{
					// Adds every whole rate from nFPS down to 1, for example 20, 19 and so on down
					// to 1.
					do
					{
						// populates all normal FPS from 30 to 1
						cbo.Items.Add(new ListComboBoxItemData<string, int>(nFPS + " FPS", nFPS));
						nFPS--;
					}
					while(nFPS >= 1);
				}
			}
			
			// Interval rows are skipped only when the short low-rate list was requested but not
			// shown.
			if(!bActLowFPS || bShowLowFPS)
			{
				// eCPROHD4000 and eCPROHV4000 boards offer whole rates only.
				if(eBoardType != EnumLanlanexBoards.eCPROHD4000 && eBoardType != EnumLanlanexBoards.eCPROHV4000)
				{
					// Populates lower FPS
					nFPS = 2;
					// Produces intervals of 2, 4, 8, 15, 30 and 60 seconds, stored as negative
					// seconds.
					for(lInc = 0; lInc < 6; lInc++)
					{
						string sLbl = Languages.GetLanString("IDS_PER") + " " + nFPS + " " + Languages.GetLanString("IDS_SECONDS");
						cbo.Items.Add(new ListComboBoxItemData<string, int>(sLbl, nFPS * (-1)));
						nFPS *= 2;
						// The jump from 8 to 15 instead of 16 keeps the later doubling on 30 and
						// 60.
						if(nFPS == 16)
						{
							nFPS = 15;
						}
					}
					
					nFPS = 2;
					// Same sequence in minutes, stored as negative seconds from -120 to -3600.
					for(lInc = 0; lInc < 6; lInc++)
					{
						string sLbl = Languages.GetLanString("IDS_PER") + " " + nFPS + " " + Languages.GetLanString("IDS_MINUTES");
						cbo.Items.Add(new ListComboBoxItemData<string, int>(sLbl, nFPS * (-1) * 60));
						nFPS *= 2;
						if(nFPS == 16)
						{
							nFPS = 15;
						}
					}
					
					nFPS = 2;
					// Two hour rows, 2 and 4 hours, stored as -7200 and -14400.
					for(lInc = 0; lInc < 2; lInc++)
					{
						string sLbl = Languages.GetLanString("IDS_PER") + " " + nFPS + " " + Languages.GetLanString("IDS_HOURS");
						cbo.Items.Add(new ListComboBoxItemData<string, int>(sLbl, nFPS * (-1) * 60 * 60));
						nFPS *= 2;
						if(nFPS == 16)
						{
							nFPS = 15;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the first speed row's Data of the selected tab when it is 30 or less, and
		/// otherwise 0. Placeholder-only combos therefore give 0.
		/// </summary>
		public double GetMaxFPSForCurrentChannel()
		{
			int lRetVal = 0;
		
			if(cboSpeed[SSTab1.SelectedIndex].Items.Count > 0)
			{
				// The first row holds the highest rate because ChannelFillFPSCombo fills in
				// descending order.
				int lParam = ((ListComboBoxItemData<string, int>)cboSpeed[SSTab1.SelectedIndex].Items[0]).Data; // highest fps is always in index 0
				if(lParam <= 30)
				{
					lRetVal = lParam;
				}
			}
			return lRetVal;
		}
		
		public int FPSComboIndex
		{
			get
			{
				return cboSpeed[SSTab1.SelectedIndex].SelectedIndex;
			}
			set
			{
				// Values past the end are clamped to the last row. On an empty combo this sets -1,
				// which clears the selection.
				cboSpeed[SSTab1.SelectedIndex].SelectedIndex = Math.Min(value, cboSpeed[SSTab1.SelectedIndex].Items.Count - 1);
			}
		}
		#endregion Public Methods
		

		
		#region Event Handlers
		/// <summary>
		/// Not guarded by Loading, so selecting a camera from code also refreshes the combos.
		/// </summary>
		void SelectedIndexChanged_cboCamera(object sender, EventArgs e)
		{
			FillCameraDetails();
		}

		void SelectedIndexChanged_cboResolution(object sender, EventArgs e)
		{

			// The designer Tags "0" to "4" equal the tab index, so they double as the bank index.
			int nCamBank = int.Parse((string)((VigilComboBox)sender).Tag);
			if(!Loading)
			{
				// Held while SetCameraResolution refills the speed combo, so the speed handler
				// does not store those changes.
				Loading = true;
				SetCameraResolution(nCamBank, cboCamera[nCamBank].SelectedIndex, cboResolution[nCamBank]);
				Loading = false;
				// Runs after Loading is released. FillCameraDetails raises it again itself.
				FillCameraDetails();
				SettingsDirty?.Invoke(this, null);
			}
		}

		void SelectedIndexChanged_cboSpeed(object sender, EventArgs e)
		{

			// Ignored while Loading is held, so only user changes or changes made outside a
			// Loading section reach the camera.
			int nCamBank = int.Parse((string)((VigilComboBox)sender).Tag);
			if(!Loading)
			{
				Camera nCamera = m_colADCBanks[nCamBank].Cameras[cboCamera[nCamBank].SelectedIndex];
		
				int lParam = ((ListComboBoxItemData<string, int>)cboSpeed[nCamBank].SelectedItem).Data;
				// Placeholder Data values choose an action. All other rows are decoded as rates.
				switch(lParam)
				{
					case (int)EnumConstStrings.eENABLE_RECORDING_STRING:
						// Enabling starts IP cameras without MPEG at 1 fps and all others at 30.
						// FillCameraDetails then lets GetMaxFPS clamp that to what the bank
						// allows.
						if(nCamera.IPCamera && !nCamera.MPEGIPCamera)
						{
							nCamera.CaptureFPS = 1;
						}
						else
						{
							nCamera.CaptureFPS = 30;
						}
						FillCameraDetails();
						break;
					// -1 is the stored form of recording off.
					case (int)EnumConstStrings.eDISABLE_RECORDING_STRING:
						nCamera.CaptureFPS = -1;
						break;
					case (int)EnumConstStrings.eRECORDING_DISABLED_STRING:
						break;
					// The inactive placeholder also lands here and decodes to -1.
					default:
						nCamera.CaptureFPS = ChannelIndex2FPS(cboSpeed[nCamBank], cboSpeed[nCamBank].SelectedIndex);
						break;
				}
				SettingsDirty?.Invoke(this, null);
				// Reports the new stored rate under the one-based camera number of the selected
				// row, minus one.
				FPSChanged?.Invoke(this, new FPSChangedEventArgs(GetCurrentCamera(), nCamera.CaptureFPS));
			}
		}

		void SSTab1_SelectedIndexChanged(object sender, EventArgs e)
		{

			// Tab changes made while Loading is held, such as during Initialize, skip the refresh
			// and the focus change.
			if(!Loading)
			{
				FillCameraDetails();
				
				// Order is important.  This needs to happen after the call to FillCameraDetails,
				// I think.
				if(SSTab1.Visible)
				{
					cboCamera[SSTab1.SelectedIndex].Focus();
				}
			}
		}
		
		#endregion Event Handlers
	}
}
