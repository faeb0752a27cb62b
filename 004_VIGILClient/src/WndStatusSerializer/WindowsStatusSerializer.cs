/*
 * Saves and restores a form's position, size and window state in the "Window" section of the
 * ClientSettings.dat ini file, under a key prefix chosen per window. WindowsStatusSerializerHelper
 * binds one form to a WindowStatusPersistenceId and hands loading and saving to
 * WindowStatuSerializer. WindowStatuSerializer maps the id to a prefix and reads or writes five
 * keys: Top, Left, Width, Height and WindowState. On load, the saved bounds are applied only when
 * they have a positive size and overlap some screen's working area. Otherwise the form is
 * centered, and MDIForm1 is forced to start maximized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Utils;
using VIGILClient.ClientSettings;

namespace VIGILClient.WndStatusSerializer
{
    internal class WindowsStatusSerializerHelper : IWndStatusSerializable
    {
        readonly Form _targetForm;
        readonly WindowStatusPersistenceId _wndID;

        internal WindowsStatusSerializerHelper(WindowStatusPersistenceId wndId, Form targetForm)
        {
            _targetForm = targetForm;
            _wndID = wndId;
        }
        

        /// <summary>
        /// 加载保存的窗口状态到对象窗口
        /// </summary>
        public void LoadWndStateAndDesktopBounds()
        {
            WindowStatuSerializer.LoadWindowStatus(_wndID, out var desktopBounds, out var nWindowState);
            
            // Missing keys parse to 0, so a window that was never saved has width 0 and takes the
            // else branch. Bounds saved on a monitor that is no longer attached fail
            // IsVisibleOnAnyScreen and take it too.
            if (desktopBounds != Rectangle.Empty && desktopBounds.Width > 0 && desktopBounds.Height > 0
                && IsVisibleOnAnyScreen(desktopBounds)) //避免不在任何显示器的可见范围
            {
                // Manual makes the form open at these bounds rather than at a location Windows
                // picks.
                _targetForm.StartPosition = FormStartPosition.Manual;
                _targetForm.DesktopBounds = desktopBounds;
                _targetForm.WindowState = nWindowState;
            }
            else //如果没有保存的信息，则取窗口的默认的状态(强迫其最大化启动）
            {
                _targetForm.StartPosition = FormStartPosition.CenterScreen;
                // A saved size is still used when its location is off-screen. The size is skipped
                // only when the rectangle equals Rectangle.Empty.
                if (desktopBounds != Rectangle.Empty) _targetForm.Size = desktopBounds.Size;

                if (_wndID == WindowStatusPersistenceId.MDIForm1)
                {
                    _targetForm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    _targetForm.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// 保存窗口对象的DestopBounds到ini配置文件
        /// </summary>
        public void SaveWndStateAndDesktopBounds()
        {
            WindowStatuSerializer.SaveWindowStatus(_wndID, _targetForm);
        }

        /// <summary>
        /// Returns true if the rectangle overlaps at least one screen's working area, even by a
        /// single pixel. A window that is mostly off-screen therefore still counts as visible.
        /// </summary>
        private bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            //获取系统中所有显示器的有效范围
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                if (screen.WorkingArea.IntersectsWith(rect))
                {
                    return true;
                }
            }

            return false;
        }
    }


    static internal class WindowStatuSerializer
    {
        /// <summary>
        /// Key prefixes in the ini file. Both LoadWindowStatus and SaveWindowStatus index this
        /// dictionary, so any id listed here gets its own set of keys.
        /// </summary>
        static readonly Dictionary<WindowStatusPersistenceId, String> _dictWndId2Name = new Dictionary<WindowStatusPersistenceId, String>
        {
            {WindowStatusPersistenceId.Servers, "Servers"},
            {WindowStatusPersistenceId.Live, "Live"},
            {WindowStatusPersistenceId.Search, "Search"},
            {WindowStatusPersistenceId.SiteMap, "SiteMap"},
            {WindowStatusPersistenceId.Playback, "Playback"},
            {WindowStatusPersistenceId.MultiScreenPlayback, "MultiScreenPlayback"},
            {WindowStatusPersistenceId.MDIForm1, "MDIForm1"}
        };

        //	read window attribute from the client settings file
        internal static void LoadWindowStatus(WindowStatusPersistenceId wndId, out Rectangle desktopBounds, out FormWindowState nWindowState)
        {
            // These defaults only satisfy the out parameters. LoadWindowPosition overwrites every
            // field it is given.
            desktopBounds = Rectangle.Empty;
            nWindowState = FormWindowState.Normal;

            LoadWindowPosition(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Window", _dictWndId2Name[wndId], ref desktopBounds, ref nWindowState);
        }

        //	save form attribute to the client settings file
        internal static void SaveWindowStatus(WindowStatusPersistenceId wndId, Form wnd)
        {
            SaveFormPosition(ConfigFiles.GetIniFileName("ClientSettings.dat"), wnd, _dictWndId2Name[wndId]);
        }

        private static void LoadWindowPosition(String sIniFile, String sSubsection, String sWindowName, ref Rectangle desktopBounds, ref FormWindowState nWindowState)
        {
            desktopBounds.Y = ((String)IniFileAccessor.GetIniString(sIniFile, sSubsection, sWindowName + "Top", "")).ToInt32WithDefault(0);
            desktopBounds.X = ((String)IniFileAccessor.GetIniString(sIniFile, sSubsection, sWindowName + "Left", "")).ToInt32WithDefault(0);
            desktopBounds.Width = ((String)IniFileAccessor.GetIniString(sIniFile, sSubsection, sWindowName + "Width", "")).ToInt32WithDefault(0);
            desktopBounds.Height = ((String)IniFileAccessor.GetIniString(sIniFile, sSubsection, sWindowName + "Height", "")).ToInt32WithDefault(0);
            // The state is stored as the enum's integer value, as SaveWindowPosition writes it. A
            // missing or unparsable value becomes 0, which is FormWindowState.Normal.
            nWindowState = (FormWindowState)((String)IniFileAccessor.GetIniString(sIniFile, sSubsection, sWindowName + "WindowState", "")).ToInt32WithDefault(0);
            // Keeps the main window from reopening minimized. Other windows keep whatever state
            // was stored.
            if (sWindowName == "MDIForm1" && nWindowState == FormWindowState.Minimized)
            {
                nWindowState = FormWindowState.Normal;
            }

        }

        private static void SaveFormPosition(String sIniFile, Form targeForm, String sWindowName = "")
        {
            if (targeForm != null && !targeForm.IsDisposed)
            {
                if (sWindowName == String.Empty)
                {
                    // When no name is given, the prefix is the form's Name without its first three
                    // characters, so "frmLive" becomes "Live".
                    sWindowName = targeForm.Name.Substring(3);
                }

                // When the form is maximized or minimized, RestoreBounds gives its normal-state
                // rectangle, so the restore size survives between sessions.
                var desktopBounds = targeForm.WindowState == FormWindowState.Normal
                ? targeForm.DesktopBounds
                : targeForm.RestoreBounds;

                SaveWindowPosition(sIniFile, "Window", sWindowName, desktopBounds, targeForm.WindowState);
            }
        }

        private static void SaveWindowPosition(String sIniFile, String sSubsection, String sWindowName, Rectangle desktopBounds, FormWindowState nWindowState)
        {
            IniFileAccessor MyIniFile = new IniFileAccessor(sIniFile);

            MyIniFile.SetIniString(sSubsection, sWindowName + "Top", desktopBounds.Top.ToString());
            MyIniFile.SetIniString(sSubsection, sWindowName + "Left", desktopBounds.Left.ToString());
            MyIniFile.SetIniString(sSubsection, sWindowName + "Width", desktopBounds.Width.ToString());
            MyIniFile.SetIniString(sSubsection, sWindowName + "Height", desktopBounds.Height.ToString());

            // Written with "d" formatting as the enum's integer, so Maximized is stored as 2 and
            // read back by LoadWindowPosition.
            MyIniFile.SetIniString(sSubsection, sWindowName + "WindowState", ((Int32)nWindowState).ToString("d"));
        }
    }
}
