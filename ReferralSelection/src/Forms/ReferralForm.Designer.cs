namespace ReferralSelection.Forms
{
    partial class ReferralForm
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
            this.ReferralMenuStrip = new System.Windows.Forms.MenuStrip();
            this.OptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrinterSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PendingFileLabel = new System.Windows.Forms.Label();
            this.ContactsGrid = new ReferralSelection.CustomDataGridView();
            this.AddContactButton = new System.Windows.Forms.Button();
            this.EditContactButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.SendButton = new System.Windows.Forms.Button();
            this.StatusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ReferralMenuStrip
            // 
            this.ReferralMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.OptionsMenuItem });
            this.ReferralMenuStrip.Name = "ReferralMenuStrip";
            // 
            // OptionsMenuItem
            // 
            this.OptionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.PrinterSettingsMenuItem });
            this.OptionsMenuItem.Name = "OptionsMenuItem";
            this.OptionsMenuItem.Text = "Options";
            // 
            // PrinterSettingsMenuItem
            // 
            this.PrinterSettingsMenuItem.Name = "PrinterSettingsMenuItem";
            this.PrinterSettingsMenuItem.Text = "Printer Settings";
            this.PrinterSettingsMenuItem.Click += new System.EventHandler(this.PrinterSettingsMenuItem_Click);
            // 
            // PendingFileLabel
            // 
            this.PendingFileLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PendingFileLabel.Location = new System.Drawing.Point(12, 32);
            this.PendingFileLabel.Name = "PendingFileLabel";
            this.PendingFileLabel.Size = new System.Drawing.Size(780, 20);
            // 
            // ContactsGrid
            // 
            this.ContactsGrid.AllowUserToAddRows = false;
            this.ContactsGrid.AllowUserToDeleteRows = false;
            this.ContactsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ContactsGrid.Location = new System.Drawing.Point(12, 56);
            this.ContactsGrid.MultiSelect = false;
            this.ContactsGrid.Name = "ContactsGrid";
            this.ContactsGrid.ReadOnly = true;
            this.ContactsGrid.RowHeadersVisible = false;
            this.ContactsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ContactsGrid.Size = new System.Drawing.Size(780, 330);
            this.ContactsGrid.TabIndex = 0;
            this.ContactsGrid.SelectionChanged += new System.EventHandler(this.ContactsGrid_SelectionChanged);
            // 
            // AddContactButton
            // 
            this.AddContactButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AddContactButton.Location = new System.Drawing.Point(12, 394);
            this.AddContactButton.Name = "AddContactButton";
            this.AddContactButton.Size = new System.Drawing.Size(100, 28);
            this.AddContactButton.TabIndex = 1;
            this.AddContactButton.Text = "Add Contact";
            this.AddContactButton.Click += new System.EventHandler(this.AddContactButton_Click);
            // 
            // EditContactButton
            // 
            this.EditContactButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.EditContactButton.Location = new System.Drawing.Point(118, 394);
            this.EditContactButton.Name = "EditContactButton";
            this.EditContactButton.Size = new System.Drawing.Size(100, 28);
            this.EditContactButton.TabIndex = 2;
            this.EditContactButton.Text = "Edit Contact";
            this.EditContactButton.Click += new System.EventHandler(this.EditContactButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.PrintButton.Location = new System.Drawing.Point(586, 394);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 28);
            this.PrintButton.TabIndex = 3;
            this.PrintButton.Text = "Print";
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SendButton.Location = new System.Drawing.Point(692, 394);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(100, 28);
            this.SendButton.TabIndex = 4;
            this.SendButton.Text = "Send";
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.StatusLabel.Location = new System.Drawing.Point(12, 428);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(780, 20);
            // 
            // ReferralForm
            // 
            this.ClientSize = new System.Drawing.Size(804, 452);
            this.Controls.Add(this.PendingFileLabel);
            this.Controls.Add(this.ContactsGrid);
            this.Controls.Add(this.AddContactButton);
            this.Controls.Add(this.EditContactButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.ReferralMenuStrip);
            this.MainMenuStrip = this.ReferralMenuStrip;
            this.Name = "ReferralForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "E-Ordering - Referral Selection";
            ((System.ComponentModel.ISupportInitialize)(this.ContactsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip ReferralMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem OptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrinterSettingsMenuItem;
        private System.Windows.Forms.Label PendingFileLabel;
        private ReferralSelection.CustomDataGridView ContactsGrid;
        private System.Windows.Forms.Button AddContactButton;
        private System.Windows.Forms.Button EditContactButton;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button SendButton;
        private System.Windows.Forms.Label StatusLabel;
    }
}
