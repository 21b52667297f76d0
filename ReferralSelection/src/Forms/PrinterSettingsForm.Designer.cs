namespace ReferralSelection.Forms
{
    partial class PrinterSettingsForm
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
            this.PrinterLabel = new System.Windows.Forms.Label();
            this.PrinterComboBox = new System.Windows.Forms.ComboBox();
            this.PaperSourceLabel = new System.Windows.Forms.Label();
            this.PaperSourceComboBox = new System.Windows.Forms.ComboBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelPrinterButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PrinterLabel
            // 
            this.PrinterLabel.AutoSize = true;
            this.PrinterLabel.Location = new System.Drawing.Point(12, 15);
            this.PrinterLabel.Name = "PrinterLabel";
            this.PrinterLabel.Text = "Printer";
            // 
            // PrinterComboBox
            // 
            this.PrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterComboBox.Location = new System.Drawing.Point(90, 12);
            this.PrinterComboBox.Name = "PrinterComboBox";
            this.PrinterComboBox.Size = new System.Drawing.Size(250, 21);
            this.PrinterComboBox.TabIndex = 0;
            this.PrinterComboBox.SelectedIndexChanged += new System.EventHandler(this.PrinterComboBox_SelectedIndexChanged);
            // 
            // PaperSourceLabel
            // 
            this.PaperSourceLabel.AutoSize = true;
            this.PaperSourceLabel.Location = new System.Drawing.Point(12, 45);
            this.PaperSourceLabel.Name = "PaperSourceLabel";
            this.PaperSourceLabel.Text = "Tray";
            // 
            // PaperSourceComboBox
            // 
            this.PaperSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperSourceComboBox.Location = new System.Drawing.Point(90, 42);
            this.PaperSourceComboBox.Name = "PaperSourceComboBox";
            this.PaperSourceComboBox.Size = new System.Drawing.Size(250, 21);
            this.PaperSourceComboBox.TabIndex = 1;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(184, 75);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 25);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelPrinterButton
            // 
            this.CancelPrinterButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelPrinterButton.Location = new System.Drawing.Point(265, 75);
            this.CancelPrinterButton.Name = "CancelPrinterButton";
            this.CancelPrinterButton.Size = new System.Drawing.Size(75, 25);
            this.CancelPrinterButton.TabIndex = 3;
            this.CancelPrinterButton.Text = "Cancel";
            // 
            // PrinterSettingsForm
            // 
            this.AcceptButton = this.SaveButton;
            this.CancelButton = this.CancelPrinterButton;
            this.ClientSize = new System.Drawing.Size(354, 112);
            this.Controls.Add(this.PrinterLabel);
            this.Controls.Add(this.PrinterComboBox);
            this.Controls.Add(this.PaperSourceLabel);
            this.Controls.Add(this.PaperSourceComboBox);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CancelPrinterButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrinterSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label PrinterLabel;
        private System.Windows.Forms.ComboBox PrinterComboBox;
        private System.Windows.Forms.Label PaperSourceLabel;
        private System.Windows.Forms.ComboBox PaperSourceComboBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CancelPrinterButton;
    }
}
