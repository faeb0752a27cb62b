/*
 * Backs an image resize dialog that keeps the pixel size and percentage scale of each axis in step
 * with the original dimensions. Setting a width or height recomputes the scales, and setting a
 * scale recomputes the pixel size. While the aspect ratio is locked, each edit also drives the
 * other axis. Choosing the second preset turns the lock off and applies a fixed size. OnOK sets OK
 * before closing, so callers can tell acceptance from cancel.
 */
using System;
using System.Collections.ObjectModel;
using Vigil.Avalonia.ViewModels;
using Vigil.Localization;

namespace SiteMapDesigner.ViewModels
{
	internal class ImagePropertiesWindowViewModel : ViewModelBase
	{
		private readonly int originalWidth;
		private readonly int originalHeight;
		private readonly double originalAspectRatio;
		private int newWidth;
		private int newHeight;
		private int heightScale;
		private int widthScale;
		private bool preserveAspectRatio = true;
		private readonly ObservableCollection<String> presetItems = [];
		private string selectedPresetItem;

		public ImagePropertiesWindowViewModel(int originalWidth, int originalHeight)
		{
			this.originalWidth = originalWidth;
			this.originalHeight = originalHeight;

			// For example, an 800x600 original gives 1.333..., which NewWidth and NewHeight use to
			// derive the other side, so a width of 400 yields a height of 300.
			originalAspectRatio = originalWidth / (double)originalHeight;
			newWidth = originalWidth;
			newHeight = originalHeight;
			heightScale = 100;
			widthScale = 100;

			presetItems.Add(VigilLocalization.GetString("IDS_USER_DEFINED", "User Defined"));
			presetItems.Add("Gatekeeper");
			selectedPresetItem = presetItems[0];
		}

		private void UpdateDimensions()
		{
			// Each side is clamped to at least 1 pixel, so a height of 600 at scale 50 gives 300,
			// but a tiny scale never yields 0.
			newHeight = Math.Max(1, (int)Math.Round(originalHeight * heightScale / 100.0));
			newWidth = Math.Max(1, (int)Math.Round(originalWidth * widthScale / 100.0));
		}

		private void UpdateScales()
		{
			widthScale = (int)Math.Round(newWidth * 100.0 / originalWidth);
			heightScale = (int)Math.Round(newHeight * 100.0 / originalHeight);
		}

		public int NewWidth
		{
			get => newWidth;
			set
			{
				// Zero or negative input is ignored and the previous value is kept.
				if (value > 0)
				{
					newWidth = value;
					if (PreserveAspectRatio)
					{
						newHeight = Math.Max(1, (int)Math.Round(newWidth / originalAspectRatio));
					}
					UpdateScales();
					RefreshUI();
				}
			}
		}

		public int NewHeight
		{
			get => newHeight;
			set
			{
				if (value > 0)
				{
					newHeight = value;
					if (PreserveAspectRatio)
					{
						newWidth = Math.Max(1, (int)Math.Round(newHeight * originalAspectRatio));
					}
					UpdateScales();
					RefreshUI();
				}
			}
		}

		public int WidthScale
		{
			get => widthScale;
			set
			{
				if (value > 0)
				{
					widthScale = value;
					if (PreserveAspectRatio)
					{
						heightScale = value;
					}
					UpdateDimensions();
					RefreshUI();
				}
			}
		}

		public int HeightScale
		{
			get => heightScale;
			set
			{
				if (value > 0)
				{
					heightScale = value;
					if (PreserveAspectRatio)
					{
						widthScale = value;
					}
					UpdateDimensions();
					RefreshUI();
				}
			}
		}

		public bool PreserveAspectRatio
		{
			get => preserveAspectRatio;
			set
			{
				preserveAspectRatio = value;
				if (value)
				{
					// This goes through the HeightScale setter, so the width scale is set to the
					// same value and both dimensions are recomputed from it.
					HeightScale = WidthScale;
				}
				RefreshUI();
			}
		}

		public ObservableCollection<String> PresetItems => presetItems;

		public string SelectedPresetItem
		{
			get => selectedPresetItem;
			set
			{
				selectedPresetItem = value;
				if (value == "Gatekeeper")
				{
					// The field is set directly, without RefreshUI, so the next two setters assign
					// width and height independently rather than deriving one from the other.
					preserveAspectRatio = false;
					NewWidth = 993;
					NewHeight = 605;
					UsingPreset = true;
				}
				else
				{
					UsingPreset = false;
				}
				RefreshUI();
			}
		}
		public bool UsingPreset { get; private set; }

		public void OnOK()
		{
			OK = true;
			Close();
		}

		public void OnCancel()
		{
			Close();
		}
	}
}
