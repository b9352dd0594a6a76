using System;

namespace Obvilia
{
    public class FS_GetMcieoe
    {
        public string getMcieoe()
        {
            throw new NotImplementedException("#3");
        }
    }
}
