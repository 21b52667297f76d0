using Application = System.Windows.Forms.Application;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Win32;

namespace ScreenCapture;

static class Program
{
    public const uint WM_HOTKEY = 0x0312;
    public const uint MOD_CONTROL = 0x0002;
    public const uint MOD_ALT = 0x0001;
    public const uint MOD_SHIFT = 0x0004;
    public const uint MOD_NOREPEAT = 0x4000;
    public const uint VK_SNAPSHOT = 0x2C;

    /// <summary>
    /// Created with initial ownership, so the first process already holds it and later launches
    /// fail the zero-timeout wait below and exit.
    /// </summary>
    static Mutex mutex = new Mutex(true, "e0839567-fd58-4e1f-bc1c-0fdec8d29431");

    [STAThread]
    static void Main(string[] args)
    {

        if (mutex.WaitOne(TimeSpan.Zero, true))
        {
            // Writing under the current user's Run key makes Windows start this executable at
            // login; runKey is null if the key cannot be opened.
            var runKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            var appName = "Referral Capture";
            runKey?.SetValue(appName, Application.ExecutablePath);

            var builder = Host.CreateApplicationBuilder(args);

            StaticMethods.EnsureAppsettingsConfigured(builder.Configuration);

            var host = builder.Build();

            host.StartAsync();

            var configuration = host.Services.GetRequiredService<IConfiguration>();

            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();

            Application.Run(new StartingForm(configuration));

            // Blocks until the host has stopped after the main window closes.
            host.StopAsync().GetAwaiter().GetResult();
        }

    }

}
