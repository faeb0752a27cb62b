/*
 * Lists the logins in the dictionary handed in, sorted by user name regardless of case, and lets
 * the user add, edit or remove them through frmEditLogin. Each change writes straight into that
 * dictionary under the lower-cased user name, then rebuilds the list with the changed login
 * selected. Edit and Remove are enabled only while a row is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// The saved logins of the client: adds, edits and removes them through frmEditLogin. It works
	/// on the dictionary handed in (keyed by the lower-cased user name); the caller reads
	/// EditingLogins back after OK.
	/// </summary>
	internal partial class frmManageLogins : FormVigilBase
	{
		public frmManageLogins(Dictionary<string, CLogin> logins)
		{
			EditingLogins = logins;
			InitializeComponent();
			RefreshList(null);
			InitializeVigilForm(false, 120);
		}

		public Dictionary<string, CLogin> EditingLogins { get; private set; }

		/// <summary>
		/// Tag holds the CLogin that RefreshList attached to the row; null when nothing is
		/// selected.
		/// </summary>
		private CLogin SelectedLogin => lvwLogins.SelectedItems.Count > 0 ? (CLogin)lvwLogins.SelectedItems[0].Tag : null;

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_MANAGE_LOGINS", false);
			colUsername.Text = Languages.GetLanString("IDS_USERNAME", false);
			colGroup.Text = Languages.GetLanString("IDS_GROUP", false);
			cmdAdd.Text = Languages.GetLanString("IDS_ADD", false);
			cmdEdit.Text = Languages.GetLanString("IDS_EDIT", false);
			cmdRemove.Text = Languages.GetLanString("IDS_REMOVE", false);
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		private void RefreshList(CLogin selected)
		{
			lvwLogins.BeginUpdate();
			lvwLogins.Items.Clear();
			// Sorting ignores case, so "adam" comes before "Bob".
			foreach (CLogin login in EditingLogins.Values.OrderBy(l => l.UserName, StringComparer.OrdinalIgnoreCase))
			{
				string group = Languages.GetLanString(login.Group == CLogin.UserGroupType.eAdministrators ? "IDS_ADMINISTRATORS" : "IDS_USERS", false);
				ListViewItem item = lvwLogins.Items.Add(new ListViewItem(new[] { login.UserName, group }) { Tag = login });
				// The comparison is by reference, so passing the login just stored reselects its
				// row, and null leaves no row selected.
				item.Selected = login == selected;
			}
			lvwLogins.EndUpdate();
			// The rebuilt list may have a different selection, so the button states are set again
			// from it.
			RefreshButtons();
		}

		private void RefreshButtons()
		{
			cmdEdit.Enabled = cmdRemove.Enabled = SelectedLogin != null;
		}

		private void CmdAdd_Click(object sender, EventArgs e)
		{
			using (var frmEdit = new frmEditLogin(EditingLogins))
			{
				if (frmEdit.ShowDialog(this) == DialogResult.OK)
				{
					// The indexer replaces any entry already stored under the same lower-cased
					// name instead of throwing as Add would.
					EditingLogins[frmEdit.EditingLogin.UserName.ToLower()] = frmEdit.EditingLogin;
					RefreshList(frmEdit.EditingLogin);
				}
			}
		}

		private void CmdEdit_Click(object sender, EventArgs e)
		{
			CLogin login = SelectedLogin;
			if (login == null)
			{
				return;
			}
			using (var frmEdit = new frmEditLogin(EditingLogins, login))
			{
				if (frmEdit.ShowDialog(this) == DialogResult.OK)
				{
					// The user name may have changed, which changes the key.
					EditingLogins.Remove(login.UserName.ToLower());
					// Renaming "Anna" to "Ben" removes key "anna" and stores "ben"; with an
					// unchanged name the same key is written again.
					EditingLogins[frmEdit.EditingLogin.UserName.ToLower()] = frmEdit.EditingLogin;
					RefreshList(frmEdit.EditingLogin);
				}
			}
		}

		private void CmdRemove_Click(object sender, EventArgs e)
		{
			CLogin login = SelectedLogin;
			if (login != null)
			{
				// Uses the same lower-cased key the login was stored under.
				EditingLogins.Remove(login.UserName.ToLower());
				RefreshList(null);
			}
		}

		private void LvwLogins_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshButtons();
		}
	}
}
