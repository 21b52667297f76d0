/*
 * Reads required string settings, throwing InvalidOperationException that names the key when a
 * setting is absent, so startup stops before the host is built.
 */
using Microsoft.Extensions.Configuration;

internal static class StaticMethods
{
    public static string Configuration_GetValue(string name, IConfiguration configuration)
    {
        var value = configuration.GetValue<string>(name);
        if (value == null)
        {
            throw new InvalidOperationException($"Please set {name} in appsettings.json");
        }

        return value;
    }

    public static void EnsureAppsettingsConfigured(IConfiguration configuration)
    {
        // The returned value is discarded; this call only checks that the screenshots folder name
        // is set.
        Configuration_GetValue("screenshotsFolderName", configuration);
    }
}
