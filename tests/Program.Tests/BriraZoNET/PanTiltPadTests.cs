/*
 * Drives a pan-tilt pad's direction buttons through reflection, calling Control's protected mouse
 * handlers and reading the pad's private fields, and checks that each press reports the direction
 * together with the speed chosen in the speed combo, and that each release reports a stop.
 */
using System.Reflection;
using System.Windows.Forms;
using BriraZo.NET;
using Xunit;

namespace Program.Tests.BriraZoNET
{
    public class PanTiltPadTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Press(Button button, string onMouse)
        {
            // Invoking the protected OnMouseDown or OnMouseUp raises the button's own MouseDown or
            // MouseUp event without a window or a real click, so the pad's handlers run as they
            // would for a user.
            typeof(Control).GetMethod(onMouse, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        [Fact]
        public void DirectionButtonsReportDirectionAndChosenSpeed()
        {
            using (var pad = new PanTiltPad())
            {
                var reports = new System.Collections.Generic.List<string>();
                pad.DirMouseDown += (sender, e) => reports.Add(e.eDir + " " + e.nSpeed);
                pad.DirMouseUp += (sender, e) => reports.Add("stop");

                Press(Field<Button>(pad, "btnUp"), "OnMouseDown");
                Press(Field<Button>(pad, "btnUp"), "OnMouseUp");
                Field<ComboBox>(pad, "cboSpeed").SelectedIndex = 4;
                Press(Field<Button>(pad, "btnLeft"), "OnMouseDown");
                Field<ComboBox>(pad, "cboSpeed").SelectedIndex = 0;
                Press(Field<Button>(pad, "btnDown"), "OnMouseDown");

                // The first press reports the speed in force before any selection. Setting index 4
                // and then index 0 changes the speed only for the presses that follow.
                Assert.Equal(new[] { "eUp 60", "stop", "eLeft 100", "eDown 20" }, reports);
            }
        }
    }
}
