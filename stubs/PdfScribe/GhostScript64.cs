// Stand-in for PdfScribe's GhostScript64 class, which no registry serves here: only CallAPI, which
// ReferralSelection's PrinterService calls. It runs Ghostscript through its own C API in
// Debian's libgs10 (libgs.so.10): new instance, init with the arguments, exit, delete.
using System;
using System.Runtime.InteropServices;

namespace PdfScribe
{
    public static class GhostScript64
    {
        const string GhostscriptLibrary = "libgs.so.10";
        const int ArgEncodingUtf8 = 1;
        const int ErrorQuit = -101;

        [DllImport(GhostscriptLibrary)]
        static extern int gsapi_new_instance(out IntPtr instance, IntPtr callerHandle);

        [DllImport(GhostscriptLibrary)]
        static extern int gsapi_set_arg_encoding(IntPtr instance, int encoding);

        [DllImport(GhostscriptLibrary)]
        static extern int gsapi_init_with_args(IntPtr instance, int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] argv);

        [DllImport(GhostscriptLibrary)]
        static extern int gsapi_exit(IntPtr instance);

        [DllImport(GhostscriptLibrary)]
        static extern void gsapi_delete_instance(IntPtr instance);

        /// <summary>
        /// Runs Ghostscript with the arguments given (the program name is put in front of them);
        /// a failed run throws ExternalException("Ghostscript conversion error").
        /// </summary>
        public static void CallAPI(string[] args)
        {
            if (gsapi_new_instance(out var instance, IntPtr.Zero) < 0)
            {
                throw new ExternalException("Ghostscript conversion error");
            }

            try
            {
                gsapi_set_arg_encoding(instance, ArgEncodingUtf8);

                var argv = new string[args.Length + 1];
                argv[0] = "gs";
                args.CopyTo(argv, 1);

                var code = gsapi_init_with_args(instance, argv.Length, argv);
                var exitCode = gsapi_exit(instance);

                if ((code < 0 && code != ErrorQuit) || exitCode < 0)
                {
                    throw new ExternalException("Ghostscript conversion error", code);
                }
            }
            finally
            {
                gsapi_delete_instance(instance);
            }
        }
    }
}
