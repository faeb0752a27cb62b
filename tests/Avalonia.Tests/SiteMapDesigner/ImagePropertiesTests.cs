/*
 * Checks the size dialog that File, New opens. While the aspect-ratio box is checked, changing one
 * size box moves all four; once it is unchecked, width and height change separately. Choosing a
 * preset fills and disables the boxes, and OK sizes the editor to the preset.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using SiteMapDesigner.Views;
using Xunit;

namespace AvaloniaTests.SiteMapDesigner
{
    public class ImagePropertiesTests
    {
        [AvaloniaFact]
        public void SizeDialog_KeepsTheAspectRatioUntilUncheckedAndAppliesPresets()
        {
            var d = new Designer();
            d.Vm.OnNew();                                   // an 800x600 blank map to start from
            Designer.Pump();
            var dialog = d.Dialog<ImagePropertiesWindowView>();
            var boxes = d.SizeBoxes;
            decimal?[] Values() => boxes.Select(b => b.Value).ToArray();

            // 400 of the blank map's 800 pixels is 50%, and the height follows at 50% of 600,
            // which is 300.
            boxes[2].Value = 400;
            Assert.Equal(new decimal?[] { 50, 50, 400, 300 }, Values());
            boxes[1].Value = 25;
            Assert.Equal(new decimal?[] { 25, 25, 200, 150 }, Values());

            dialog.GetVisualDescendants().OfType<CheckBox>().Single().IsChecked = false;
            // With the lock off only the height changes: 300 of 600 is 50%, while the width stays
            // at 25%, which is 200.
            boxes[3].Value = 300;
            Assert.Equal(new decimal?[] { 25, 50, 200, 300 }, Values());

            dialog.GetVisualDescendants().OfType<ComboBox>().Single().SelectedItem = "Gatekeeper";
            Designer.Pump();
            Assert.Equal(new decimal?[] { 993, 605 }, Values().Skip(2));
            Assert.All(boxes, b => Assert.False(b.IsEnabled));

            Designer.Click(dialog, "OK");
            Assert.Equal(993, d.Editor.Width);
            Assert.Equal(605, d.Editor.Height);
        }
    }
}
