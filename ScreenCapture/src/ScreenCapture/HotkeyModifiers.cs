namespace ScreenCapture;

/// <summary>
/// The modifier flags RegisterHotKey takes.
/// </summary>
[Flags]
public enum HotkeyModifiers : uint
{
    Alt = Program.MOD_ALT,
    Control = Program.MOD_CONTROL,
    Shift = Program.MOD_SHIFT,
    Norepeat = Program.MOD_NOREPEAT
}
