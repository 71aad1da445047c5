/*
 * Loads extensions by name through an assembly naming convention, keeps them in a shared static
 * dictionary keyed by that name, and runs their static initialization. LoadExtension must come
 * before InitExtension for a name. Load and initialization errors are logged rather than thrown,
 * except a duplicate load.
 */
using Lormemex.Cogs.Visor.Extensions;
using Lormemex.Cogs.Visor.ViewModel;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lormemex.Cogs.Visor.Viewer
{
    public static class ExtensionHandler
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ExtensionHandler));
        private static Dictionary<string, IExtension> extensions = new Dictionary<string, IExtension>();

        public static Dictionary<string, IExtension> Extensions => extensions;

        public static bool HasExtension(string name)
        {
            return Extensions.ContainsKey(name);
        }

        public static bool LoadExtension(string name)
        {
            if (Extensions.ContainsKey(name))
            {
                throw new InvalidOperationException("Extension Already loaded");
            }
            // For name "Foo", this loads assembly Lormemex.Cogs.Visor.Extensions.Foo and expects
            // the type Lormemex.Cogs.Visor.Extensions.Foo.FooExtension inside it.
            var assemblyName = "Lormemex.Cogs.Visor.Extensions." + name;
            var typeName = assemblyName + "." + name + "Extension";
            try
            {
                var assembly = Assembly.Load(assemblyName);
                var type = assembly.GetType(typeName);

                // If the type exists but isn't an IExtension, the 'as' cast gives null and the
                // method returns false. If the type is missing, null reaches CreateInstance, which
                // throws, so the catch handles it.
                var extension = Activator.CreateInstance(type) as IExtension;

                if (extension is null)
                {
                    log.Error($"Extension '{name}' does not implement IExtension interface.");
                    return false;
                }
                Extensions[name] = extension;
            }
            catch (Exception e)
            {
                log.Error($"Error loading extension {name}", e);
                return false;
            }
            return true;
        }

        public static void InitExtension(string name, ViewModelRepository<VisorViewModel> repository)
        {
            // The lookup sits outside the try, so a name that was never loaded throws
            // KeyNotFoundException instead of being logged.
            var extension = Extensions[name];
            try
            {
                extension.InitializeStatic(repository);
            }
            catch (Exception e)
            {
                log.Error($"Error Initializing extension {name}", e);
            }
        }
    }
}
