using System;
using System.Windows.Forms;

namespace ReferralSelection
{
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// Shown while the installer downloads; DownloadUpdate then starts it and ends the program.
        /// </summary>
        public UpdateForm()
        {
            InitializeComponent();
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);

            try
            {
                await DownloadUpdate.Download();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Unable to install the update");
                Close();
            }
        }
    }
}
