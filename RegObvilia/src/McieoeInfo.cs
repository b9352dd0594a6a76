/*
 * Serializable value type holding three strings and an unsigned, never-negative capacity.
 */
using System;

namespace RegObvilia
{
    [Serializable]
    public struct McieoeInfo
    {
        public string MdNum;
        public string Fmwar;
        public string SerNum;
        public uint Capacity;
    }
}
