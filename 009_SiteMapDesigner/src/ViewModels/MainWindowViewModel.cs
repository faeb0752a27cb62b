/*
 * Acts as the view model for a site map editor: it holds one SiteMap, its file name and a JSON
 * snapshot of the map as last opened or saved, plus the hot spot that is currently selected. Menu
 * handlers go through CheckSave before replacing the map, then go through OpenMap, SaveMap or a
 * fresh SiteMap. Each bound property reads from and writes to the map or the selected hot spot.
 * The map counts as changed whenever its current JSON differs from the snapshot, and Title,
 * CanSave, CanRevert and IsDirty are all derived from that comparison.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Vigil.Avalonia.ViewModels;
using static Vigil.Avalonia.VigilMessageBox;
using Vigil.Localization;
using SiteMapDesigner.Models;
using SiteMapDesigner.Utils;

#endregion

namespace SiteMapDesigner.ViewModels;

public class MainWindowViewModel : ViewModelBase
{
    #region HotSpotTypeItem Class

    /// <summary>
    /// Wraps one hot spot type so the type combo box can show a localized label for it, because the
    /// view displays items by calling ToString.
    /// </summary>
    public class HotSpotTypeItem
    {
        public HotSpot.EnumHotSpotType Type { get; set; }

        public override string ToString()
        {
            // Each known type maps to a localized string with an English fallback. Any other enum
            // value falls back to its enum name, so a value added to the enum later still shows up
            // as something readable.
            return Type switch
            {
                HotSpot.EnumHotSpotType.@default => VigilLocalization.GetString("IDS_DEFAULT", "Default"),
                HotSpot.EnumHotSpotType.liveOnly => VigilLocalization.GetString("IDS_LIVE_ONLY", "Live Only"),
                HotSpot.EnumHotSpotType.link => VigilLocalization.GetString("IDS_LINK", "Link"),
                HotSpot.EnumHotSpotType.relay => VigilLocalization.GetString("IDS_RELAY", "Relay"),
                HotSpot.EnumHotSpotType.digitalInput => VigilLocalization.GetString("IDS_DIGITAL_INPUT", "Input"),
                _ => Type.ToString()
            };
        }
    }

    #endregion

    #region Fields

    // Data
    private SiteMap? siteMap;
    /// <summary>
    /// Path of the file the map was opened from or last saved to. When it is empty, Save goes
    /// through Save As and Revert is disabled.
    /// </summary>
    private string siteMapFilename = string.Empty;
    /// <summary>
    /// JSON of the map at the moment it was last opened or saved. Comparing it with a fresh
    /// serialization is how unsaved changes are detected.
    /// </summary>
    private string sitemapJson = string.Empty;

    // View.
    private readonly ObservableCollection<HotSpotTypeItem> hotSpotTypeItems = new ObservableCollection<HotSpotTypeItem>();
    /// <summary>
    /// Hot spot picked in the view; the setters of every HotSpot* property write through to it.
    /// </summary>
    private HotSpot? selectedHotSpot;
    /// <summary>
    /// Position and size of the hot spot in the editor. They are kept here, and the HotSpotMax*
    /// limits are computed from them.
    /// </summary>
    private int hotSpotLeft;
    private int hotSpotTop;
    private int hotSpotWidth;
    private int hotSpotHeight;
    /// <summary>
    /// Alignment and icon choices backing the groups of radio-button properties below. Only one
    /// value in each group reads as true at a time.
    /// </summary>
    private HotSpot.EnumHAlignConstants hotSpotHAlign;
    private HotSpot.EnumVAlignConstants hotSpotVAlign;
    private HotSpot.EnumHotSpotIcon hotSpotIcon;
    /// <summary>
    /// Set to false whenever a new map is created.
    /// </summary>
    private bool previewMode;

    #endregion

    #region Constructor

    public MainWindowViewModel()
    {
        // Adds one item per type, and the order of the adds is the order shown in the combo box.
        // Each type must appear only once, because SelectedHotSpotTypeItem uses SingleOrDefault,
        // which throws on duplicates.
        hotSpotTypeItems.Add(new HotSpotTypeItem { Type = HotSpot.EnumHotSpotType.@default });
        hotSpotTypeItems.Add(new HotSpotTypeItem { Type = HotSpot.EnumHotSpotType.liveOnly });
        hotSpotTypeItems.Add(new HotSpotTypeItem { Type = HotSpot.EnumHotSpotType.link });
        hotSpotTypeItems.Add(new HotSpotTypeItem { Type = HotSpot.EnumHotSpotType.relay });
        hotSpotTypeItems.Add(new HotSpotTypeItem { Type = HotSpot.EnumHotSpotType.digitalInput });
    }

    #endregion

    #region Methods (View bindings)

    /// <summary>Set the HotSpot HAlign constant and update UI elements.</summary>
    /// <param name="set">Set the HAlign value.</param>
    /// <param name="halign">Horizontal alignment constant.</param>
    private void SetHotSpotHAlign(bool set, HotSpot.EnumHAlignConstants halign)
    {
        // Radio-button bindings call this with false when a button is unchecked; those calls are
        // ignored. Only the newly checked button's true value changes the alignment. For example,
        // choosing Center sends IsHAlignLeft = false (no effect) and IsHAlignCenter = true (stores
        // center).
        if (set)
        {
            hotSpotHAlign = halign;
            RefreshUI();
        }
    }

    /// <summary>Set the HotSpot VAlign constant and update UI elements.</summary>
    /// <param name="set">Set the VAlign value.</param>
    /// <param name="valign">Vertical alignment constant.</param>
    private void SetHotSpotVAlign(bool set, HotSpot.EnumVAlignConstants valign)
    {
        // Same radio-button rule as horizontal alignment: a false value from an unchecked button
        // leaves the stored value alone.
        if (set)
        {
            hotSpotVAlign = valign;
            RefreshUI();
        }
    }

    /// <summary>Set the HotSpot Icon constant and update UI elements.</summary>
    /// <param name="set">Set the Icon value.</param>
    /// <param name="icon">Icon constant.</param>
    private void SetHotSpotIcon(bool set, HotSpot.EnumHotSpotIcon icon)
    {
        // Same radio-button rule: only the icon whose button becomes checked (value true) is
        // stored.
        if (set)
        {
            hotSpotIcon = icon;
            RefreshUI();
        }
    }

    /// <summary>Handle the New command.</summary>
    public async void OnNew()
    {
        // CheckSave returns false when the user cancels, or when a requested save does not
        // succeed; in either case the current map is kept.
        if (await CheckSave())
        {
            // The size dialog starts at 800 by 600. The chosen width and height become the pixel
            // size of the new background.
            var context = new ImagePropertiesWindowViewModel(800, 600);
            await ShowDialog(context);
            if (context.OK)
            {
                // Clearing the file name makes the next Save prompt for a path. Clearing the
                // snapshot means the new map reads as changed, because any serialized object
                // differs from an empty string.
                siteMapFilename = string.Empty;
                sitemapJson = string.Empty;
                previewMode = false;

                // Loads the bundled blank image and scales it to the requested size. The using
                // declarations dispose all three bitmaps when the block ends, after their pixels
                // have already been encoded into the map's byte array.
                using var assetStream = AssetLoader.Open(new Uri("avares://SiteMapDesigner/Assets/blank_map.png"));
                using var bitmap = new Bitmap(assetStream);
                using var scaled = bitmap.CreateScaledBitmap(new PixelSize(context.NewWidth, context.NewHeight), BitmapInterpolationMode.HighQuality);

                siteMap = new SiteMap
                {
                    Background = ImageUtil.BitmapToJpegBytes(scaled)
                };

                // Assigns the map's own list back to itself, which runs the HotSpots setter and
                // its refresh now that siteMap is set.
                HotSpots = siteMap.HotSpots;
            }
        }
    }

    /// <summary>Handle the Open command.</summary>
    public async void OnOpen()
    {
        if (await CheckSave())
        {
            // Only the first selected path is used. An empty result, from a cancelled picker, does
            // nothing and shows no error.
            var result = await PromptFiles(title: null, allowMultiple: false, filterExtension: "smp", filterDescription: "Site Map Files (*.smp)");
            if ((result.Length > 0) && !OpenMap(result[0]))
            {
                // Failed to open the site map.
                await Prompt(VigilLocalization.GetString("IDS_OPENINPUTFAILED", "Failed to open the input file."));
            }
        }
    }

    /// <summary>Handle the Image command.</summary>
    public async void OnImage()
    {
        // Replaces the background without going through CheckSave, because the change is made to
        // the current map and can still be saved or reverted.
        var result = await PromptFiles(title: null, allowMultiple: false, filterExtension: "jpg;png;bmp;gif", filterDescription: "Image Files (*.jpg;*.png;*.bmp;*.gif)");
        if (result.Length > 0)
        {
            try
            {
                // Any failure in this block is reported as the same open-failed message: an
                // unreadable file, the dialog, scaling or encoding.
                using var image = new Bitmap(result[0]);
                // The dialog is seeded with the image's own size, truncated to whole numbers, so
                // accepting it unchanged keeps the original dimensions.
                var context = new ImagePropertiesWindowViewModel((int)image.Size.Width, (int)image.Size.Height);
                await ShowDialog(context);
                if (context.OK)
                {
                    // Creates an empty map if none exists yet; otherwise the BackgroundImage
                    // setter below would skip the assignment because siteMap is null.
                    siteMap ??= new SiteMap();

                    // Re-encodes the scaled image as JPEG bytes whatever the source format was, so
                    // the map stores a single format.
                    using var scaled = image.CreateScaledBitmap(new PixelSize(context.NewWidth, context.NewHeight), BitmapInterpolationMode.HighQuality);
                    BackgroundImage = ImageUtil.BitmapToJpegBytes(scaled);
                }
            }
            catch
            {
                // Failed to open the image.
                await Prompt(VigilLocalization.GetString("IDS_OPENINPUTFAILED", "Failed to open the input file."));
            }
        }
    }

    /// <summary>Handle the Save command.</summary>
    public async Task<bool> OnSave()
    {
        // A map that has never been saved has no path, so this falls back to Save As. The result
        // tells CheckSave whether the map was actually written.
        if (string.IsNullOrEmpty(siteMapFilename))
        {
            return await OnSaveAs();
        }

        return await SaveMap(siteMapFilename);
    }

    /// <summary>Handle the Save As command.</summary>
    public async Task<bool> OnSaveAs()
    {
        // The returned name goes straight to SaveMap, which writes nothing and returns false if
        // the name is null or empty.
        var result = await PromptSaveFile(title: null, suggestedFileName: "sitemap", defaultExtension: "smp", extensionDescription: "Site Map Files (*.smp)");
        return await SaveMap(result);
    }

    /// <summary>Handle the Revert command.</summary>
    public async void OnRevert()
    {
        // Asks for confirmation because reloading discards every change made since the last open
        // or save.
        var result = await Prompt(VigilLocalization.GetString("IDS_SM_MSG_RELOAD", "Are you sure you want to reload the map and lose changes?"), icon: Icon.Question, buttons: Buttons.YesNo);
        if (result == Result.Yes)
        {
            // Reloads from the remembered path. If OpenMap fails, the in-memory map stays as it
            // is, because OpenMap only replaces it after a successful parse.
            if (!OpenMap(siteMapFilename))
            {
                // Failed to open the site map.
                await Prompt(VigilLocalization.GetString("IDS_OPENINPUTFAILED", "Failed to open the input file."));
            }
        }
    }

    /// <summary>Handle the Exit command.</summary>
    public async void OnExit()
    {
        // Closes only when nothing has changed, or when the user either discarded the changes or
        // saved them successfully.
        if (await CheckSave())
        {
            OK = true;
            Close();
        }
    }

    /// <summary>Handle the About command.</summary>
    public async void OnAbout()
    {
        await ShowDialog(new AboutWindowViewModel());
    }

    /// <summary>Handle the Link Map command.</summary>
    public async void OnLinkMap()
    {
        // Only the file name is stored, not the folder, so the link refers to the map by name.
        var result = await PromptFiles(title: null, allowMultiple: false, filterExtension: "smp", filterDescription: "Site Map Files (*.smp)");
        if (result.Length > 0)
        {
            HotSpotLinkMap = Path.GetFileName(result[0]);
        }
    }

    #endregion

    #region Properties (View bindings)

    /// <summary>Window title.</summary>
    public string Title => VigilLocalization.GetString("IDS_SITEMAP_CAPTION", "Site Map Designer") + (!string.IsNullOrEmpty(siteMapFilename) ? $" [{siteMapFilename}]" : string.Empty) + ((siteMap != null) && (sitemapJson != JsonSerializer.Serialize(siteMap)) ? " *" : string.Empty);

    /// <summary>Preview mode is enabled.</summary>
    public bool PreviewMode
    {
        // Assigning the current value again does not call RefreshUI.
        get => previewMode;
        set
        {
            if (previewMode != value)
            {
                previewMode = value;
                RefreshUI();
            }
        }
    }

    /// <summary>A site map is loaded.</summary>
    public bool SiteMapLoaded => (siteMap != null);

    /// <summary>Changes exist in the site map and it can be saved.</summary>
    public bool CanSave => (siteMap != null) && (sitemapJson != JsonSerializer.Serialize(siteMap));

    /// <summary>Changes exist in the site map and it can be reverted.</summary>
    public bool CanRevert => !string.IsNullOrEmpty(siteMapFilename) && (siteMap != null) && (sitemapJson != JsonSerializer.Serialize(siteMap));

    /// <summary>Map description.</summary>
    public string Description
    {
        // With no map loaded this reads as empty, and writes are dropped.
        get => siteMap?.Description ?? string.Empty;
        set
        {
            if (siteMap != null)
            {
                siteMap.Description = value;
                RefreshUI();
            }
        }
    }

    /// <summary>Map is a top-level map.</summary>
    public bool IsTopLevelMap
    {
        // With no map loaded this reads as false, and writes are dropped.
        get => siteMap?.IsTopLevel ?? false;
        set
        {
            if (siteMap != null)
            {
                siteMap.IsTopLevel = value;
                RefreshUI();
            }
        }
    }

    /// <summary>Set Horizontal alignment to left.</summary>
    public bool IsHAlignLeft
    {
        // Each of the three properties in this group is true only for its own constant, which
        // gives the view a mutually exclusive set of radio buttons.
        get => hotSpotHAlign == HotSpot.EnumHAlignConstants.left;
        set => SetHotSpotHAlign(value, HotSpot.EnumHAlignConstants.left);
    }

    /// <summary>Set Horizontal alignment to center.</summary>
    public bool IsHAlignCenter
    {
        get => hotSpotHAlign == HotSpot.EnumHAlignConstants.center;
        set => SetHotSpotHAlign(value, HotSpot.EnumHAlignConstants.center);
    }

    /// <summary>Set Horizontal alignment to right.</summary>
    public bool IsHAlignRight
    {
        get => hotSpotHAlign == HotSpot.EnumHAlignConstants.right;
        set => SetHotSpotHAlign(value, HotSpot.EnumHAlignConstants.right);
    }

    /// <summary>Set Vertical alignment to top.</summary>
    public bool IsVAlignTop
    {
        // Vertical counterpart of the horizontal group: true only for the matching constant.
        get => hotSpotVAlign == HotSpot.EnumVAlignConstants.top;
        set => SetHotSpotVAlign(value, HotSpot.EnumVAlignConstants.top);
    }

    /// <summary>Set Vertical alignment to middle.</summary>
    public bool IsVAlignMiddle
    {
        get => hotSpotVAlign == HotSpot.EnumVAlignConstants.middle;
        set => SetHotSpotVAlign(value, HotSpot.EnumVAlignConstants.middle);
    }

    /// <summary>Set Vertical alignment to bottom.</summary>
    public bool IsVAlignBottom
    {
        get => hotSpotVAlign == HotSpot.EnumVAlignConstants.bottom;
        set => SetHotSpotVAlign(value, HotSpot.EnumVAlignConstants.bottom);
    }

    /// <summary>Set Icon to empty.</summary>
    public bool IsIconEmpty
    {
        // The icon buttons follow the same pattern, with one property per EnumHotSpotIcon value;
        // the setter only acts on true.
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.empty;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.empty);
    }

    /// <summary>Set Icon to arrow north.</summary>
    public bool IsIconArrowN
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_n;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_n);
    }

    /// <summary>Set Icon to arrow north-east.</summary>
    public bool IsIconArrowNE
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_ne;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_ne);
    }

    /// <summary>Set Icon to arrow east.</summary>
    public bool IsIconArrowE
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_e;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_e);
    }

    /// <summary>Set Icon to arrow south-east.</summary>
    public bool IsIconArrowSE
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_se;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_se);
    }

    /// <summary>Set Icon to arrow south.</summary>
    public bool IsIconArrowS
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_s;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_s);
    }

    /// <summary>Set Icon to arrow south-west.</summary>
    public bool IsIconArrowSW
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_sw;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_sw);
    }

    /// <summary>Set Icon to arrow west.</summary>
    public bool IsIconArrowW
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_w;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_w);
    }

    /// <summary>Set Icon to arrow north-west.</summary>
    public bool IsIconArrowNW
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.arrow_nw;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.arrow_nw);
    }

    /// <summary>Set Icon to camera north.</summary>
    public bool IsIconCamN
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_n;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_n);
    }

    /// <summary>Set Icon to camera north-east.</summary>
    public bool IsIconCamNE
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_ne;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_ne);
    }

    /// <summary>Set Icon to camera east.</summary>
    public bool IsIconCamE
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_e;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_e);
    }

    /// <summary>Set Icon to camera south-east.</summary>
    public bool IsIconCamSE
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_se;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_se);
    }

    /// <summary>Set Icon to camera south.</summary>
    public bool IsIconCamS
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_s;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_s);
    }

    /// <summary>Set Icon to camera south-west.</summary>
    public bool IsIconCamSW
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_sw;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_sw);
    }

    /// <summary>Set Icon to camera west.</summary>
    public bool IsIconCamW
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_w;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_w);
    }

    /// <summary>Set Icon to camera north-west.</summary>
    public bool IsIconCamNW
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_nw;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_nw);
    }

    /// <summary>Set Icon type to camera PTZ.</summary>
    public bool IsIconCamPTZ
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.cam_ptz;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.cam_ptz);
    }

    /// <summary>Set Icon to door.</summary>
    public bool IsIconDoor
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.door;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.door);
    }

    /// <summary>Set Icon to light bulb.</summary>
    public bool IsIconLightBulb
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.light_bulb;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.light_bulb);
    }

    /// <summary>Set Icon to relay.</summary>
    public bool IsIconRelay
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.relay;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.relay);
    }

    /// <summary>Set Icon to zoom.</summary>
    public bool IsIconZoom
    {
        get => hotSpotIcon == HotSpot.EnumHotSpotIcon.zoom;
        set => SetHotSpotIcon(value, HotSpot.EnumHotSpotIcon.zoom);
    }

    /// <summary>List of HotSpot type items.</summary>
    public ObservableCollection<HotSpotTypeItem> HotSpotTypeItems => hotSpotTypeItems;

    /// <summary>Selected HotSpot.</summary>
    public HotSpot? SelectedHotSpot
    {
        // Every assignment refreshes, even the same hot spot, so all HotSpot* properties are
        // re-read for the new selection.
        get => selectedHotSpot;
        set
        {
            selectedHotSpot = value;
            RefreshUI();
        }
    }

    /// <summary>HotSpot is selected.</summary>
    public bool HotSpotSelected => selectedHotSpot != null;

    /// <summary>Selected HotSpot type.</summary>
    public HotSpot.EnumHotSpotType HotSpotType => selectedHotSpot?.HotSpotType ?? HotSpot.EnumHotSpotType.@default;

    /// <summary>Selected HotSpot type item.</summary>
    public HotSpotTypeItem? SelectedHotSpotTypeItem
    {
        // Finds the item whose type matches the selected hot spot. With no selection the
        // comparison is against null, which never matches an enum value, so this returns null.
        get => hotSpotTypeItems.SingleOrDefault(i => i.Type == selectedHotSpot?.HotSpotType);
        set
        {
            // A null item, or having no hot spot selected, changes nothing, but the view is still
            // refreshed.
            if ((value != null) && (selectedHotSpot != null))
            {
                selectedHotSpot.HotSpotType = value.Type;
            }

            RefreshUI();
        }
    }

    /// <summary>The HotSpot camera controls are enabled.</summary>
    public bool CameraEnabled => selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.@default;

    /// <summary>The HotSpot matrix input controls are enabled.</summary>
    public bool MatrixInputEnabled => selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.liveOnly;

    /// <summary>The HotSpot link map controls are enabled.</summary>
    public bool LinkMapEnabled => selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.link;

    /// <summary>The HotSpot relay controls are enabled.</summary>
    public bool RelayEnabled => selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.relay;

    /// <summary>The HotSpot digital input controls are enabled.</summary>
    public bool DigitalInputEnabled => selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.digitalInput;

    /// <summary>The HotSpot remote host controls are enabled.</summary>
    public bool RemoteHostEnabled => selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.@default ||
                                     selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.relay ||
                                     selectedHotSpot?.HotSpotType == HotSpot.EnumHotSpotType.digitalInput;

    /// <summary>HotSpot caption.</summary>
    public string HotSpotCaption
    {
        // Edits go straight onto the selected hot spot and are dropped when none is selected.
        get => selectedHotSpot?.Caption ?? string.Empty;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.Caption = value;
            }
        }
    }

    /// <summary>HotSpot tag.</summary>
    public string HotSpotTag
    {
        get => selectedHotSpot?.Tag ?? string.Empty;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.Tag = value;
            }
        }
    }

    /// <summary>Map left limit.</summary>
    public int HotSpotMaxLeft => ((siteMap == null) || (selectedHotSpot == null)) ? 0 : Math.Max(0, siteMap.Width - hotSpotWidth);

    /// <summary>Map top limit.</summary>
    public int HotSpotMaxTop => ((siteMap == null) || (selectedHotSpot == null)) ? 0 : Math.Max(0, siteMap.Height - hotSpotHeight);

    /// <summary>Map width limit.</summary>
    public int HotSpotMaxWidth => ((siteMap == null) || (selectedHotSpot == null)) ? 0 : Math.Max(0, siteMap.Width - hotSpotLeft);

    /// <summary>Map height limit.</summary>
    public int HotSpotMaxHeight => ((siteMap == null) || (selectedHotSpot == null)) ? 0 : Math.Max(0, siteMap.Height - hotSpotTop);

    /// <summary>HotSpot top.</summary>
    public int HotSpotTop
    {
        get => hotSpotTop;
        set
        {
            // No clamping happens here; the HotSpotMax* properties supply the limits. Changing the
            // top changes the allowed height and the refresh lets the view pick up the new range.
            hotSpotTop = value;
            RefreshUI();
        }
    }

    /// <summary>HotSpot left.</summary>
    public int HotSpotLeft
    {
        get => hotSpotLeft;
        set
        {
            // Changing the left shifts HotSpotMaxWidth, so the refresh is needed for the width
            // range to follow.
            hotSpotLeft = value;
            RefreshUI();
        }
    }

    /// <summary>HotSpot width.</summary>
    public int HotSpotWidth
    {
        get => hotSpotWidth;
        set
        {
            // Changing the width shifts HotSpotMaxLeft.
            hotSpotWidth = value;
            RefreshUI();
        }
    }

    /// <summary>HotSpot height.</summary>
    public int HotSpotHeight
    {
        get => hotSpotHeight;
        set
        {
            // Changing the height shifts HotSpotMaxTop.
            hotSpotHeight = value;
            RefreshUI();
        }
    }

    /// <summary>HotSpot link map filename.</summary>
    public string HotSpotLinkMap
    {
        // Holds a bare file name, as set by OnLinkMap.
        get => selectedHotSpot?.SiteMapLink ?? string.Empty;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.SiteMapLink = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot remote alias.</summary>
    public string HotSpotRemoteAlias
    {
        get => selectedHotSpot?.RemoteAlias ?? string.Empty;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.RemoteAlias = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot remote host.</summary>
    public string HotSpotRemoteHost
    {
        get => selectedHotSpot?.RemoteHost ?? string.Empty;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.RemoteHost = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot remote port.</summary>
    public int HotSpotRemotePort
    {
        // 22801 is the value shown while nothing is selected. Writes without a selection are
        // dropped.
        get => selectedHotSpot?.RemotePort ?? 22801;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.RemotePort = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot remote is dial-up.</summary>
    public bool HotSpotIsDialup
    {
        get => selectedHotSpot?.IsDialup ?? false;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.IsDialup = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot remote dial-up entry.</summary>
    public string HotSpotDialupEntry
    {
        get => selectedHotSpot?.DialupEntry ?? string.Empty;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.DialupEntry = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot camera index.</summary>
    public int HotSpotCamera
    {
        // Shown as 1 when no hot spot is selected; the preset, relay and digital input fields
        // below use the same fallback.
        get => selectedHotSpot?.CameraNumber ?? 1;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.CameraNumber = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot PTZ preset.</summary>
    public int HotSpotPreset
    {
        get => selectedHotSpot?.Preset ?? 1;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.Preset = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot relay.</summary>
    public int HotSpotRelay
    {
        get => selectedHotSpot?.RelayNumber ?? 1;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.RelayNumber = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot digital input.</summary>
    public int HotSpotDigitalInput
    {
        get => selectedHotSpot?.DigitalInputNumber ?? 1;
        set
        {
            if (selectedHotSpot != null)
            {
                selectedHotSpot.DigitalInputNumber = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot list.</summary>
    public List<HotSpot> HotSpots
    {
        // With no map this returns a new empty list that is not stored anywhere, so items added to
        // it are lost.
        get => siteMap?.HotSpots ?? [];
        set
        {
            // Assigning does nothing until a map exists. OnNew and OpenMap set siteMap before
            // assigning here, so that their refresh runs.
            if (siteMap != null)
            {
                siteMap.HotSpots = value;
                RefreshUI();
            }
        }
    }
    /// <summary>Background image.</summary>
    public byte[] BackgroundImage
    {
        // Holds the encoded image bytes produced by OnNew or OnImage. With no map it returns an
        // empty array.
        get => siteMap?.Background ?? [];
        set
        {
            if (siteMap != null)
            {
                siteMap.Background = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot border color.</summary>
    public Color HotSpotBorderColor
    {
        // The three colors are stored per map, not per hot spot, and read as transparent when no
        // map is loaded.
        get => siteMap?.BorderColor ?? Colors.Transparent;
        set
        {
            if (siteMap != null)
            {
                siteMap.BorderColor = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot hover color.</summary>
    public Color HotSpotHoverColor
    {
        get => siteMap?.HoverColor ?? Colors.Transparent;
        set
        {
            if (siteMap != null)
            {
                siteMap.HoverColor = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot pressed color.</summary>
    public Color HotSpotPressedColor
    {
        get => siteMap?.PressedColor ?? Colors.Transparent;
        set
        {
            if (siteMap != null)
            {
                siteMap.PressedColor = value;
                RefreshUI();
            }
        }
    }

    /// <summary>HotSpot horizontal alignment.</summary>
    public HotSpot.EnumHAlignConstants HotSpotHAlign
    {
        get => hotSpotHAlign;
        // Passes true so that a value set directly, rather than through a radio button, is always
        // applied.
        set => SetHotSpotHAlign(true, value);
    }

    /// <summary>HotSpot vertical alignment.</summary>
    public HotSpot.EnumVAlignConstants HotSpotVAlign
    {
        get => hotSpotVAlign;
        set => SetHotSpotVAlign(true, value);
    }

    /// <summary>HotSpot icon.</summary>
    public HotSpot.EnumHotSpotIcon HotSpotIcon
    {
        get => hotSpotIcon;
        set => SetHotSpotIcon(true, value);
    }

    #endregion

    #region Methods

    /// <summary>Open a site map file.</summary>
    /// <param name="filename">Filename.</param>
    /// <returns>True if the site map is opened, false otherwise.</returns>
    private bool OpenMap(string filename)
    {
        try
        {
            // Parses into a new SiteMap first and only replaces the current state after FromStream
            // succeeds. A corrupt file therefore leaves the open map, its path and its snapshot
            // unchanged.
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                var map = new SiteMap();
                map.FromStream(stream);

                siteMapFilename = filename;
                // Taking the snapshot from the freshly loaded map means an opened map starts out
                // not dirty.
                sitemapJson = JsonSerializer.Serialize(map);
                // siteMap must be assigned before HotSpots, because the HotSpots setter ignores
                // the value while siteMap is null.
                siteMap = map;
                HotSpots = map.HotSpots;
                return true;
            }
        }
        catch
        {
            // Ignore.
        }

        // Any exception while opening or parsing ends here; callers show the error message
        // themselves.
        return false;
    }

    /// <summary>Save a site map file.</summary>
    /// <param name="filename">Filename.</param>
    /// <returns>True if the site map is saved, false otherwise.</returns>
    private async Task<bool> SaveMap(string filename)
    {
        // Returns false without prompting when there is no map or no file name, which is also what
        // happens when the save picker gives back nothing.
        if ((siteMap != null) && !string.IsNullOrEmpty(filename))
        {
            try
            {
                // FileMode.Create truncates an existing file, so a save fully replaces it.
                using var stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                siteMap.ToStream(stream);
                // The path and snapshot are updated only after ToStream returns. A failed write
                // keeps the old path, and the map stays dirty.
                siteMapFilename = filename;
                sitemapJson = JsonSerializer.Serialize(siteMap);
                RefreshUI();
                return true;
            }
            catch
            {
                // Failed to save the file.
                var temp = VigilLocalization.GetString("IDS_SM_MSG_SAVE_ERR", "The file could not be saved. Please check to ensure that the file is not read-only.");
                // After the warning the method returns false, so CheckSave reports failure and a
                // pending New, Open or Exit does not go ahead.
                await Prompt(temp, icon: Icon.Warning);
            }
        }

        return false;
    }

    /// <summary>Check if the current site map is dirty.</summary>
    /// <returns>True if the site map is dirty, false otherwise.</returns>
    private bool IsDirty()
    {
        // Computes the same value as CanSave. Serializing the whole map, background bytes
        // included, is how every kind of edit gets detected.
        return (siteMap != null) && (sitemapJson != JsonSerializer.Serialize(siteMap));
    }

    /// <summary>Check if the current site map needs to be saved.</summary>
    /// <returns>True if the save process proceeded, false if it should be cancelled.</returns>
    private async Task<bool> CheckSave()
    {
        // Check for dirty site map.
        if (IsDirty())
        {
            // Only a dirty map gets this prompt; an unchanged or missing map passes straight
            // through.
            var result = await Prompt(VigilLocalization.GetString("IDS_SM_MSG_SAVE_CHANGES", "Would you like to save changes to the current map?"), icon: Icon.Question, buttons: Buttons.YesNoCancel);
            // Cancel stops the caller's action.
            if (result == Result.Cancel)
            {
                return false;
            }

            // Yes proceeds only if the save really happens; cancelling Save As or a write error
            // returns false. No falls through to true, which discards the changes.
            if (result == Result.Yes)
            {
                return await OnSave();
            }
        }

        return true;
    }

    #endregion
}
