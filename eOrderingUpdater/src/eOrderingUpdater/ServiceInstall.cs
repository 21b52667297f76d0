/*
 * Runs as a Windows service that polls a server for updates and installs them. OnStart starts a
 * background loop. Each pass reads the installed version from the registry and asks CheckUpdate,
 * through the shared ReferralSelection.HttpClient, whether to update. When it should, the pass
 * downloads a zip from api/update/zip, extracts it beside the service, waits until no
 * ReferralSelection process is running, and copies the files into the Program Files target. Only
 * after that copy does it write the new version to the uninstall entry and to the updater's own
 * registry key. Failures are caught, and the loop retries after a delay.
 */
using Microsoft.Win32;
using Referral.Shared;
using ReferralSelection;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.ServiceProcess;
using System.Threading.Tasks;

namespace eOrderingUpdater
{
    public partial class ServiceInstall : ServiceBase
    {
        public ServiceInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns as soon as the loop is queued on the thread pool, so the service controller sees
        /// the start complete; the loop itself never returns.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Task.Run(async () =>
            {
                while (true)
                {
                    // Every pass begins with this one-minute wait, so each delay below adds to it.
                    // An answer of "no update" waits 15 minutes plus 1, and a pass where the
                    // service should not update waits 1 plus 1.
                    await Task.Delay(60000);

                    try
                    {
                        // Null when the key or the Version value is missing, and passed on as it
                        // is.
                        var eOrderingVersion = GetVersionNumberFromRegistry();

                        var shouldUpdateResponse = await CheckUpdate.Check(ReferralSelection.HttpClient.GetHttpClient(), eOrderingVersion);

                        // ShouldServicePerformUpdate gates the whole pass; ShouldUpdate is only
                        // consulted once that is true.
                        if (shouldUpdateResponse.ShouldServicePerformUpdate)
                        {
                            if (!shouldUpdateResponse.ShouldUpdate)
                            {
                                await Task.Delay(15 * 60000);

                                continue;
                            }

                            var currentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                            var httpResponse = await ReferralSelection.HttpClient.GetAsync("api/update/zip");
                            // A non-success status throws HttpRequestException here, which the
                            // outer catch turns into an extra one-minute pause.
                            httpResponse.EnsureSuccessStatusCode();

                            var contentDisposition = httpResponse.Content.Headers.ContentDisposition;

                            string fileName = "";

                            // Only the last path segment of a supplied name is kept, so a FileName
                            // of x/Release.zip is saved as BaseDirectory\Release.zip. A missing
                            // header or an empty name falls back to Update.zip.
                            var suppliedFileName = contentDisposition != null && !string.IsNullOrEmpty(contentDisposition.FileName)
                                ? Path.GetFileName(contentDisposition.FileName)
                                : null;

                            if (!string.IsNullOrEmpty(suppliedFileName))
                            {
                                fileName = Path.Combine(currentDirectory, suppliedFileName);
                            }
                            else
                            {
                                fileName = Path.Combine(currentDirectory, "Update.zip");
                            }

                            // A file left by an earlier failed pass is removed so the new download
                            // replaces it.
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }

                            using (var fileStream = File.Create(fileName))
                            {
                                // The whole body is buffered in memory before it is written to
                                // disk.
                                var zipContent = await httpResponse.Content.ReadAsByteArrayAsync();
                                fileStream.Write(zipContent, 0, zipContent.Length);
                            }

                            try
                            {
                                var programFilesDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "eOrdering");
                                // The extraction folder is the zip name without its extension, so
                                // Update.zip extracts to BaseDirectory\Update. ExtractToDirectory
                                // does not overwrite existing files, so a leftover folder is
                                // deleted first.
                                var extractedFolderLocation = Path.Combine(currentDirectory, Path.GetFileNameWithoutExtension(fileName));

                                if (Directory.Exists(extractedFolderLocation))
                                {
                                    Directory.Delete(extractedFolderLocation, true);
                                }

                                ZipFile.ExtractToDirectory(fileName, extractedFolderLocation);

                                PipeSecurity pipeSecurity = new PipeSecurity();
                                pipeSecurity.AddAccessRule(new PipeAccessRule("Everyone", PipeAccessRights.FullControl, AccessControlType.Allow));
                                using (var pipeServer = new NamedPipeServerStream("eOrderingUpdaterServerPipe", PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0, pipeSecurity))
                                {
                                    // Checks once a second until no process named
                                    // ReferralSelection is running, so files are only replaced
                                    // while that program is closed. There is no timeout, so the
                                    // pass waits for as long as the program stays open.
                                    while (true)
                                    {
                                        var processes = Process.GetProcesses();

                                        var executableName = "ReferralSelection";

                                        var processActive = false;
                                        foreach (var process in processes)
                                        {
                                            if (process.ProcessName == executableName)
                                            {
                                                processActive = true;

                                                break;
                                            }
                                        }

                                        if (!processActive)
                                        {
                                            break;
                                        }

                                        await Task.Delay(1000);
                                    }

                                    // Overwrites matching files in the install folder. Files there
                                    // that are absent from the update are left in place.
                                    CopyDirectoryContents(extractedFolderLocation, programFilesDirectory);
                                }

                                // The version values are written only after the copy succeeds. If
                                // anything above throws, both keep the old version, and the inner
                                // catch lets the next pass retry about a minute later.
                                ChangeUninstallEorderingVersion(shouldUpdateResponse.LatestVersion);

                                SaveVersionNumberToRegistry(shouldUpdateResponse.LatestVersion);

                                // Both the zip and the extracted folder are removed only on
                                // success; after a failure, the next pass deletes them before
                                // reuse.
                                File.Delete(fileName);
                                Directory.Delete(extractedFolderLocation, true);

                                await Task.Delay(15 * 60000);
                            }
                            catch (Exception)
                            {
                                // The outer loop's one-minute wait follows this short pause, so a
                                // failed install is retried about 61 seconds later.
                                await Task.Delay(1000);
                            }
                        }
                        else
                        {
                            await Task.Delay(60000);
                        }
                    }
                    catch (HttpRequestException)
                    {
                        // Network and status failures, and any other failure at the next catch,
                        // wait one more minute on top of the loop's own minute.
                        await Task.Delay(60000);
                    }
                    catch (Exception)
                    {
                        await Task.Delay(60000);
                    }

                }
            });
        }

        /// <summary>
        /// Reads Version from the updater's key under HKLM\Software and returns its string form.
        /// Returns null if either the key or the value is absent.
        /// </summary>
        private static string GetVersionNumberFromRegistry()
        {
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"Software\eOrdering Updater"))
            {
                if (registryKey == null)
                {
                    return null;
                }

                var version = registryKey.GetValue("Version")?.ToString();

                return version;
            }
        }

        /// <summary>
        /// Creates the key if needed and stores the version as a string, which is the value
        /// GetVersionNumberFromRegistry reads back. Returns without writing if Software cannot be
        /// opened. Writing to HKLM relies on the LocalSystem account set by the installer.
        /// </summary>
        private static void SaveVersionNumberToRegistry(string version)
        {
            var softwareKey = Registry.LocalMachine.OpenSubKey("Software", true);

            if (softwareKey == null)
            {
                return;
            }

            var keyName = @"eOrdering Updater";
            var newKey = softwareKey.CreateSubKey(keyName);

            newKey.SetValue("Version", version);
            newKey.Close();
            softwareKey.Close();
        }

        /// <summary>
        /// Sets DisplayVersion on every uninstall entry whose DisplayName exactly equals the
        /// application name. A subkey that opens as null gives a null name, so it never matches and
        /// is skipped.
        /// </summary>
        private static void ChangeUninstallEorderingVersion(string version)
        {
            // Open the Uninstall registry key
            string uninstallKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            using (RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(uninstallKeyName))
            {
                if (uninstallKey == null)
                {
                    return;
                }

                // Iterate all installed programs
                foreach (string subKeyName in uninstallKey.GetSubKeyNames())
                {
                    // Open each subkey (represents a program)
                    using (RegistryKey subKey = uninstallKey.OpenSubKey(subKeyName, true))
                    {
                        // Get the DisplayName to identify the application
                        string displayName = subKey?.GetValue("DisplayName") as string;

                        if (displayName == "eOrdering")
                        {
                            subKey?.SetValue("DisplayVersion", version);
                        }
                    }
                }
            }
        }

        private static void CopyDirectory(string source, string destination)
        {
            if (!Directory.Exists(source))
                throw new DirectoryNotFoundException("Source directory '" + source + "' does not exist.");

            if (!Directory.Exists(destination))
                Directory.CreateDirectory(destination);

            // Copies all files from source to destination.
            string[] files = Directory.GetFiles(source);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                string destFile = Path.Combine(destination, fileName);
                File.Copy(file, destFile, true);
            }

            // Copies all subfolders from source to destination(recursively).
            string[] directories = Directory.GetDirectories(source);
            foreach (string dir in directories)
            {
                string directoryName = Path.GetFileName(dir);
                string destDir = Path.Combine(destination, directoryName);
                CopyDirectory(dir, destDir);
            }
        }

        /// <summary>
        /// Mirrors source into destination recursively, copying the files at each level first and
        /// then handling each subfolder with the same call. It creates missing folders along the
        /// way. A missing source throws DirectoryNotFoundException, which the loop's inner catch
        /// absorbs.
        /// </summary>
        private static void CopyDirectoryContents(string source, string destination)
        {
            if (!Directory.Exists(source))
                throw new DirectoryNotFoundException("Source directory '" + source + "' does not exist.");

            if (!Directory.Exists(destination))
                Directory.CreateDirectory(destination);

            // Copies all files from source to destination.
            string[] files = Directory.GetFiles(source);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                string destFile = Path.Combine(destination, fileName);
                File.Copy(file, destFile, true);  // The 'true' parameter allows overwriting of existing files.
            }

            // Copies all subfolders from source to destination (recursively).
            string[] directories = Directory.GetDirectories(source);
            foreach (string dir in directories)
            {
                string directoryName = Path.GetFileName(dir);
                string destDir = Path.Combine(destination, directoryName);
                CopyDirectoryContents(dir, destDir); // Recursive call
            }
        }

        /// <summary>
        /// Nothing here signals the polling loop; the loop runs until the service process ends.
        /// </summary>
        protected override void OnStop()
        {
        }
    }
}
