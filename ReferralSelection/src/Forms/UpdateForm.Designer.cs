namespace ReferralSelection
{
    partial class UpdateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DownloadingLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DownloadingLabel
            // 
            this.DownloadingLabel.Location = new System.Drawing.Point(12, 20);
            this.DownloadingLabel.Name = "DownloadingLabel";
            this.DownloadingLabel.Size = new System.Drawing.Size(300, 20);
            this.DownloadingLabel.Text = "Downloading the update, please wait...";
            this.DownloadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UpdateForm
            // 
            this.ClientSize = new System.Drawing.Size(324, 60);
            this.Controls.Add(this.DownloadingLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Update";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label DownloadingLabel;
    }
}
