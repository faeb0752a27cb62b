/*
 * Shows the login dialog until the user cancels it or enters credentials that match the saved
 * login-account history. On a match it sets Program.LoggedOnUser and returns true. Any other OK
 * shows a failure message and reopens the dialog.
 */
using System;
using System.Collections.Generic;
using Vigil.Gui;
using Vigil.Localization;
using System.Windows.Forms;

namespace VIGILClient.VIGILCom.VigilCommon
{
	/// <summary>
	/// 关于登录验证的公用类型与方法， 目前是即用即定型
	/// </summary>
	sealed class ClientLoginHandler
	{
		public static bool Login()
		{
			bool isLogIn = false;

			IDictionary<string, VIGILCom.VigilCommon.CLogin> histories = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.LoginAccountsHistory>().LoginAccounts.Value;

			using (VIGILCom.VigilCommon.frmLogin frmLogin = new frmLogin(new frmLogin.LoginParams()))
			{
				frmLogin.Text = Languages.GetLanString("IDS_DVR_CLIENT") + " - " + Languages.GetLanString("IDS_LOGIN");
				while (frmLogin.ShowDialog() == DialogResult.OK)
				{
					VIGILCom.VigilCommon.CLogin logOnUser;
					// The lookup key is the lowercased user name, so only lowercase history keys
					// can match. The password comparison is exact.
					if (histories.TryGetValue(frmLogin.UserName.ToLower(), out logOnUser) && logOnUser != null && logOnUser.Password == frmLogin.Password)
					{
						Program.LoggedOnUser = logOnUser;
						isLogIn = true;
						break;
					}
					else
					{
						VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_LOGONFAILEDFORUSER") + frmLogin.UserName, Vigil.Localization.Languages.GetLanString("IDS_LOGONFAILED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			// Stays false when the dialog closes with anything other than OK.
			return isLogIn;
		}
	}
}
