// Stand-in for the System.Runtime.Loader 4.0.0.0 assembly, which Mono lacks and the Unix build of Microsoft.Data.SqlClient
// references. Mono has a single load context: Default, whose Resolving event answers the app domain's AssemblyResolve and
// whose Unloading event is raised when the app domain unloads. src/MitaRen.csproj builds it into src/bin with mcs, signed
// with the framework's public key so that its identity matches the reference (Mono does not verify the signature).
using System;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Runtime.Loader
{
    public abstract class AssemblyLoadContext
    {
        static readonly AssemblyLoadContext defaultContext = new DefaultLoadContext();

        public static AssemblyLoadContext Default { get { return defaultContext; } }

        public event Func<AssemblyLoadContext, AssemblyName, Assembly> Resolving;

        public event Action<AssemblyLoadContext> Unloading;

        protected AssemblyLoadContext()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => Resolving == null ? null : Resolving(this, new AssemblyName(e.Name));
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => { if (Unloading != null) Unloading(this); };
        }

        public static AssemblyLoadContext GetLoadContext(Assembly assembly)
        {
            return defaultContext;
        }

        public Assembly LoadFromAssemblyPath(string assemblyPath)
        {
            return Assembly.LoadFrom(assemblyPath);
        }

        protected abstract Assembly Load(AssemblyName assemblyName);

        class DefaultLoadContext : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName assemblyName)
            {
                return null;
            }
        }
    }
}
