namespace ReferralSelection.Forms
{
    partial class UnableToReachServerForm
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
            this.MessageLabel = new System.Windows.Forms.Label();
            this.DetailsLabel = new System.Windows.Forms.Label();
            this.TryAgainButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(330, 36);
            this.MessageLabel.Text = "Unable to reach the E-Ordering server. Please check your internet connection and try again.";
            // 
            // DetailsLabel
            // 
            this.DetailsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DetailsLabel.Location = new System.Drawing.Point(12, 52);
            this.DetailsLabel.Name = "DetailsLabel";
            this.DetailsLabel.Size = new System.Drawing.Size(330, 36);
            // 
            // TryAgainButton
            // 
            this.TryAgainButton.Location = new System.Drawing.Point(186, 95);
            this.TryAgainButton.Name = "TryAgainButton";
            this.TryAgainButton.Size = new System.Drawing.Size(75, 25);
            this.TryAgainButton.TabIndex = 0;
            this.TryAgainButton.Text = "Try Again";
            this.TryAgainButton.Click += new System.EventHandler(this.TryAgainButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(267, 95);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 25);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "Close";
            // 
            // UnableToReachServerForm
            // 
            this.AcceptButton = this.TryAgainButton;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(354, 132);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.DetailsLabel);
            this.Controls.Add(this.TryAgainButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnableToReachServerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unable to reach server";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Label DetailsLabel;
        private System.Windows.Forms.Button TryAgainButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
