using System;

namespace Obvilia
{
    public class ProxyObject : MarshalByRefObject
    {
        public void LoadAssembly(string path)
        {
            throw new NotImplementedException("#3");
        }

        public bool Invoke(string typeName, string methodName, params object[] args)
        {
            throw new NotImplementedException("#3");
        }
    }
}
