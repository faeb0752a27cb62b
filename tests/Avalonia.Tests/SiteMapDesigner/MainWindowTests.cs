/*
 * Drives the site map designer's main window headlessly through a Designer helper and checks its
 * view model, editor canvas and hot spot panels. File dialogs take their answers from the
 * Designer's Files queue, and message boxes are answered with Answer. Pump is called after each
 * command so that queued UI work, such as a prompt or dialog opening, has run before the next
 * step. Png and SizeOf turn blank bitmaps into encoded bytes and back, so backgrounds can be built
 * and their pixel sizes checked. SavedMap writes a one-spot map file through the model for the
 * open and revert tests.
 */
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using SiteMapDesigner.Models;
using SiteMapDesigner.ViewModels;
using SiteMapDesigner.Views;
using Vigil.Avalonia;
using Xunit;

namespace AvaloniaTests.SiteMapDesigner
{
    public class MainWindowTests
    {
        /// <summary>
        /// Renders nothing into a RenderTargetBitmap of the given size and returns it encoded by
        /// Bitmap.Save, giving valid image bytes of known dimensions; it is internal because
        /// SiteMapTests reuses it.
        /// </summary>
        internal static byte[] Png(int width, int height)
        {
            using var bitmap = new RenderTargetBitmap(new PixelSize(width, height));
            using var stream = new MemoryStream();
            bitmap.Save(stream);
            return stream.ToArray();
        }

        /// <summary>
        /// Decodes the bytes again so tests can compare a stored background's real pixel size, for
        /// example 32 by 24 after a 50 percent scale.
        /// </summary>
        private static PixelSize SizeOf(byte[] image)
        {
            using var bitmap = new Bitmap(new MemoryStream(image));
            return bitmap.PixelSize;
        }

        /// <summary>A saved map of 200x100 with one relay hot spot, written by the model.</summary>
        private static string SavedMap(Designer d, string name = "site.smp")
        {
            var map = new SiteMap { Background = Png(200, 100), Description = "Lobby" };
            map.HotSpots.Add(new HotSpot { Caption = "Door", UnscaledLeft = 10, UnscaledTop = 20, UnscaledWidth = 30, UnscaledHeight = 40, HotSpotType = HotSpot.EnumHotSpotType.relay, RelayNumber = 3 });
            using var stream = new MemoryStream();
            map.ToStream(stream);
            // Write stores the serialized bytes in the designer's folder under the given name and
            // returns the path that the tests then queue for the open dialog.
            return d.Write(name, stream.ToArray());
        }

        [AvaloniaFact]
        public void New_AsksToSaveAChangedMapThenMakesABlankMapOfTheChosenSize()
        {
            var d = new Designer();
            // Only the width is given; the asserts below expect a 320 by 240 background, and the
            // editor takes the image's width.
            d.NewMap(320);

            Assert.True(d.Vm.SiteMapLoaded);
            Assert.Equal(new PixelSize(320, 240), SizeOf(d.Vm.BackgroundImage));
            // The leading bytes are compared as well, so the background is checked for its encoded
            // format and not only for its size.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, d.Vm.BackgroundImage.Take(2));
            Assert.Equal(320, d.Editor.Width);
            // A trailing " *" in the title marks the new, unsaved map, which is why OnNew prompts
            // below.
            Assert.EndsWith(" *", d.Vm.Title);

            // The new map was never saved: New asks first, and Cancel keeps it.
            var image = d.Vm.BackgroundImage;
            d.Vm.OnNew();
            Designer.Pump();
            d.Answer(VigilMessageBox.Result.Cancel);
            // No owned window remains after Cancel, so the size dialog never opened, and Same
            // shows that the background bytes were not even replaced.
            Assert.Empty(d.View.OwnedWindows);
            Assert.Same(image, d.Vm.BackgroundImage);
        }

        [AvaloniaFact]
        public void Open_LoadsTheMapAndItsHotSpots()
        {
            var d = new Designer();
            var path = SavedMap(d);
            // The queued path is what the next file dialog returns.
            d.Files.Enqueue(path);
            d.Vm.OnOpen();
            Designer.Pump();

            Assert.Equal("Lobby", d.Vm.Description);
            Assert.Equal("Door", Assert.Single(d.Vm.HotSpots).Caption);
            // One panel is drawn for each hot spot.
            Assert.Single(d.Panels);
            Assert.Equal(200, d.Editor.Width);
            Assert.Contains(path, d.Vm.Title);
            // A freshly opened map has nothing to save, so CanSave starts false.
            Assert.False(d.Vm.CanSave);
        }

        [AvaloniaFact]
        public void Open_AFileThatIsNotASiteMap_ShowsAnErrorAndKeepsTheMap()
        {
            var d = new Designer();
            d.NewMap(100);
            var image = d.Vm.BackgroundImage;
            // Three bytes that the map reader cannot parse, stored under a .smp name.
            d.Files.Enqueue(d.Write("notes.smp", new byte[] { 1, 2, 3 }));
            d.Vm.OnOpen();
            Designer.Pump();
            d.Answer(VigilMessageBox.Result.No);                       // do not save the new map

            // Answer returns the text of the message box it dismisses, so the error wording is
            // checked exactly.
            Assert.Equal("Failed to open the input file.", d.Answer(VigilMessageBox.Result.OK));
            Assert.Same(image, d.Vm.BackgroundImage);
            // The title keeps the previous map's name, so a failed open changes nothing visible.
            Assert.DoesNotContain("notes", d.Vm.Title);
        }

        [AvaloniaFact]
        public void Image_ScalesTheChosenImageIntoAJpegBackground()
        {
            var d = new Designer();
            d.Files.Enqueue(d.Write("plan.png", Png(64, 48)));
            d.Vm.OnImage();
            Designer.Pump();
            var boxes = d.SizeBoxes;
            // Boxes 2 and 3 show the source image's size, 64 by 48.
            Assert.Equal((64m, 48m), (boxes[2].Value, boxes[3].Value));
            // Box 0 is set to 50, and the result below is 32 by 24: 64 times 50 over 100, and 48
            // times 50 over 100.
            boxes[0].Value = 50;
            Designer.Click(d.Dialog<ImagePropertiesWindowView>(), "OK");

            Assert.Equal(new PixelSize(32, 24), SizeOf(d.Vm.BackgroundImage));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, d.Vm.BackgroundImage.Take(2));
            Assert.Equal(32, d.Editor.Width);
        }

        [AvaloniaFact]
        public void Image_ThatCannotBeRead_ShowsAnError()
        {
            var d = new Designer();
            d.Files.Enqueue(d.Write("plan.png", new byte[] { 1, 2, 3 }));
            d.Vm.OnImage();
            Designer.Pump();

            Assert.Equal("Failed to open the input file.", d.Answer(VigilMessageBox.Result.OK));
            // Nothing loads when the image cannot be read.
            Assert.False(d.Vm.SiteMapLoaded);
        }

        [AvaloniaFact]
        public void SaveAsThenSave_WriteTheMapThatOpensAgainWithItsImageAndHotSpots()
        {
            var d = new Designer();
            d.NewMap(200);
            // This drag yields a 40 by 20 hot spot at 20,30, the same geometry the hot spot test
            // traces for it.
            d.Drag(20, 30, 58, 48);
            d.Vm.HotSpotCaption = "Gate";
            var path = Path.Combine(d.Folder, "saved.smp");
            d.Files.Enqueue(path);
            // OnSaveAs returns a task, and Result blocks for its bool, which is true here with the
            // queued path as the target.
            Assert.True(d.Vm.OnSaveAs().Result);
            Assert.False(d.Vm.CanSave);
            Assert.Contains(path, d.Vm.Title);

            // Save writes to the same file without asking for a name.
            d.Vm.Description = "Yard";
            // Any edit, here the description, makes the map savable again.
            Assert.True(d.Vm.CanSave);
            Assert.True(d.Vm.OnSave().Result);
            // The queue is still empty, so Save took no name from a dialog.
            Assert.Empty(d.Files);

            // A second designer opens the file from scratch, so everything it shows comes only
            // from the saved bytes.
            var again = new Designer();
            again.Files.Enqueue(path);
            again.Vm.OnOpen();
            Designer.Pump();
            Assert.Equal(d.Vm.BackgroundImage, again.Vm.BackgroundImage);
            Assert.Equal("Yard", again.Vm.Description);
            var spot = Assert.Single(again.Vm.HotSpots);
            Assert.Equal(("Gate", 20, 30, 40, 20), (spot.Caption, spot.UnscaledLeft, spot.UnscaledTop, spot.UnscaledWidth, spot.UnscaledHeight));
        }

        [AvaloniaFact]
        public void Revert_AfterConfirming_ReloadsTheLastSavedMap()
        {
            var d = new Designer();
            d.Files.Enqueue(SavedMap(d));
            d.Vm.OnOpen();
            Designer.Pump();
            d.Vm.Description = "Changed";
            d.Drag(100, 50, 120, 70);
            // The drag on the loaded map added a second spot.
            Assert.Equal(2, d.Vm.HotSpots.Count);
            Assert.True(d.Vm.CanRevert);

            d.Vm.OnRevert();
            Designer.Pump();
            // Yes confirms discarding the edits, and the map is then read again from its file.
            d.Answer(VigilMessageBox.Result.Yes);

            Assert.Equal("Lobby", d.Vm.Description);
            Assert.Single(d.Vm.HotSpots);
            Assert.Single(d.Panels);
            // After reverting, nothing is left to revert.
            Assert.False(d.Vm.CanRevert);
        }

        [AvaloniaFact]
        public void Exit_AsksToSaveAChangedMapAndClosesOnNo()
        {
            var d = new Designer();
            d.NewMap(100);

            d.View.Close();                                 // the window's close button
            Designer.Pump();
            // Cancel on the save prompt keeps the window open.
            d.Answer(VigilMessageBox.Result.Cancel);
            Assert.True(d.View.IsVisible);

            d.Vm.OnExit();
            Designer.Pump();
            d.Answer(VigilMessageBox.Result.No);
            Assert.False(d.View.IsVisible);
            // No closes the window without saving and leaves Vm.OK true.
            Assert.True(d.Vm.OK);
        }

        [AvaloniaFact]
        public void About_ShowsTheProductAndVersion()
        {
            var d = new Designer();
            d.Vm.OnAbout();
            Designer.Pump();
            var about = d.Dialog<AboutWindowView>();
            var vm = (AboutWindowViewModel)about.DataContext!;

            Assert.EndsWith("Site Map Designer", vm.FullProductName);
            // The version must start with two numbers separated by a dot, such as 1.2.
            Assert.Matches(@"^\d+\.\d+", vm.Version);
            Assert.Equal(vm.Title, about.Title);
            vm.OnOK();
            Designer.Pump();
            // OK on the about view model closes its window.
            Assert.Empty(d.View.OwnedWindows);
        }

        [AvaloniaFact]
        public void MenuShortcut_CtrlN_StartsANewMap()
        {
            var d = new Designer();
            d.View.KeyPress(Key.N, RawInputModifiers.Control);
            Designer.Pump();
            // Ctrl+N opens the size dialog, whose box 2 starts at 800.
            Assert.Equal(800m, d.SizeBoxes[2].Value);
            Designer.Click(d.Dialog<ImagePropertiesWindowView>(), "Cancel");
            // Cancelling that dialog leaves no map loaded.
            Assert.False(d.Vm.SiteMapLoaded);
        }

        [AvaloniaFact]
        public void HotSpots_AreDrawnMovedResizedAndDeletedWithMouseAndKey()
        {
            var d = new Designer();
            d.NewMap(200);

            // Draw from 20,30 to 59,49: a 40x20 hot spot, selected.
            d.Drag(20, 30, 58, 48);
            var spot = Assert.Single(d.Vm.HotSpots);
            Assert.Same(spot, d.Vm.SelectedHotSpot);
            Assert.Equal((20, 30, 40, 20), (spot.UnscaledLeft, spot.UnscaledTop, spot.UnscaledWidth, spot.UnscaledHeight));
            Assert.Equal((20, 30, 40, 20), (d.Vm.HotSpotLeft, d.Vm.HotSpotTop, d.Vm.HotSpotWidth, d.Vm.HotSpotHeight));

            // A press inside moves it; past the map's edge it stops at the edge, keeping its size.
            d.Drag(40, 40, 50, 45);
            // The press at 40,40 falls inside the spot, so the move of 10 across and 5 down shifts
            // it from 20,30 to 30,35.
            Assert.Equal((30, 35, 40, 20), (spot.UnscaledLeft, spot.UnscaledTop, spot.UnscaledWidth, spot.UnscaledHeight));
            d.Drag(40, 40, 0, 40);
            // Moving 40 to the left would put the left edge at -10, so it stops at 0 while the
            // width stays 40.
            Assert.Equal((0, 35, 40, 20), (spot.UnscaledLeft, spot.UnscaledTop, spot.UnscaledWidth, spot.UnscaledHeight));

            // A press on the right edge resizes; the panel follows.
            d.Drag(39, 45, 69, 45);
            Assert.Equal((0, 35, 70, 20), (spot.UnscaledLeft, spot.UnscaledTop, spot.UnscaledWidth, spot.UnscaledHeight));
            Assert.Equal(70, d.Panels.Single().Width);

            // A press on the empty map only clears the selection; Delete removes the selected spot.
            d.Drag(150, 80, 150, 80);
            Assert.Null(d.Vm.SelectedHotSpot);
            // 10,40 lies inside the spot (0 to 39 across, 35 to 54 down), so this press selects it
            // without moving it.
            d.Drag(10, 40, 10, 40);
            Assert.Same(spot, d.Vm.SelectedHotSpot);
            d.View.KeyPress(Key.Delete, RawInputModifiers.None);
            Designer.Pump();
            Assert.Empty(d.Vm.HotSpots);
            Assert.Empty(d.Panels);
            // Deleting a spot counts as an unsaved change.
            Assert.True(d.Vm.CanSave);
        }

        [AvaloniaFact]
        public void HotSpotProperties_EditedInThePanel_ReachTheSelectedHotSpot()
        {
            var d = new Designer();
            d.NewMap(200);
            // By the same rule as the drag from 10,10 to 48,28 below, this spot is 40 by 20 at
            // 100,50.
            d.Drag(100, 50, 138, 68);                       // another spot, which keeps its own values
            d.Drag(5, 5, 5, 5);                             // a press on the empty map deselects it
            d.Drag(10, 10, 48, 28);
            var spot = d.Vm.SelectedHotSpot!;

            d.Vm.HotSpotCaption = "Gate";
            d.Vm.HotSpotTag = "T1";
            d.Vm.SelectedHotSpotTypeItem = d.Vm.HotSpotTypeItems.Single(i => i.Type == HotSpot.EnumHotSpotType.relay);
            // Picking the relay type sets the spot's type and enables the relay and remote host
            // fields, but not the camera or link map fields.
            Assert.Equal((true, true, false, false, HotSpot.EnumHotSpotType.relay), (d.Vm.RelayEnabled, d.Vm.RemoteHostEnabled, d.Vm.CameraEnabled, d.Vm.LinkMapEnabled, spot.HotSpotType));
            d.Vm.HotSpotRelay = 4;
            d.Vm.HotSpotCamera = 7;
            d.Vm.HotSpotPreset = 2;
            d.Vm.HotSpotDigitalInput = 5;
            d.Vm.HotSpotRemoteHost = "dvr";
            d.Vm.HotSpotRemotePort = 1234;
            d.Vm.HotSpotRemoteAlias = "Main";
            d.Vm.HotSpotIsDialup = true;
            d.Vm.HotSpotDialupEntry = "Office";
            d.Vm.IsIconDoor = true;
            d.Vm.IsHAlignRight = true;
            d.Vm.IsVAlignBottom = true;
            // The width goes straight to the spot's unscaled width and leaves left, top and height
            // unchanged.
            d.Vm.HotSpotWidth = 60;
            d.Vm.HotSpotBorderColor = Colors.Red;
            // Pump lets the property changes reach the spot and the panels before the asserts run.
            Designer.Pump();

            Assert.Equal(("Gate", "T1", HotSpot.EnumHotSpotType.relay, 4, 7, 2, 5), (spot.Caption, spot.Tag, spot.HotSpotType, spot.RelayNumber, spot.CameraNumber, spot.Preset, spot.DigitalInputNumber));
            Assert.Equal(("dvr", 1234, "Main", true, "Office"), (spot.RemoteHost, spot.RemotePort, spot.RemoteAlias, spot.IsDialup, spot.DialupEntry));
            Assert.Equal((HotSpot.EnumHotSpotIcon.door, HotSpot.EnumHAlignConstants.right, HotSpot.EnumVAlignConstants.bottom), (spot.Icon, spot.IconHAlign, spot.IconVAlign));
            Assert.Equal((10, 10, 60, 20), (spot.UnscaledLeft, spot.UnscaledTop, spot.UnscaledWidth, spot.UnscaledHeight));
            // The border color applies to every panel, the other spot's panel included.
            Assert.All(d.Panels, p => Assert.Equal(Colors.Red, ((ISolidColorBrush)p.BorderBrush!).Color));

            var other = d.Vm.HotSpots[0];
            // The first spot keeps an empty caption, no icon, and its left of 100 and width of 40.
            Assert.Equal(("", HotSpot.EnumHotSpotIcon.empty, 100, 40), (other.Caption, other.Icon, other.UnscaledLeft, other.UnscaledWidth));
        }

        [AvaloniaFact]
        public void LinkMap_StoresTheLinkedMapsFileName()
        {
            var d = new Designer();
            d.NewMap(200);
            d.Drag(10, 10, 48, 28);
            d.Vm.SelectedHotSpotTypeItem = d.Vm.HotSpotTypeItems.Single(i => i.Type == HotSpot.EnumHotSpotType.link);
            // Choosing the link type enables the link map field.
            Assert.True(d.Vm.LinkMapEnabled);

            d.Files.Enqueue(Path.Combine(d.Folder, "floor2.smp"));
            d.Vm.OnLinkMap();
            Designer.Pump();

            // Only the file name is stored, not the folder it was picked from.
            Assert.Equal("floor2.smp", d.Vm.SelectedHotSpot!.SiteMapLink);
            Assert.Equal("floor2.smp", d.Vm.HotSpotLinkMap);
        }
    }
}
