namespace ScreenCapture;

/// <summary>
/// Newer SDKs generate this class; on net48 it does the same start-up work by hand.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
