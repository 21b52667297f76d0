/*
 * Starts the desktop program. It first launches a companion screen-capture executable, then uses a
 * named mutex so that only the first instance opens forms. That first instance listens on a named
 * pipe in the background; each path it receives is stored in Database.TempFileName and raises
 * GlobalEvents.ShowForm. A later instance instead writes its own argument into the pipe and
 * returns. The first instance shows the referral form when VerifyLogin.Verify accepts
 * Database.SessionId, and the login form otherwise. On the exit paths, an argument file that
 * exists but fails DoesTempFileExistAndHaveContent is deleted.
 */
using Newtonsoft.Json;
using Referral.Shared;
using ReferralContextModels;
using ReferralSelection.Forms;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ReferralSelection
{
    static class Program
    {
        const string traceSourceName = "ReferralSelection";
        static TraceSource logEventSource = new TraceSource(traceSourceName);

        /// <summary>
        /// This handler is registered first in Main, so an exception that no code catches is
        /// written as text to a fixed file on the desktop; FileMode.Create replaces any earlier
        /// report.
        /// </summary>
        private static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = (Exception)e.ExceptionObject;

            using (var fs = new FileStream(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "New Text Document (3).txt"), FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(exception.ToString());
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += Application_UnhandledException;

            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The executable is found one folder above this program's own directory. Process.Start
            // runs outside the try blocks below, so a failure here reaches only the
            // unhandled-exception handler.
            var screenCaptureExe = Path.Combine(baseDirectory, @"..\Referral Capture\ScreenCapture.exe");
            var screenCaptureExeFullPath = Path.GetFullPath(screenCaptureExe);
            
            var psi = new ProcessStartInfo()
            {
                FileName = screenCaptureExeFullPath,
                WorkingDirectory = Path.GetDirectoryName(screenCaptureExeFullPath),
                UseShellExecute = true
            };
            
            Process.Start(psi);

            if (args == null)
            {
                args = new string[0];
            }

            // The arguments are joined with spaces to rebuild a path the shell split at spaces;
            // for example, the args C:\My and Files\a.tmp become C:\My Files\a.tmp.
            var allArgs = string.Join(" ", args);

            if (File.Exists(allArgs) && !DoesTempFileExistAndHaveContent.Does(allArgs))
            {
                File.Delete(allArgs);
            }

            // Each pass of the loop serves one client: it opens a new pipe server, blocks until
            // another instance connects, reads the sent path, and disposes the pipe before the
            // next pass. Any exception ends the loop, and no further paths are received after
            // that.
            Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        using (var namedPipeServer = new NamedPipeServerStream(GetUniqueGuid.Get))
                        {
                            namedPipeServer.WaitForConnection();
                            using (var sr = new StreamReader(namedPipeServer))
                            {
                                // The sender writes no newline, so ReadLine returns everything
                                // written before the client closed the pipe.
                                var tempFileName = sr.ReadLine();

                                Database.TempFileName = tempFileName;

                                // This runs on the background thread. When no handler is
                                // subscribed, the path is still stored but nothing is shown.
                                GlobalEvents.ShowForm?.Invoke(); 
                            }
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
            });

            try
            {
                try
                {
                    // When the argument is a usable file and differs from the path already held in
                    // Database.TempFileName, that older file is deleted.
                    if (DoesTempFileExistAndHaveContent.Does(allArgs) && allArgs != Database.TempFileName)
                    {
                        if (File.Exists(Database.TempFileName))
                        {
                            File.Delete(Database.TempFileName);
                        }
                    }

                    // A true createdNew marks the first instance. The mutex stays alive until the
                    // using block ends, after Application.Run returns, so later instances see
                    // false and take the pipe branch.
                    using (var mutex = new Mutex(true, GetUniqueGuid.Get, out bool createdNew))
                    {
                        if (createdNew)
                        {
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);

                            // The login form is built before verification so that it can also be
                            // handed to the referral form.
                            var loginForm = new LoginForm(allArgs);

                            var verifyLogin = VerifyLogin.Verify(Database.SessionId);
                            if (verifyLogin == true)
                            {
                                var referralForm = new ReferralForm(allArgs, loginForm);

                                Application.Run(referralForm);
                            }
                            else
                            {
                                try
                                {
                                    Application.Run(loginForm);
                                }
                                catch (TargetInvocationException e)
                                {
                                    // The inner exception is rethrown so the outer catches can
                                    // match its own type, such as HttpRequestException or
                                    // ServerIsDownException.
                                    throw e.InnerException;
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                try
                                {
                                    using (var namedPipe = new NamedPipeClientStream(GetUniqueGuid.Get))
                                    {
                                        // This waits up to 2000 ms for the first instance's
                                        // listener; a timeout or any write failure leads to the
                                        // message box below.
                                        namedPipe.Connect(2000);

                                        var buf = Encoding.UTF8.GetBytes(allArgs);

                                        namedPipe.Write(buf, 0, buf.Length);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("Please close any existing instances of E-Ordering first.");
                                }
                            }
                            finally
                            {
                                // This runs whether or not the path was sent, because this
                                // instance ends here.
                                if (File.Exists(allArgs) && !DoesTempFileExistAndHaveContent.Does(allArgs))
                                {
                                    File.Delete(allArgs);
                                }
                            }
                        }
                    }
                }
                catch (HttpRequestException e)
                {
                    // The form receives both the argument path and the exception, whether the
                    // exception came from the session check or was unwrapped from a form.
                    var unableToReachServerForm = new UnableToReachServerForm(allArgs, e);
                    unableToReachServerForm.ShowDialog();
                }
                catch (ServerIsDownException e)
                {
                    var unableToReachServerForm = new UnableToReachServerForm(allArgs, e);
                    unableToReachServerForm.ShowDialog();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString(), "Error");
                }
            }
            finally
            {
                // The same unusable-file cleanup runs on every way out of the outer try.
                if (File.Exists(allArgs) && !DoesTempFileExistAndHaveContent.Does(allArgs))
                {
                    File.Delete(allArgs);
                }
            }
        }
    }
}
