/*
 * Loads assemblies the runtime cannot find from a chosen folder, exposed as a COM class. Each
 * constructed instance subscribes its own handler to the current application domain.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace JalraTec
{
    [Guid("f7deedeb-10c5-4a1c-ba70-746becee82d2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(AssemblyResolverEvents))]
    public class AssemblyResolver : AssemblyResolverInterface
    {
        private string defaultPath = "";
        private string userPath = "";
        public AssemblyResolver()
        {
            // Fallback folder, fixed at construction, used while DllPath is empty.
            defaultPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssemblyHandler);
        }
        ~AssemblyResolver()
        {
        }
        public string DllPath
        {
            get { return userPath;}
            set { userPath = value;}
        }
        Assembly ResolveAssemblyHandler(object sender, ResolveEventArgs args)
        {
            Assembly resolveAssembly = null;
            
            try
            {
                string assemblyName = new AssemblyName(args.Name).Name;
                resolveAssembly = Assembly.LoadFrom(Path.Combine(userPath.Length > 0? userPath : defaultPath, assemblyName + ".dll"));
            }
            catch {}
            // Any failure yields null, so resolution fails normally.
            return resolveAssembly;
        }
    }
}
