/*
 * Carries one search or playback request: a camera, a POS terminal, a requested time range, and
 * optional actual times that fall back to the requested ones. The constructor fills in a window
 * covering the hour that ends now. IsSupersetOf and Equals compare camera and times (and, for
 * Equals, also mode and smart search), while Copy makes a shallow clone.
 */
using System;
using System.Collections.Generic;
using Vigil.General;

namespace VIGILClient.VIGILCom.VigilCommon;

public class CSearchParameters
{
	private int posTerminal;

	private int cameraNumber;

	private string actualStartTime = string.Empty;

	private string actualEndTime = string.Empty;

	public int POSTerminal
	{
		get
		{
			return posTerminal;
		}
		set
		{
			// Values from 0 to 15 are kept; anything else becomes 0 instead of being clamped, so
			// both 16 and -1 store 0.
			if (0 <= value && value < 16)
			{
				posTerminal = value;
				return;
			}
			posTerminal = 0;
		}
	}

	public int CameraNumber
	{
		get
		{
			return cameraNumber;
		}
		set
		{
			// Values are clamped into 0 to 256, so 300 stores 256 and -5 stores 0.
			cameraNumber = Math.Max(0, Math.Min(256, value));
		}
	}

	public string CameraName { get; set; }

	public string DigitalPresetName { get; set; }

	public int DigitalPresetNo { get; set; }

	public string DigitalPresetSourceInfo { get; set; }

	public int PhysicalPresetNo { get; set; }

	public string RequestedStartTime { get; set; }

	public string RequestedEndTime { get; set; }

	public string ActualStartTime
	{
		get
		{
			// Only an empty string falls back to the requested time; a stored null is returned as
			// null.
			if (actualStartTime == string.Empty)
			{
				return RequestedStartTime;
			}
			return actualStartTime;
		}
		set
		{
			actualStartTime = value;
		}
	}

	public string ActualEndTime
	{
		get
		{
			if (actualEndTime == string.Empty)
			{
				return RequestedEndTime;
			}
			return actualEndTime;
		}
		set
		{
			actualEndTime = value;
		}
	}

	public List<CSearchParameters> StitchedPlaybacks { get; set; }

	public int StitchedStartFrame { get; set; }

	public int StitchedEndFrame { get; set; }

	public string CueTime { get; set; }

	public int Mode { get; set; }

	public int AlarmMask { get; set; }

	public CServer Server { get; set; }

	public bool IsWithSmartSearch { get; set; }

	public int ScreenIndex { get; set; }

	public bool Unsync { get; set; }

	public CSearchParameters()
	{
		posTerminal = 0;
		cameraNumber = 0;
		// The start time is parsed back from the formatted end time and moved one hour earlier.
		RequestedEndTime = CGlobals.FormatDateTime(DateTime.Now, AddMiliSeconds: true);
		RequestedStartTime = CGlobals.FormatDateTime(LanguagesHelper.CDateRTL(RequestedEndTime).AddHours(-1.0), AddMiliSeconds: true);
		CueTime = string.Empty;
		Mode = -1;
		AlarmMask = 0;
		IsWithSmartSearch = false;
		ScreenIndex = -1;
		DigitalPresetNo = -1;
		PhysicalPresetNo = -1;
	}

	/// <summary>
	/// Returns true when both use the same camera and this range covers sp's range, with inclusive
	/// ends; a 10:00 to 12:00 search covers 10:30 to 12:00.
	/// </summary>
	public bool IsSupersetOf(CSearchParameters sp, bool isCompareActualTimes = false)
	{
		if (sp == null)
		{
			return false;
		}
		if (isCompareActualTimes)
		{
			if (cameraNumber == sp.CameraNumber && LanguagesHelper.CDateRTL(ActualStartTime) <= LanguagesHelper.CDateRTL(sp.ActualStartTime))
			{
				return LanguagesHelper.CDateRTL(ActualEndTime) >= LanguagesHelper.CDateRTL(sp.ActualEndTime);
			}
			return false;
		}
		if (cameraNumber == sp.CameraNumber && LanguagesHelper.CDateRTL(RequestedStartTime) <= LanguagesHelper.CDateRTL(sp.RequestedStartTime))
		{
			return LanguagesHelper.CDateRTL(RequestedEndTime) >= LanguagesHelper.CDateRTL(sp.RequestedEndTime);
		}
		return false;
	}

	public bool Equals(CSearchParameters sp)
	{
		if (sp == null)
		{
			return false;
		}
		// Terminal, presets and actual times are left out of the comparison, and this overload
		// does not replace object.Equals.
		if (CameraNumber == sp.CameraNumber && LanguagesHelper.CDateRTL(RequestedStartTime) == LanguagesHelper.CDateRTL(sp.RequestedStartTime) && LanguagesHelper.CDateRTL(RequestedEndTime) == LanguagesHelper.CDateRTL(sp.RequestedEndTime) && Mode == sp.Mode)
		{
			return IsWithSmartSearch == sp.IsWithSmartSearch;
		}
		return false;
	}

	public CSearchParameters Copy()
	{
		// The copy shares the StitchedPlaybacks list and the Server object with the original.
		return (CSearchParameters)MemberwiseClone();
	}
}
