using System;

namespace Obvilia
{
    public static class commonLib
    {
        public static void visitHypelinkWithDefaultBrowser(string url)
        {
            throw new NotImplementedException("#12");
        }

        public static string decryptPwd3(string s)
        {
            throw new NotImplementedException("#12");
        }

        public static string getSourceFormatedStr(string s)
        {
            throw new NotImplementedException("#12");
        }
    }
}
