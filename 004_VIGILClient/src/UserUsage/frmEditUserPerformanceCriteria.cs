using System;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.UserUsage
{
	/// <summary>
	/// Edits one user performance criterion: the value to reach (0 turns it off, at most
	/// maxValue) and the time span it is measured over, which the caller lists in cboTimeSpan.
	/// </summary>
	internal partial class frmEditUserPerformanceCriteria : FormVigilBase
	{
		private readonly int _maxValue;

		public frmEditUserPerformanceCriteria(string criteria, int criteriaValue, string units, int maxValue)
		{
			_maxValue = maxValue;
			InitializeComponent();
			lblCriteriaName.Text = criteria;
			lblUnits.Text = units;
			txtValue.Text = criteriaValue.ToString();
			InitializeVigilForm(false);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_EDIT", false);
			lblValue.Text = Languages.GetLanString("IDS_VALUE", false) + ":";
			lblTimeSpan.Text = Languages.GetLanString("IDS_TIME_SPAN", false) + ":";
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			if (!int.TryParse(txtValue.Text.Trim(), out int value) || value < 0 || value > _maxValue)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_ENTER_VALUE_BETWEEN", false).Replace("[XXX]", "0").Replace("[YYY]", _maxValue.ToString()), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtValue.Focus();
				return;
			}
			txtValue.Text = value.ToString();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
