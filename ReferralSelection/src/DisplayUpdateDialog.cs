/*
 * Asks the update service whether a newer version exists. If so, and either the background updater
 * is not running or the server says the service should not install it, the user is asked with a
 * Yes/No box. Yes opens UpdateForm and returns true.
 */
namespace ReferralSelection
{
    using System;
    using System.Threading.Tasks;
    using ReferralPdf.Shared;
    using Utilities;

    public static class DisplayUpdateDialog
    {
        public static async Task<bool> Display()
        {
            var shouldUpdate = await Referral.Shared.CheckUpdate.Check(HttpClient.GetHttpClient(), Referral.Shared.GetVersionNumber.Get());
            var hasUpdate = shouldUpdate.ShouldUpdate;
            var isEorderingUpdaterNotRunning = !IsEorderingUpdaterRunning.Is();
            var shouldNotUpdateFromService = !shouldUpdate.ShouldServicePerformUpdate;

            // For example, if an update exists, the updater is running and the server wants the
            // service to install it, no prompt is shown and false is returned.
            if (hasUpdate && (isEorderingUpdaterNotRunning || shouldNotUpdateFromService))
            {
                var result = System.Windows.Forms.MessageBox.Show(shouldUpdate.MessageBoxText, "New Update",
                    System.Windows.Forms.MessageBoxButtons.YesNo);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    var updateForm = new UpdateForm();
                    updateForm.Show();

                    return true;
                }

                return false;
            }

            return false;
        }
    }
}
