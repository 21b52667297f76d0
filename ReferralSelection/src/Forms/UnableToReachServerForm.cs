using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ReferralSelection.Forms
{
    public partial class UnableToReachServerForm : Form
    {
        string tempFileName;

        /// <summary>
        /// Says the server could not be reached; Try Again starts the program anew with the same
        /// file, so the referral is not lost.
        /// </summary>
        public UnableToReachServerForm(string tempFileName, Exception exception)
        {
            InitializeComponent();
            this.tempFileName = tempFileName;
            DetailsLabel.Text = exception.Message;
        }

        private void TryAgainButton_Click(object sender, EventArgs e)
        {
            Process.Start(Application.ExecutablePath, $"\"{tempFileName}\"");
            Close();
        }
    }
}
