using System;
using System.IO;
using RegObvilia;

namespace Obvilia
{
    /// <summary>
    /// Reads the machine code: model, firmware, serial number and capacity of the first disk.
    /// On Linux they are read under /sys/block; what cannot be read stays empty.
    /// </summary>
    public class FS_GetMcieoe
    {
        public string getMcieoe()
        {
            McieoeInfo info = new McieoeInfo();
            info.MdNum = "";
            info.Fmwar = "";
            info.SerNum = "";
            try
            {
                string[] disks = Directory.GetDirectories("/sys/block");
                Array.Sort(disks, StringComparer.Ordinal);
                foreach (string disk in disks)
                {
                    string name = Path.GetFileName(disk);
                    if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram") || name.StartsWith("sr")
                        || !Directory.Exists(Path.Combine(disk, "device")))
                    {
                        continue;
                    }
                    info.MdNum = readValue(disk, "device/model");
                    info.Fmwar = readValue(disk, "device/rev") + readValue(disk, "device/firmware_rev");
                    info.SerNum = readValue(disk, "device/serial") + readValue(disk, "serial");
                    // size counts 512-byte sectors; the capacity is kept in megabytes.
                    ulong sectors;
                    if (ulong.TryParse(readValue(disk, "size"), out sectors))
                    {
                        info.Capacity = (uint)(sectors / 2048);
                    }
                    break;
                }
            }
            catch
            {
            }
            return info.MdNum + info.Fmwar + info.SerNum + info.Capacity.ToString();
        }

        private static string readValue(string disk, string file)
        {
            try
            {
                string path = Path.Combine(disk, file);
                return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
            }
            catch
            {
                return "";
            }
        }
    }
}
