using System;

namespace Obvilia
{
    public partial class Form1
    {
        private string encSat(string hex, BigInteger e, BigInteger n)
        {
            throw new NotImplementedException("#12");
        }

        private string bsDPDryp(string s)
        {
            throw new NotImplementedException("#12");
        }
    }
}
