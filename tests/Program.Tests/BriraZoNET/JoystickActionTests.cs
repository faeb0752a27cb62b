/*
 * Saves and loads joystick button bindings through CUIAction in the registry, and drives the
 * customization dialog through reflection. Each key name, such as ButtonUp_97, gives the binding's
 * button event and index. Action and Param are stored under that name with Action or Param
 * appended. Dispose removes those values from both the current user and local machine hives, so
 * stored bindings do not carry into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraZo.NET;
using Microsoft.Win32;
using Xunit;

namespace Program.Tests.BriraZoNET
{
    /// <summary>
    /// Joystick button bindings as CameraControlUI loads them and the customization dialog saves
    /// them: per user in the registry, with the machine-wide values as the fallback.
    /// </summary>
    public class JoystickActionTests : IDisposable
    {
        private const string KeyPath = @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization";
        private static readonly string[] Keys = { "ButtonDown_97", "ButtonUp_97", "ButtonDown_98", "ButtonUp_98" };

        public void Dispose()
        {
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey key = root.OpenSubKey(KeyPath, true))
                {
                    // Covers the eight binding values plus the deadzone flag; DeleteValue with
                    // false ignores values that are absent, and the null check covers a missing
                    // key.
                    foreach (string name in Keys.SelectMany(k => new[] { k + "Action", k + "Param" }).Concat(new[] { "EnableJoystickdeadzone" }))
                    {
                        key?.DeleteValue(name, false);
                    }
                }
            }
        }

        private static CUIAction Loaded(string key)
        {
            var action = new CUIAction();
            action.Load(key);
            return action;
        }

        private static void WriteMachineWide(string key, string action, string param)
        {
            using (RegistryKey regKey = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                regKey.SetValue(key + "Action", action);
                regKey.SetValue(key + "Param", param);
            }
        }

        [Fact]
        public void SavedBindingLoadsBackForItsButton()
        {
            // Save writes to the current user's hive, where the assertion below reads it.
            new CUIAction { Action = CUIAction.EnumUIActionType.eStop, Param = "x" }.Save("ButtonUp_97");
            new CUIAction { Action = CUIAction.EnumUIActionType.eGotoPreset, Param = "12" }.Save("ButtonDown_97");

            var up = Loaded("ButtonUp_97");
            var down = Loaded("ButtonDown_97");

            // The stop action is stored under its old name.
            Assert.Equal("StopPTZIF", Registry.CurrentUser.OpenSubKey(KeyPath).GetValue("ButtonUp_97Action"));
            Assert.Equal(CUIAction.EnumUIActionType.eStop, up.Action);
            Assert.Equal(CUIAction.EnumButtonEventType.eButtonUp, up.ButtonEventType);
            // Up and 97 come from the key name ButtonUp_97.
            Assert.Equal(97, up.ButtonIndex);
            Assert.Equal(CUIAction.EnumUIActionType.eGotoPreset, down.Action);
            Assert.Equal("12", down.Param);
            Assert.Equal(CUIAction.EnumButtonEventType.eButtonDown, down.ButtonEventType);
        }

        [Fact]
        public void MachineWideBindingServesOnlyWhenTheUserHasNone()
        {
            // Machine-wide values are stored as action names, which load as the matching enum
            // values.
            WriteMachineWide("ButtonDown_98", "Zoom", "50%");
            WriteMachineWide("ButtonUp_98", "Focus", "100%");
            // The user's own iris binding must win over the machine-wide focus binding for the
            // same button.
            new CUIAction { Action = CUIAction.EnumUIActionType.eIris, Param = "-50%" }.Save("ButtonUp_98");
            // An unknown action saved for the user counts as none: its parameter is not kept either.
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                regKey.SetValue("ButtonDown_98Action", "Unknown");
                regKey.SetValue("ButtonDown_98Param", "user");
            }

            var down = Loaded("ButtonDown_98");
            var up = Loaded("ButtonUp_98");

            Assert.Equal(CUIAction.EnumUIActionType.eZoom, down.Action);
            // Down falls back to the machine-wide zoom at 50%, not to the user's "user" parameter.
            Assert.Equal("50%", down.Param);
            Assert.Equal(CUIAction.EnumUIActionType.eIris, up.Action);
            Assert.Equal("-50%", up.Param);
        }

        [Fact]
        public void CustomizationDialogSavesTheChosenActions() => UiThread.Run(() =>
        {
            var actions = new Dictionary<string, CUIAction>();
            // Takes only button 97's two bindings, so the dialog shows a single ButtonSetting row.
            foreach (string key in Keys.Take(2))
            {
                // Display is given the bindings keyed by their lower-case names.
                actions.Add(key.ToLower(), Loaded(key));
            }

            // The dialog type, its cmdOK field and its Display method are all reached by name
            // through reflection.
            Type dialogType = typeof(CUIAction).Assembly.GetType("BriraZo.NET.frmJoystickCustomization");
            var dialog = (Form)Activator.CreateInstance(dialogType);
            dialog.Shown += (sender, e) =>
            {
                // The row may sit inside nested containers, so every descendant is searched.
                ButtonSetting row = AllControls(dialog).OfType<ButtonSetting>().Single();
                row.cboDownAction.SelectedIndex = 3;    // zoom
                row.cboDownValue.SelectedIndex = 1;     // 50%
                row.cboUpAction.SelectedIndex = 6;      // go to preset
                row.cboUpValue.SelectedIndex = 4;       // preset 5
                ((Button)dialogType.GetField("cmdOK").GetValue(dialog)).PerformClick();
                // OK stays disabled when the edits were not seen; the dialog is then cancelled.
                dialog.Close();
            };
            // The handler edits the row, presses OK and then closes; Display returns true, so the
            // OK press counts despite the Close after it.
            var ok = (bool)dialogType.GetMethod("Display").Invoke(dialog, new object[] { actions, true });

            Assert.True(ok);
            var down = Loaded("ButtonDown_97");
            var up = Loaded("ButtonUp_97");
            Assert.Equal(CUIAction.EnumUIActionType.eZoom, down.Action);
            Assert.Equal("50%", down.Param);
            Assert.Equal(CUIAction.EnumUIActionType.eGotoPreset, up.Action);
            // Preset 5 is stored as the text 5.
            Assert.Equal("5", up.Param);
        });

        /// <summary>
        /// Yields every descendant depth first, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
