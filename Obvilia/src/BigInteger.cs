using System;

namespace Obvilia
{
    /// <summary>
    /// Unsigned big integer for the licence check's RSA public operation, over System.Numerics.BigInteger.
    /// </summary>
    public class BigInteger
    {
        private System.Numerics.BigInteger value;

        /// <summary>
        /// Builds the number from big-endian unsigned bytes.
        /// </summary>
        public BigInteger(byte[] bigEndian)
        {
            byte[] littleEndian = new byte[bigEndian.Length + 1];
            for (int i = 0; i < bigEndian.Length; i++)
                littleEndian[i] = bigEndian[bigEndian.Length - 1 - i];
            value = new System.Numerics.BigInteger(littleEndian);
        }

        private BigInteger(System.Numerics.BigInteger v)
        {
            value = v;
        }

        public BigInteger modPow(BigInteger exp, BigInteger n)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(value, exp.value, n.value));
        }

        /// <summary>
        /// The number as big-endian unsigned bytes, without leading zeros.
        /// </summary>
        public byte[] getBytes()
        {
            byte[] bytes = value.ToByteArray();
            int len = bytes.Length;
            while (len > 1 && bytes[len - 1] == 0)
                len--;
            byte[] bigEndian = new byte[len];
            for (int i = 0; i < len; i++)
                bigEndian[i] = bytes[len - 1 - i];
            return bigEndian;
        }
    }
}
