/*
 * Saves ListView column display order and widths to the registry as comma-separated strings
 * through CRegistry, and restores them from there. The reset methods first write the defaults and
 * then reload them into the list. Order values are stored 1-based. Widths are stored as pixel
 * width times Twips2PixelsRatio and divided back on load.
 */
using System;
using System.Windows.Forms;
using Vigil.Core;
using Microsoft.Win32;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon
{
	internal static class CListViewSettings
	{
		/// <summary>
		/// Ten 1-based display positions, one per column, in column order.
		/// </summary>
		public const string DEFAULT_POS_COLUMN_ORDER = "10,8,7,5,6,4,1,2,3,9";
		/// <summary>
		/// Ten widths in the scaled units that SaveListViewColumnWidth writes.
		/// </summary>
		public const string DEFAULT_POS_COLUMN_WIDTHS = "840,1980,900,630,1440,1110,510,3825,780,705";

		internal static void SaveListViewColumnOrder(System.Windows.Forms.ListView lvw, Microsoft.Win32.RegistryKey eKeyRoot, string sKeyPath, string sSubKey)
		{
			try
			{
				if (lvw != null && lvw.Columns.Count > 1)
				{
					// DisplayIndex is 0-based and is stored plus one, so a column shown first is
					// saved as "1".
					string sDisplayOrder = (lvw.Columns[0].DisplayIndex + 1).ToString();

					for (int i = 1, to = lvw.Columns.Count; i < to; i++)
						sDisplayOrder += "," + (lvw.Columns[i].DisplayIndex + 1).ToString();

					Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, eKeyRoot, sKeyPath, sSubKey, sDisplayOrder);
				}
			}
			catch
			{ }
		}

		internal static void ResetListViewColumnOrder(System.Windows.Forms.ListView lvw, Microsoft.Win32.RegistryKey eKeyRoot, string sKeyPath, string sSubKey)
		{
			try
			{
				// The default is written first, so the reload below reads back the same default
				// string.
				Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, eKeyRoot, sKeyPath, sSubKey, DEFAULT_POS_COLUMN_ORDER);
				if (lvw != null)
				{
					LoadListViewColumnOrder(lvw, eKeyRoot, sKeyPath, sSubKey, DEFAULT_POS_COLUMN_ORDER);
					lvw.Refresh();
				}
			}
			catch
			{ }
		}

		internal static void ResetListViewColumnWidths(System.Windows.Forms.ListView lvw, Microsoft.Win32.RegistryKey ekeyRoot, string skeypath, string sSubkey)
		{
			try
			{
				Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, ekeyRoot, skeypath, sSubkey, DEFAULT_POS_COLUMN_WIDTHS);
				if (lvw != null)
				{
					LoadListViewColumnWidths(lvw, ekeyRoot, skeypath, sSubkey, DEFAULT_POS_COLUMN_WIDTHS);
					lvw.Refresh();
				}
			}
			catch
			{ }
		}

		internal static void LoadListViewColumnOrder(System.Windows.Forms.ListView lvw, Microsoft.Win32.RegistryKey eKeyRoot, string sKeyPath, string sSubKey, string sDefault = DEFAULT_POS_COLUMN_ORDER)
		{
			if (lvw != null && lvw.Columns.Count > 1)
			{
				// sDefault is passed to ReadRegKey alongside the key path and value name.
				string[] sDisplayOrderArray = Vigil.Core.CRegistry.ReadRegKey(eKeyRoot, sKeyPath, sSubKey, sDefault).Split(',');

				// need to check if the array contains more than requested
				// fails after COM+
				if (sDisplayOrderArray.Length > lvw.Columns.Count)
				{
					// check each element
					for (int i = 1; i <= lvw.Columns.Count; i++)
					{
						// In this branch entries are read from index 1 through Columns.Count, so
						// entry i sets column i-1. For example, with three columns and "x,2,3,1",
						// column 0 gets display index 1.
						if (sDisplayOrderArray[i] != string.Empty)
						{
							// Non-numeric text converts to 0, which becomes -1 after the 1-based
							// shift.
							int iOrder = NoneExceptionConvert.ToInt32WithDefault(sDisplayOrderArray[i], 0) - 1;
							// Vigil changes: use a local variable and verify it before assigning to lvw display order
							if (iOrder < lvw.Columns.Count)
							{
								// Values at or above the column count are skipped.
								lvw.Columns[i - 1].DisplayIndex = iOrder;
							}
						}
					}
					// Vigil changes
					// due to order column with leadting zero, assign after normalizing then assign again
					for (int i = 1; i <= lvw.Columns.Count; i++)
					{
						// Setting one column's DisplayIndex shifts the others, so a second
						// identical pass puts columns that were moved by later assignments back
						// where they belong.
						if (sDisplayOrderArray[i] != string.Empty)
						{
							int iOrder = NoneExceptionConvert.ToInt32WithDefault(sDisplayOrderArray[i], 0) - 1;
							// Vigil changes: use a local variable and verify it before assigning to lvw display order
							if (iOrder < lvw.Columns.Count)
							{
								lvw.Columns[i - 1].DisplayIndex = iOrder;
							}
						}
					}
				}
				else
				{
					// Entries map directly to columns from index 0. If there are fewer entries
					// than columns, the trailing columns keep their current positions. For
					// example, with the default string on ten columns, column 0 gets display index
					// 9.
					for (int i = 0; i < Math.Min(sDisplayOrderArray.Length, lvw.Columns.Count); i++)
						if (sDisplayOrderArray[i] != string.Empty)
						{
							lvw.Columns[i].DisplayIndex = NoneExceptionConvert.ToInt32WithDefault(sDisplayOrderArray[i], 0) - 1;
						}
					// Vigil changes
					// due to order column with leadting zero, assign after normalizing then assign again
					for (int i = 0; i < Math.Min(sDisplayOrderArray.Length, lvw.Columns.Count); i++)
						if (sDisplayOrderArray[i] != string.Empty)
						{
							lvw.Columns[i].DisplayIndex = NoneExceptionConvert.ToInt32WithDefault(sDisplayOrderArray[i], 0) - 1;
						}
				}
			}
		}

		internal static void LoadListViewColumnWidths(System.Windows.Forms.ListView lvw,
			Microsoft.Win32.RegistryKey eKeyRoot, string sKeyPath, string sSubKey, string sDefault = DEFAULT_POS_COLUMN_WIDTHS)
		{
			if (lvw != null && lvw.Columns.Count > 1)
			{
				string[] sWidthArray = Vigil.Core.CRegistry.ReadRegKey(eKeyRoot, sKeyPath, sSubKey, sDefault).Split(',');
				// Expects at least as many entries as columns. The ratio is converted to int
				// before dividing, so with a ratio of 15, "840" gives 56 pixels.
				for (int i = 0; i < lvw.Columns.Count; i++)
					lvw.Columns[i].Width = Convert.ToInt32(NoneExceptionConvert.ToDoubleWithDefault(sWidthArray[i], 0) / Convert.ToInt32(Vigil.Settings.SystemConfigure.Twips2PixelsRatio));
			}
		}

		internal static void SaveListViewColumnWidth(System.Windows.Forms.ListView lvw, Microsoft.Win32.RegistryKey eKeyRoot, string sKeyPath, string sSubKey)
		{
			if (lvw != null && lvw.Columns.Count > 1)
			{
				// Example: a 56-pixel column with a ratio of 15 is saved as 840. Unlike the order
				// save, this is not wrapped in try/catch.
				string sWidth = (lvw.Columns[0].Width * Vigil.Settings.SystemConfigure.Twips2PixelsRatio).ToString();

				for (int i = 1, to = lvw.Columns.Count; i < to; i++)
					sWidth += "," + (lvw.Columns[i].Width * Vigil.Settings.SystemConfigure.Twips2PixelsRatio).ToString();

				Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, eKeyRoot, sKeyPath, sSubKey, sWidth);
			}
		}
	}
}
