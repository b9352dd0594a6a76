using System;

namespace Obvilia
{
    public class BigInteger
    {
        public BigInteger(byte[] bigEndian)
        {
            throw new NotImplementedException("#12");
        }
    }
}
