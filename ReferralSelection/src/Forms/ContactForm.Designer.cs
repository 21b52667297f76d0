namespace ReferralSelection.Forms
{
    partial class ContactForm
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
            this.PracticeNameLabel = new System.Windows.Forms.Label();
            this.PracticeNameTextBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.EmailLabel = new System.Windows.Forms.Label();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.PhoneNumberLabel = new System.Windows.Forms.Label();
            this.PhoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.FaxNumberLabel = new System.Windows.Forms.Label();
            this.FaxNumberTextBox = new System.Windows.Forms.TextBox();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.CategoryTextBox = new System.Windows.Forms.TextBox();
            this.AddressLine1Label = new System.Windows.Forms.Label();
            this.AddressLine1TextBox = new System.Windows.Forms.TextBox();
            this.AddressLine2Label = new System.Windows.Forms.Label();
            this.AddressLine2TextBox = new System.Windows.Forms.TextBox();
            this.CityLabel = new System.Windows.Forms.Label();
            this.CityTextBox = new System.Windows.Forms.TextBox();
            this.PostcodeLabel = new System.Windows.Forms.Label();
            this.PostcodeTextBox = new System.Windows.Forms.TextBox();
            this.StateLabel = new System.Windows.Forms.Label();
            this.StateTextBox = new System.Windows.Forms.TextBox();
            this.RequestFaxButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelContactButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PracticeNameLabel
            // 
            this.PracticeNameLabel.AutoSize = true;
            this.PracticeNameLabel.Location = new System.Drawing.Point(12, 15);
            this.PracticeNameLabel.Name = "PracticeNameLabel";
            this.PracticeNameLabel.Text = "Practice name";
            // 
            // PracticeNameTextBox
            // 
            this.PracticeNameTextBox.Location = new System.Drawing.Point(120, 12);
            this.PracticeNameTextBox.Name = "PracticeNameTextBox";
            this.PracticeNameTextBox.Size = new System.Drawing.Size(240, 20);
            this.PracticeNameTextBox.TabIndex = 0;
            this.Controls.Add(this.PracticeNameLabel);
            this.Controls.Add(this.PracticeNameTextBox);
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(12, 43);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Text = "Name";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(120, 40);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(240, 20);
            this.NameTextBox.TabIndex = 1;
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameTextBox);
            // 
            // EmailLabel
            // 
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.Location = new System.Drawing.Point(12, 71);
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Text = "Email";
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(120, 68);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(240, 20);
            this.EmailTextBox.TabIndex = 2;
            this.Controls.Add(this.EmailLabel);
            this.Controls.Add(this.EmailTextBox);
            // 
            // PhoneNumberLabel
            // 
            this.PhoneNumberLabel.AutoSize = true;
            this.PhoneNumberLabel.Location = new System.Drawing.Point(12, 99);
            this.PhoneNumberLabel.Name = "PhoneNumberLabel";
            this.PhoneNumberLabel.Text = "Phone number";
            // 
            // PhoneNumberTextBox
            // 
            this.PhoneNumberTextBox.Location = new System.Drawing.Point(120, 96);
            this.PhoneNumberTextBox.Name = "PhoneNumberTextBox";
            this.PhoneNumberTextBox.Size = new System.Drawing.Size(240, 20);
            this.PhoneNumberTextBox.TabIndex = 3;
            this.Controls.Add(this.PhoneNumberLabel);
            this.Controls.Add(this.PhoneNumberTextBox);
            // 
            // FaxNumberLabel
            // 
            this.FaxNumberLabel.AutoSize = true;
            this.FaxNumberLabel.Location = new System.Drawing.Point(12, 127);
            this.FaxNumberLabel.Name = "FaxNumberLabel";
            this.FaxNumberLabel.Text = "Fax number";
            // 
            // FaxNumberTextBox
            // 
            this.FaxNumberTextBox.Location = new System.Drawing.Point(120, 124);
            this.FaxNumberTextBox.Name = "FaxNumberTextBox";
            this.FaxNumberTextBox.Size = new System.Drawing.Size(240, 20);
            this.FaxNumberTextBox.TabIndex = 4;
            this.Controls.Add(this.FaxNumberLabel);
            this.Controls.Add(this.FaxNumberTextBox);
            // 
            // CategoryLabel
            // 
            this.CategoryLabel.AutoSize = true;
            this.CategoryLabel.Location = new System.Drawing.Point(12, 155);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.Text = "Category";
            // 
            // CategoryTextBox
            // 
            this.CategoryTextBox.Location = new System.Drawing.Point(120, 152);
            this.CategoryTextBox.Name = "CategoryTextBox";
            this.CategoryTextBox.Size = new System.Drawing.Size(240, 20);
            this.CategoryTextBox.TabIndex = 5;
            this.Controls.Add(this.CategoryLabel);
            this.Controls.Add(this.CategoryTextBox);
            // 
            // AddressLine1Label
            // 
            this.AddressLine1Label.AutoSize = true;
            this.AddressLine1Label.Location = new System.Drawing.Point(12, 183);
            this.AddressLine1Label.Name = "AddressLine1Label";
            this.AddressLine1Label.Text = "Address line 1";
            // 
            // AddressLine1TextBox
            // 
            this.AddressLine1TextBox.Location = new System.Drawing.Point(120, 180);
            this.AddressLine1TextBox.Name = "AddressLine1TextBox";
            this.AddressLine1TextBox.Size = new System.Drawing.Size(240, 20);
            this.AddressLine1TextBox.TabIndex = 6;
            this.Controls.Add(this.AddressLine1Label);
            this.Controls.Add(this.AddressLine1TextBox);
            // 
            // AddressLine2Label
            // 
            this.AddressLine2Label.AutoSize = true;
            this.AddressLine2Label.Location = new System.Drawing.Point(12, 211);
            this.AddressLine2Label.Name = "AddressLine2Label";
            this.AddressLine2Label.Text = "Address line 2";
            // 
            // AddressLine2TextBox
            // 
            this.AddressLine2TextBox.Location = new System.Drawing.Point(120, 208);
            this.AddressLine2TextBox.Name = "AddressLine2TextBox";
            this.AddressLine2TextBox.Size = new System.Drawing.Size(240, 20);
            this.AddressLine2TextBox.TabIndex = 7;
            this.Controls.Add(this.AddressLine2Label);
            this.Controls.Add(this.AddressLine2TextBox);
            // 
            // CityLabel
            // 
            this.CityLabel.AutoSize = true;
            this.CityLabel.Location = new System.Drawing.Point(12, 239);
            this.CityLabel.Name = "CityLabel";
            this.CityLabel.Text = "City";
            // 
            // CityTextBox
            // 
            this.CityTextBox.Location = new System.Drawing.Point(120, 236);
            this.CityTextBox.Name = "CityTextBox";
            this.CityTextBox.Size = new System.Drawing.Size(240, 20);
            this.CityTextBox.TabIndex = 8;
            this.Controls.Add(this.CityLabel);
            this.Controls.Add(this.CityTextBox);
            // 
            // PostcodeLabel
            // 
            this.PostcodeLabel.AutoSize = true;
            this.PostcodeLabel.Location = new System.Drawing.Point(12, 267);
            this.PostcodeLabel.Name = "PostcodeLabel";
            this.PostcodeLabel.Text = "Postcode";
            // 
            // PostcodeTextBox
            // 
            this.PostcodeTextBox.Location = new System.Drawing.Point(120, 264);
            this.PostcodeTextBox.Name = "PostcodeTextBox";
            this.PostcodeTextBox.Size = new System.Drawing.Size(240, 20);
            this.PostcodeTextBox.TabIndex = 9;
            this.Controls.Add(this.PostcodeLabel);
            this.Controls.Add(this.PostcodeTextBox);
            // 
            // StateLabel
            // 
            this.StateLabel.AutoSize = true;
            this.StateLabel.Location = new System.Drawing.Point(12, 295);
            this.StateLabel.Name = "StateLabel";
            this.StateLabel.Text = "State";
            // 
            // StateTextBox
            // 
            this.StateTextBox.Location = new System.Drawing.Point(120, 292);
            this.StateTextBox.Name = "StateTextBox";
            this.StateTextBox.Size = new System.Drawing.Size(240, 20);
            this.StateTextBox.TabIndex = 10;
            this.Controls.Add(this.StateLabel);
            this.Controls.Add(this.StateTextBox);
            // 
            // RequestFaxButton
            // 
            this.RequestFaxButton.Location = new System.Drawing.Point(12, 326);
            this.RequestFaxButton.Name = "RequestFaxButton";
            this.RequestFaxButton.Size = new System.Drawing.Size(130, 25);
            this.RequestFaxButton.TabIndex = 11;
            this.RequestFaxButton.Text = "Request fax number";
            this.RequestFaxButton.Click += new System.EventHandler(this.RequestFaxButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(204, 326);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 25);
            this.SaveButton.TabIndex = 12;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelContactButton
            // 
            this.CancelContactButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelContactButton.Location = new System.Drawing.Point(285, 326);
            this.CancelContactButton.Name = "CancelContactButton";
            this.CancelContactButton.Size = new System.Drawing.Size(75, 25);
            this.CancelContactButton.TabIndex = 13;
            this.CancelContactButton.Text = "Cancel";
            // 
            // ContactForm
            // 
            this.AcceptButton = this.SaveButton;
            this.CancelButton = this.CancelContactButton;
            this.ClientSize = new System.Drawing.Size(374, 363);
            this.Controls.Add(this.RequestFaxButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CancelContactButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label PracticeNameLabel;
        private System.Windows.Forms.TextBox PracticeNameTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label EmailLabel;
        private System.Windows.Forms.TextBox EmailTextBox;
        private System.Windows.Forms.Label PhoneNumberLabel;
        private System.Windows.Forms.TextBox PhoneNumberTextBox;
        private System.Windows.Forms.Label FaxNumberLabel;
        private System.Windows.Forms.TextBox FaxNumberTextBox;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.TextBox CategoryTextBox;
        private System.Windows.Forms.Label AddressLine1Label;
        private System.Windows.Forms.TextBox AddressLine1TextBox;
        private System.Windows.Forms.Label AddressLine2Label;
        private System.Windows.Forms.TextBox AddressLine2TextBox;
        private System.Windows.Forms.Label CityLabel;
        private System.Windows.Forms.TextBox CityTextBox;
        private System.Windows.Forms.Label PostcodeLabel;
        private System.Windows.Forms.TextBox PostcodeTextBox;
        private System.Windows.Forms.Label StateLabel;
        private System.Windows.Forms.TextBox StateTextBox;
        private System.Windows.Forms.Button RequestFaxButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CancelContactButton;
    }
}
