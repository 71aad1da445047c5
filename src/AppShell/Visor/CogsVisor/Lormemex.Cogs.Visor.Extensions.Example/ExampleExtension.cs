/*
 * Defines a sample extension whose static initialization prints a console message and whose
 * runtime initialization does nothing, plus an entry point that loads and initializes each
 * extension named on the command line.
 */
using Lormemex.Cogs.Visor.ViewModel;
using Lormemex.Cogs.Visor.Viewer;
using log4net.Config;
using System;

namespace Lormemex.Cogs.Visor.Extensions.Example
{
    public class ExampleExtension : Extension, IExtension
    {
        public void InitializeStatic(ViewModelRepository<VisorViewModel> repository)
        {
            Console.WriteLine("Example extension initialized");
        }

        public void Initialize(CogsRuntime runtime)
        {
        }

        public static void Main(string[] args)
        {
            // Sets up log4net's basic console logging before any extension is loaded.
            BasicConfigurator.Configure();
            foreach (var name in args)
            {
                // Initialization runs only when loading reports success, but the status line below
                // prints for every name either way.
                if (ExtensionHandler.LoadExtension(name))
                {
                    ExtensionHandler.InitExtension(name, new ViewModelRepository<VisorViewModel>());
                }
                Console.WriteLine($"{name}: {ExtensionHandler.HasExtension(name)}");
            }
        }
    }
}
