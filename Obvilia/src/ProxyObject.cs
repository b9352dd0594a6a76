using System;
using System.Reflection;

namespace Obvilia
{
    /// <summary>
    /// Created inside a separate AppDomain; loads a plug-in assembly there and calls one of its
    /// methods by name, so the plug-in can be unloaded with the domain.
    /// </summary>
    public class ProxyObject : MarshalByRefObject
    {
        private Assembly _assembly;

        public void LoadAssembly(string path)
        {
            _assembly = Assembly.LoadFrom(path);
        }

        /// <summary>
        /// Calls typeName.methodName(args) on an instance of the type (or statically). False when
        /// the type or method is missing, the call throws, or the method itself returns false.
        /// </summary>
        public bool Invoke(string typeName, string methodName, params object[] args)
        {
            try
            {
                Type type = _assembly.GetType(typeName);
                if (type == null)
                {
                    return false;
                }
                MethodInfo method = type.GetMethod(methodName);
                if (method == null)
                {
                    return false;
                }
                object target = method.IsStatic ? null : Activator.CreateInstance(type);
                object ret = method.Invoke(target, args);
                return !(ret is bool) || (bool)ret;
            }
            catch
            {
                return false;
            }
        }
    }
}
