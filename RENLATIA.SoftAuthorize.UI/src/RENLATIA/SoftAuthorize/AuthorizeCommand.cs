/*
 * Revit external command that runs its work only after a login succeeds. When UserCheck.Login
 * reports failure the command returns Cancelled and the devWork controller is never touched.
 * Otherwise the controller's start/end pair runs and EndControl's Result becomes the command
 * result. LoginNet chains the login, main, register and authorization dialogs, and comes back to
 * the login window after a confirmed register or authorization dialog.
 */
using System.Windows;
using System.Windows.Interop;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Views;
using RENLATIA.SoftAuthorize.UI.Utils;
using ProductManager.Model;

namespace RENLATIA.SoftAuthorize
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so any model
    /// change must open its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class AuthorizeCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message,
            Autodesk.Revit.DB.ElementSet elements)
        {
            bool flag = !UserCheck.Login();
            Result result;
            if (flag)
            {
                result = Result.Cancelled;
            }
            else
            {
                // StartControl must run before EndControl, whose Result is returned to Revit
                // unchanged.
                devWork.Controller.StartControl();
                result = devWork.Controller.EndControl();
            }


            return result;
        }

        private void LoginNet()
        {
            FrmLogin frmLogin = new FrmLogin();
            bool flag = frmLogin.ShowDialog() == true;
            if (flag)
            {
                FrmMain frmMain = new FrmMain();
                frmMain.ShowDialog();
                // ResultCode 1 leads to the profile-update form and ResultCode 2 to the
                // authorization-mode form. Confirming either one restarts this chain from the
                // login window.
                bool flag2 = frmMain.ResultCode == 1;
                if (flag2)
                {
                    FrmRegister frmRegister = new FrmRegister(false);
                    bool flag3 = frmRegister.ShowDialog() == true;
                    if (flag3)
                    {
                        this.LoginNet();
                    }
                }
                bool flag4 = frmMain.ResultCode == 2;
                if (flag4)
                {
                    FrmAuth frmAuth = new FrmAuth();
                    bool flag5 = frmAuth.ShowDialog() == true;
                    if (flag5)
                    {
                        this.LoginNet();
                    }
                }
            }
        }
    }
}
