using System;
using Microsoft.Deployment.WindowsInstaller;
using System.Windows.Forms;

namespace XtraAfterInstallDll
{
    public class CustomAction
    {
        /// <summary>
        /// The attribute exposes this method to the installer as a callable custom action entry
        /// point.
        /// </summary>
        [CustomActionAttribute]
        public static ActionResult MyCustomAction(Session session)
        {
            // Every exception is caught here, so none escapes into the installer host.
            try
            {
                // Retrieve the 'TargetDir' value from the session
                string targetDir = session["TargetDir"];

                // Show the TargetDir value in a message box
                MessageBox.Show(targetDir);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Show an error message
                MessageBox.Show("Error: " + ex.Message, "Custom Action Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Failure tells Windows Installer that this action failed, which ends the install
                // unless the action is set to ignore its return code.
                return ActionResult.Failure;
            }
        }
    }
}
