namespace ScreenCapture
{
    partial class SetHotkeyForm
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
            InstructionLabel = new Label();
            HotkeyInputTextBox = new TextBox();
            SaveButton = new Button();
            CancelHotkeyButton = new Button();
            StatusLabel = new Label();
            SuspendLayout();
            // 
            // InstructionLabel
            // 
            InstructionLabel.Location = new Point(12, 12);
            InstructionLabel.Name = "InstructionLabel";
            InstructionLabel.Size = new Size(295, 32);
            InstructionLabel.TabIndex = 0;
            InstructionLabel.Text = "Press the key combination on your keyboard that you want to set as your hotkey.";
            // 
            // HotkeyInputTextBox
            // 
            HotkeyInputTextBox.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            HotkeyInputTextBox.Location = new Point(12, 48);
            HotkeyInputTextBox.Name = "HotkeyInputTextBox";
            HotkeyInputTextBox.Tag = "Press key combination...";
            HotkeyInputTextBox.ReadOnly = true;
            HotkeyInputTextBox.Size = new Size(295, 25);
            HotkeyInputTextBox.TabIndex = 1;
            HotkeyInputTextBox.TextAlign = HorizontalAlignment.Center;
            HotkeyInputTextBox.KeyDown += HotkeyInputTextBox_KeyDown;
            // 
            // SaveButton
            // 
            SaveButton.Location = new Point(151, 105);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new Size(75, 25);
            SaveButton.TabIndex = 3;
            SaveButton.Text = "Save";
            SaveButton.UseVisualStyleBackColor = true;
            SaveButton.Click += SaveButton_Click;
            // 
            // CancelHotkeyButton
            // 
            CancelHotkeyButton.Location = new Point(232, 105);
            CancelHotkeyButton.Name = "CancelHotkeyButton";
            CancelHotkeyButton.Size = new Size(75, 25);
            CancelHotkeyButton.TabIndex = 4;
            CancelHotkeyButton.Text = "Cancel";
            CancelHotkeyButton.UseVisualStyleBackColor = true;
            // 
            // StatusLabel
            // 
            StatusLabel.AutoSize = true;
            StatusLabel.ForeColor = SystemColors.GrayText;
            StatusLabel.Location = new Point(12, 78);
            StatusLabel.Name = "StatusLabel";
            StatusLabel.Size = new Size(135, 15);
            StatusLabel.TabIndex = 2;
            StatusLabel.Text = "Status: Waiting for input";
            // 
            // SetHotkeyForm
            // 
            AcceptButton = SaveButton;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CancelHotkeyButton;
            ClientSize = new Size(319, 142);
            Controls.Add(StatusLabel);
            Controls.Add(CancelHotkeyButton);
            Controls.Add(SaveButton);
            Controls.Add(HotkeyInputTextBox);
            Controls.Add(InstructionLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetHotkeyForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Capture Hotkey";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label InstructionLabel;
        private TextBox HotkeyInputTextBox;
        private Button SaveButton;
        private Button CancelHotkeyButton;
        private Label StatusLabel;
    }
}
