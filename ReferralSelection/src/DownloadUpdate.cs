/*
 * Downloads the installer from the update endpoint to Installer.msi in the temp folder,
 * overwriting any earlier copy, starts it, and ends this process.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace ReferralSelection
{
    public static class DownloadUpdate
    {
        public static async Task Download()
        {
            var response = await HttpClient.GetAsync("api/update");
            // Throws on a non-success status before the temp file is touched.
            response.EnsureSuccessStatusCode();
            var stream = await response.Content.ReadAsStreamAsync();

            var tempPath = Path.GetTempPath();
            var tempFile = Path.Combine(tempPath, "Installer.msi");

            using (var fileStream = new FileStream(tempFile, FileMode.Create))
            {
                await stream.CopyToAsync(fileStream);
            }
            System.Diagnostics.Process.Start(tempFile);
            // Exits with code 0 right after starting the installer, so the caller's code never
            // resumes.
            Environment.Exit(0);
        }
    }
}
