using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace Obvilia.Tests
{
    /// <summary>
    /// Gives each test its own copy of the program's runtime folders, so no test writes into the checkout.
    /// </summary>
    public static class TestEnv
    {
        static readonly string[] RuntimeFolders = { "data", "dll", "imgs", "skins", "help", "ads", "music", "update patch" };

        /// <summary>The checkout's Obvilia folder.</summary>
        public static string ProgramRoot
        {
            get
            {
                string dir = Path.GetDirectoryName(typeof(TestEnv).Assembly.Location);
                while (!Directory.Exists(Path.Combine(dir, "Obvilia")))
                    dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "Obvilia");
            }
        }

        /// <summary>
        /// Copies the runtime folders to a new temporary folder and makes its bin/Debug the working folder,
        /// where the program's "../../data/..." paths resolve inside the copy. Returns the copy's root.
        /// </summary>
        public static string FreshCopy()
        {
            string root = Path.Combine(Path.GetTempPath(), "obvilia-test-" + Guid.NewGuid().ToString("N"));
            foreach (string folder in RuntimeFolders)
            {
                string src = Path.Combine(ProgramRoot, folder);
                if (Directory.Exists(src))
                    CopyFolder(src, Path.Combine(root, folder));
            }
            string work = Path.Combine(root, "bin", "Debug");
            Directory.CreateDirectory(work);
            Directory.SetCurrentDirectory(work);
            return root;
        }

        static void CopyFolder(string src, string dst)
        {
            Directory.CreateDirectory(dst);
            foreach (string f in Directory.GetFiles(src))
                File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src))
                CopyFolder(d, Path.Combine(dst, Path.GetFileName(d)));
        }

        /// <summary>
        /// Builds the main window the way Main does (cover form, skin from userCustom.xml), on the
        /// current working copy.
        /// </summary>
        public static Form1 StartForm1()
        {
            Form1._coverForm = new FormCover();
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/userCustom.xml");
            Form1._currSkin = ds.Tables[0].Rows[0]["skins"].ToString();
            return new Form1();
        }

        /// <summary>A string of the program's Properties/Resources.resx.</summary>
        public static string Resource(string key)
        {
            Type resources = typeof(Form1).Assembly.GetType("Obvilia.Properties.Resources");
            return (string)resources.GetProperty(key, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
        }

        /// <summary>Calls a method of any visibility; target is an instance or, for a static method, a Type.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Reads a field of any visibility.</summary>
        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return (T)f.GetValue(target is Type ? null : target);
        }
    }
}
