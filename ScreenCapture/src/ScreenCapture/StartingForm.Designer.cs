namespace ScreenCapture
{
    partial class StartingForm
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartingForm));
            CaptureRegionButton = new Button();
            label1 = new Label();
            CurrentHotkeyLabel = new Label();
            SetHotKeyButton = new Button();
            ReferralScreenCaptureNotifyIcon = new NotifyIcon(components);
            label2 = new Label();
            SuspendLayout();
            // 
            // CaptureRegionButton
            // 
            CaptureRegionButton.Location = new Point(12, 130);
            CaptureRegionButton.Name = "CaptureRegionButton";
            CaptureRegionButton.Size = new Size(295, 32);
            CaptureRegionButton.TabIndex = 5;
            CaptureRegionButton.Text = "Capture Screen";
            CaptureRegionButton.UseVisualStyleBackColor = true;
            CaptureRegionButton.Click += CaptureRegionButton_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 68);
            label1.Name = "label1";
            label1.Size = new Size(93, 15);
            label1.TabIndex = 1;
            label1.Text = "Capture Hotkey:";
            // 
            // CurrentHotkeyLabel
            // 
            CurrentHotkeyLabel.BorderStyle = BorderStyle.FixedSingle;
            CurrentHotkeyLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            CurrentHotkeyLabel.Location = new Point(12, 88);
            CurrentHotkeyLabel.Name = "CurrentHotkeyLabel";
            CurrentHotkeyLabel.Size = new Size(185, 25);
            CurrentHotkeyLabel.TabIndex = 2;
            CurrentHotkeyLabel.Text = "None";
            CurrentHotkeyLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SetHotKeyButton
            // 
            SetHotKeyButton.Location = new Point(203, 88);
            SetHotKeyButton.Name = "SetHotKeyButton";
            SetHotKeyButton.Size = new Size(104, 25);
            SetHotKeyButton.TabIndex = 3;
            SetHotKeyButton.Text = "Change Hotkey";
            SetHotKeyButton.UseVisualStyleBackColor = true;
            SetHotKeyButton.Click += SetHotKeyButton_Click;
            // 
            // ReferralScreenCaptureNotifyIcon
            // 
            ReferralScreenCaptureNotifyIcon.BalloonTipText = "Referral Screen Capture";
            ReferralScreenCaptureNotifyIcon.Icon = (Icon)resources.GetObject("ReferralScreenCaptureNotifyIcon.Icon");
            ReferralScreenCaptureNotifyIcon.Text = "Referral Screen Capture";
            ReferralScreenCaptureNotifyIcon.Visible = true;
            ReferralScreenCaptureNotifyIcon.MouseDoubleClick += ReferralScreenCaptureNotifyIcon_MouseDoubleClick;
            // 
            // label2
            // 
            label2.Location = new Point(12, 12);
            label2.Name = "label2";
            label2.Size = new Size(295, 48);
            label2.TabIndex = 0;
            label2.Text = "This tool allows you to capture a selected area of your screen containing patient referral details and securely send it to the destination system.";
            // 
            // StartingForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(319, 174);
            Controls.Add(label2);
            Controls.Add(SetHotKeyButton);
            Controls.Add(label1);
            Controls.Add(CurrentHotkeyLabel);
            Controls.Add(CaptureRegionButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "StartingForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Referral Screen Capture";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Button CaptureRegionButton;
        private Label CurrentHotkeyLabel;
        private Label label1;
        private Button SetHotKeyButton;
        private NotifyIcon ReferralScreenCaptureNotifyIcon;
        private Label label2;
    }
}
