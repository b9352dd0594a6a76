using System;
using System.Text;

namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// RSA public operation: the hex string read as a big-endian number, raised to e modulo n; the
        /// result's bytes are returned as text.
        /// </summary>
        internal static string encSat(string hex, BigInteger e, BigInteger n)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return Encoding.Default.GetString(new BigInteger(data).modPow(e, n).getBytes());
        }

        /// <summary>
        /// The decoder of the stored exe hash read by the integrity check. No decoder ships: the input
        /// comes back as it is, so the check keeps refusing.
        /// </summary>
        private string bsDPDryp(string s)
        {
            return s;
        }
    }
}
