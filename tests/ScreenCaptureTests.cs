/*
 * Drives two Windows Forms dialogs without real input by calling their private event handlers
 * through reflection. The overlay test crops a drag from a red-and-blue screen image built in the
 * test. The hotkey test types combinations into the hotkey dialog, presses Save, and reads the
 * outcome back through a fresh UserSettings.
 */
using ScreenCapture;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ScreenCaptureTests
    {
        /// <summary>
        /// Calls a non-public instance handler by name, with the target as sender; a misspelled
        /// name makes GetMethod return null and Invoke throw.
        /// </summary>
        static void Raise(object target, string handler, EventArgs e) =>
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, e });

        [Fact]
        public void Overlay_CapturesTheDraggedRegion()
        {
            var screen = new Bitmap(200, 100);
            using (var graphics = Graphics.FromImage(screen))
            {
                graphics.Clear(Color.Red);
                graphics.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
            }

            using (var overlay = new OverlayForm(screen, new Rectangle(0, 0, 200, 100)))
            {
                // Dragged up and to the left, from (120, 40) to (90, 10).
                Raise(overlay, "OverlayForm_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 120, 40, 0));
                Raise(overlay, "OverlayForm_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, 90, 10, 0));
                Raise(overlay, "OverlayForm_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 90, 10, 0));

                Assert.Equal(DialogResult.OK, overlay.DialogResult);
                // The drag spans x 90 to 120 and y 10 to 40, so the capture is 30 by 30 from the
                // top-left corner (90, 10), even though the drag ran the other way.
                Assert.Equal(new Size(30, 30), overlay.regionCapture.Size);
                // Capture column 9 is screen column 99, the last red one, and capture column 10 is
                // screen column 100, the first blue one.
                Assert.Equal(Color.Red.ToArgb(), overlay.regionCapture.GetPixel(9, 15).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), overlay.regionCapture.GetPixel(10, 15).ToArgb());
            }
        }

        [Fact]
        public void SetHotkey_NeedsAModifierAndSavesTheCombination()
        {
            var configuration = new Microsoft.Extensions.Configuration.ConfigurationBuilder().Build();
            using (var startingForm = new StartingForm(configuration))
            using (var hotkeyForm = new SetHotkeyForm(startingForm))
            {
                var textBox = (TextBox)hotkeyForm.Controls["HotkeyInputTextBox"];

                // A key alone is refused with a message, which this timer closes.
                string refusal = null;
                // A Windows Forms timer ticks through the message loop, which a modal dialog keeps
                // pumping, so it can record and close the form titled Error while SaveButton_Click
                // waits.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (sender, e) =>
                {
                    var messageBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error");
                    refusal = messageBox?.Text;
                    messageBox?.Close();
                };
                closer.Start();
                Raise(hotkeyForm, "HotkeyInputTextBox_KeyDown", new KeyEventArgs(Keys.F8));
                Raise(hotkeyForm, "SaveButton_Click", EventArgs.Empty);
                closer.Stop();

                Assert.Equal("Error", refusal);
                Assert.Equal("F8", textBox.Text);
                Assert.NotEqual(DialogResult.OK, hotkeyForm.DialogResult);

                // A combination another window holds is refused, and the saved hotkey stays.
                var other = new IntPtr(99);
                // Registering Control+Alt+F9 under handle 99 and id 2 makes that combination busy
                // when the dialog tries it; it is released right after.
                Assert.True(StartingForm.RegisterHotKey(other, 2, (uint)(HotkeyModifiers.Control | HotkeyModifiers.Alt), (uint)Keys.F9));
                refusal = null;
                closer.Start();
                Raise(hotkeyForm, "HotkeyInputTextBox_KeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.F9));
                Raise(hotkeyForm, "SaveButton_Click", EventArgs.Empty);
                closer.Stop();
                StartingForm.UnregisterHotKey(other, 2);

                Assert.Equal("Error", refusal);
                // This succeeds only if the starting form's window still holds hotkey id 1, which
                // shows the refused save kept that registration.
                Assert.True(StartingForm.UnregisterHotKey(startingForm.Handle, 1));

                Raise(hotkeyForm, "HotkeyInputTextBox_KeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F8));
                Raise(hotkeyForm, "SaveButton_Click", EventArgs.Empty);

                Assert.Equal(DialogResult.OK, hotkeyForm.DialogResult);
                // A new instance reads what was stored, so these assertions check persisted
                // values; the stored modifier adds Norepeat to Control and Shift.
                var saved = new UserSettings();
                Assert.Equal(Keys.F8, saved.ConfiguredKey);
                Assert.Equal(Keys.Control | Keys.Shift, saved.ConfiguredModifierKeys);
                Assert.Equal((uint)(HotkeyModifiers.Norepeat | HotkeyModifiers.Control | HotkeyModifiers.Shift), saved.ConfiguredModifier);
            }
        }
    }
}
