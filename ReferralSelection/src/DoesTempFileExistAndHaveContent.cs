using System.IO;

namespace ReferralSelection
{
    public static class DoesTempFileExistAndHaveContent
    {
        /// <summary>
        /// True when the file named exists and is not empty.
        /// </summary>
        public static bool Does(string path)
        {
            return File.Exists(path) && new FileInfo(path).Length > 0;
        }
    }
}
