/*
 * Shows the audit information dialog and copies what the operator entered into a CExportAudit,
 * then hands a finished audit to an IExportAudit driver to run.
 */
using System.Windows.Forms;

namespace TelreRex
{
    public class CExportAuditor
    {
        public CRemotePermissionsDriver PermissionsDriver { get; set; }

        public CExportAudit CollectAuditInformation(CExportAudit oDefaultExportAudit = null)
        {
            CExportAudit oExportAudit;
            frmAuditInfo infoForm = new frmAuditInfo();
            // With no default a blank audit is used; with one, the dialog is prefilled from it,
            // and that same object is updated and returned rather than a copy.
            if (oDefaultExportAudit == null)
            {
                oExportAudit = new CExportAudit();
            }
            else
            {
                oExportAudit = oDefaultExportAudit;
                infoForm.LoadInfo(oExportAudit.OperatorName, oExportAudit.Logon, oExportAudit.Password, oExportAudit.CaseNumber, oExportAudit.ExportDescription,
                    oExportAudit.GenericFields[0], oExportAudit.GenericFields[1], oExportAudit.GenericFields[2], oExportAudit.GenericFields[3]);
            }
            // When no permissions driver is set, this code leaves the dialog's UserManagement as
            // the dialog was created.
            if (PermissionsDriver != null)
            {
                infoForm.UserManagement = PermissionsDriver;
            }

            DialogResult result = infoForm.ShowDialog();
            // Only OK copies the dialog's values back; any other result keeps the earlier values
            // and marks the logon as not valid.
            if (result == DialogResult.OK)
            {
                oExportAudit.LogonIsValid = true;
                oExportAudit.Password = infoForm.Password;
                oExportAudit.CaseNumber = infoForm.CaseNumber;
                oExportAudit.ExportDescription = infoForm.Desc;
                oExportAudit.Logon = infoForm.User;
                oExportAudit.OperatorName = infoForm.FullName;

                oExportAudit.GenericFields[0] = infoForm.Note1;
                oExportAudit.GenericFields[1] = infoForm.Note2;
                oExportAudit.GenericFields[2] = infoForm.Note3;
                oExportAudit.GenericFields[3] = infoForm.Note4;
            }
            else
            {
                oExportAudit.LogonIsValid = false;
            }
            return oExportAudit;
        }

        public void RunAudit(CExportAudit oExportAudit, IExportAudit oExportAuditDriver)
        {
            oExportAuditDriver.RunAudit(oExportAudit);
        }
    }
}
