using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ScreenCapture
{
    public partial class SetHotkeyForm : Form
    {
        /// <summary>
        /// Pending combination. It starts from the saved settings, so Save without pressing
        /// anything re-registers the saved hotkey.
        /// </summary>
        Keys configuredModifierKeys;
        uint configuredModifier;
        Keys configuredKey;
        UserSettings userSettings;
        StartingForm startingForm;
        public string SelectedHotKey;

        [DllImport("User32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd,  int id, uint fsModifiers, uint vk);

        [DllImport("User32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public SetHotkeyForm(StartingForm startingForm)
        {
            InitializeComponent();
            this.startingForm = startingForm;

            userSettings = new UserSettings();
            configuredModifierKeys = userSettings.ConfiguredModifierKeys;
            configuredKey = userSettings.ConfiguredKey;
            configuredModifier = userSettings.ConfiguredModifier;

            SelectedHotKey = $"{configuredModifierKeys} + {configuredKey}";
            HotkeyInputTextBox.Text = SelectedHotKey;
        }
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (configuredModifier != 0)
            {
                // Unregister the current hotkey needed to be able to test the modified hotkeys
                UnregisterHotKey(startingForm.Handle, 1);

                // Register the new hotkey configuration
                if (RegisterHotKey(startingForm.Handle, 1, configuredModifier, (uint)configuredKey))
                {
                    // Store the registered hotkey settings
                    userSettings.ConfiguredModifier = configuredModifier;
                    userSettings.ConfiguredModifierKeys = configuredModifierKeys;
                    userSettings.ConfiguredKey = configuredKey;

                    // Save the settings
                    userSettings.Save();

                    // Display the information in the global window
                    SelectedHotKey = $"{configuredModifierKeys} + {configuredKey}";
                    HotkeyInputTextBox.Text = SelectedHotKey;

                    // Setting DialogResult closes the modal dialog. After either error message it
                    // stays open for another try.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The saved hotkey was released above, so it is taken back.
                    RegisterHotKey(startingForm.Handle, 1, userSettings.ConfiguredModifier, (uint)userSettings.ConfiguredKey);

                    MessageBox.Show("Unable to register hotkey. Most likely because the hotkey is already assigned by another application.", "Error", MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show("The hotkey must consists of at least one modifier key (Ctrl, Shift or Alt)", "Error", MessageBoxButtons.OK);
            }
        }
        private void HotkeyInputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Stops the key from being typed into the box or processed further.
            e.SuppressKeyPress = true;

            // Guard against only modifier keys being pressed
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey)
            {
                // A lone modifier leaves the pending combination unchanged, and the dialog waits
                // for a non-modifier key.
                return;
            }

            configuredKey = e.KeyCode;
            configuredModifierKeys = e.Modifiers;
            
            // The hotkey can only ever be detected if there is at least a modifier key chosen
            if (configuredModifierKeys != Keys.None)
            {
                configuredModifier = (uint)HotkeyModifiers.Norepeat;
            }
            else
            {
                // Zero makes Save refuse the combination, so a key without a modifier is never
                // registered.
                configuredModifier = 0;
            }

            /// Store the configured modifiers used by RegisterHotKey. Even though Control, Shift and Alt is valid keycodes, they are not used it this specific function.
            /// RegisterHotKey requires these keydefs to make the capturing of the hotkey more safe
            if (e.Control)
            {
                configuredModifier |= (uint)HotkeyModifiers.Control;
            }
            if (e.Shift)
            {
                configuredModifier |= (uint)HotkeyModifiers.Shift;
            }
            if (e.Alt)
            {
                configuredModifier |= (uint)HotkeyModifiers.Alt;
            }

            // Display the information in the global window
            HotkeyInputTextBox.Text = "";

            // Ctrl+P shows as "Control + P", while P alone shows just "P".
            if (e.Modifiers.ToString() != "None")
            {
                HotkeyInputTextBox.Text += $"{e.Modifiers} + ";
            }
                
            HotkeyInputTextBox.Text += $"{e.KeyCode}";
        }
        private void CancelHotkeyButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
