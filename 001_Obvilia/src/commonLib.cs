using System;
using System.Diagnostics;

namespace Obvilia
{
    public static class commonLib
    {
        /// <summary>
        /// Opens the address with the desktop's default browser (shell execute; xdg-open on Linux).
        /// </summary>
        public static void visitHypelinkWithDefaultBrowser(string url)
        {
            Process.Start(url);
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
