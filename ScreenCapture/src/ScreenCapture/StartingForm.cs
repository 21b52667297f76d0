/*
 * Runs the tray-resident main window that owns the global capture hotkey and drives each capture.
 * The hotkey is registered with id 1 once a window handle exists and unregistered when that handle
 * goes away; SetHotkeyForm re-registers on this same handle. A hotkey message or the Capture
 * button grabs the whole virtual screen and shows OverlayForm modally. It then saves the chosen
 * region as a timestamped PNG under Pictures and starts ReferralSelection.exe with that path.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ScreenCapture
{
    public partial class StartingForm : Form
    {
        Keys configuredModifierKeys;
        /// <summary>
        /// The fsModifiers bit mask passed to RegisterHotKey, while configuredModifierKeys holds
        /// the same choice as WinForms Keys for display.
        /// </summary>
        uint configuredModifier;
        Keys configuredKey;
        IConfiguration configuration;
        UserSettings userSettings;
        private bool isSelecting = false;

        [DllImport("User32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd,  int id, uint fsModifiers, uint vk);

        [DllImport("User32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public StartingForm(IConfiguration configuration)
        {
            InitializeComponent();

            // Load the settings
            userSettings = new UserSettings();
            configuredModifierKeys = userSettings.ConfiguredModifierKeys;
            configuredKey = userSettings.ConfiguredKey;
            configuredModifier = userSettings.ConfiguredModifier;
            this.configuration = configuration;

            // Update the hotkey label in the global window
            CurrentHotkeyLabel.Text = $"{configuredModifierKeys} + {configuredKey}";

            // Hide the window when its state is changed to minimized
            this.WindowState = FormWindowState.Minimized;

            // Register the ContextMenuStrip to the NotifyIcon
            ReferralScreenCaptureNotifyIcon.ContextMenuStrip = new ContextMenuStrip();
            // The tray menu is the only way out of the app, since the window's close box just
            // hides it.
            ReferralScreenCaptureNotifyIcon.ContextMenuStrip.Items.Add("Exit", null, Exit);
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            
            // Register the hotkey when the window loads and has a window handle to listen for the event (WndProc)
            if (!RegisterHotKey(this.Handle, 1, configuredModifier, (uint)configuredKey))
            {
                // Failure is reported but not fatal: the app keeps running and the Capture button
                // still works.
                MessageBox.Show("Unable to register hotkey. Most likely because the hotkey is already assigned by another application.", "Error", MessageBoxButtons.OK);
            }
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Releases id 1 while the handle is still valid, before the base handler runs.
            UnregisterHotKey(this.Handle, 1);

            base.OnHandleDestroyed(e);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Minimizing hides the window and leaves only the tray icon; this includes the
            // minimized start state set in the constructor.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Only a user close is turned into hiding, while Application.Exit and system shutdown
            // still close the form and end the hotkey.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.Hide();
        }
        private void Exit(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "Closing the app will disable your referral screenshot hotkey.\n\n" +
                "Are you sure you want to exit?",
                "Confirm Exit",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                // Hide the icon
                ReferralScreenCaptureNotifyIcon.Visible = false;

                // The close reason here is not UserClosing, so OnFormClosing lets the form close;
                // the icon is hidden first so it leaves the tray.
                System.Windows.Forms.Application.Exit();
            }
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // The overlay's ShowDialog keeps pumping messages to this window, so without this
            // guard a hotkey press during a selection would start a nested capture.
            if (isSelecting) return;

            if (m.Msg == Program.WM_HOTKEY && m.WParam.ToInt32() == 1)
            {
                string imagePath = StartCaptureScreen();
                StartReferralSelection(imagePath);
            }
        }
        private async void CaptureRegionButton_Click(object sender, EventArgs e)
        {
            this.Hide();
            // Gives the hidden window time to leave the screen before the screenshot is taken.
            await System.Threading.Tasks.Task.Delay(200);
            string imagePath = StartCaptureScreen();
            StartReferralSelection(imagePath);
            this.Show();
        }
        private void StartReferralSelection(string imagePath)
        {
            // Get correct filepath.
            string outerPath = imagePath == "" ? null : Path.GetDirectoryName(imagePath);

            // An empty path, from a cancelled or zero-size selection, gives null here and no
            // process is started.
            if (outerPath != null)
            {
                
                // Resolves to a ReferralSelection folder beside the application's own folder, e.g.
                // C:\App\bin\ gives C:\App\ReferralSelection\ReferralSelection.exe.
                string referralSelectionPath = Path.Combine(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "ReferralSelection")), "ReferralSelection.exe");

                // Start the process, passing the image path as a single argument.
                Process.Start(referralSelectionPath, imagePath);
            }
        }
        private string StartCaptureScreen()
        {
            // Spans all monitors and may start at negative coordinates when a monitor sits left of
            // or above the primary one.
            Rectangle virtualScreen = SystemInformation.VirtualScreen;

            // Capture fullscreen once, like SnippingTool
            using Bitmap fullscreen = new Bitmap(virtualScreen.Width, virtualScreen.Height);
            using (Graphics g = Graphics.FromImage(fullscreen))
            {
                // Copying the virtual screen's origin to (0,0) makes bitmap pixels line up with
                // the overlay's client coordinates.
                g.CopyFromScreen(virtualScreen.Location, Point.Empty, virtualScreen.Size);
                this.isSelecting = true;

                string screenshotFilePath = "";

                try
                {
                    using (OverlayForm overlay = new OverlayForm(fullscreen, virtualScreen))
                    {
                        // OK with a null region means a click without a drag, so nothing is saved.
                        if (overlay.ShowDialog() == DialogResult.OK && overlay.regionCapture != null)
                        {
                            string path = Path.Combine(
                                    Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
                                    StaticMethods.Configuration_GetValue("screenshotsFolderName", configuration)
                                );
                            Directory.CreateDirectory(path);

                            string filename = $"Screenshot_{DateTime.Now:yyyyMMdd_HHmmss}.png";
                            screenshotFilePath = Path.Combine(path, filename);
                            
                            overlay.regionCapture.Save(screenshotFilePath, ImageFormat.Png);
                        }
                        // Empty when nothing was saved; the full screenshot is disposed as the
                        // method returns.
                        return screenshotFilePath;
                    }
                }
                finally
                {
                    this.isSelecting = false;
                }
            }
        }
        private void SetHotKeyButton_Click(object sender, EventArgs e)
        {
            // Passing this form lets the dialog re-register the hotkey on this window's handle.
            using (SetHotkeyForm hotkeyForm = new SetHotkeyForm(this))
            {
                if (hotkeyForm.ShowDialog() == DialogResult.OK)
                {
                    CurrentHotkeyLabel.Text = hotkeyForm.SelectedHotKey;
                }
            }
        }
        private void ReferralScreenCaptureNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            // Restoring Normal after Show keeps OnResize from hiding the window again.
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            this.BringToFront();
        }
    }
}
