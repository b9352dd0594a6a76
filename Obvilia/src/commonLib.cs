using System;
using System.Diagnostics;

namespace Obvilia
{
    public static class commonLib
    {
        /// <summary>
        /// Opens the address (a web page, or a local file with an optional #anchor) with the desktop's
        /// default browser. Mono's shell execute opens nothing that is not a program, so on Linux the
        /// desktop's opener, xdg-open, is started with the address instead; a local path goes as a
        /// file:// address, the form in which xdg-open keeps the #anchor apart from the file name.
        /// </summary>
        public static void visitHypelinkWithDefaultBrowser(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                using (Process.Start("xdg-open", "\"" + (url.StartsWith("/") ? "file://" + url : url) + "\"")) { }
            else
                using (Process.Start(url)) { }
        }

        /// <summary>
        /// The licence code's decoder of the strings it hides. No decoder ships: the input comes back
        /// as it is, so the checks it serves keep refusing.
        /// </summary>
        public static string decryptPwd3(string s)
        {
            return s;
        }

        /// <summary>
        /// The licence code's decoder of the date block inside a registration code. No decoder ships:
        /// the input comes back as it is.
        /// </summary>
        public static string getSourceFormatedStr(string s)
        {
            return s;
        }
    }
}
