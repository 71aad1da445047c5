/*
 * Tests that the handler loads a known extension, rejects a second load with an exception and
 * reports unknown names as not loaded, checking initialization through captured console output.
 */
using Lormemex.Cogs.Visor.ViewModel;
using Lormemex.Cogs.Visor.Viewer;
using System;
using System.IO;
using Xunit;

namespace Lormemex.Cogs.Visor.Tests
{
    public class ExtensionHandlerTests
    {
        [Fact]
        public void LoadsOnceAndInitializesExample()
        {
            Assert.True(ExtensionHandler.LoadExtension("Example"));
            Assert.True(ExtensionHandler.HasExtension("Example"));
            Assert.Throws<InvalidOperationException>(() => ExtensionHandler.LoadExtension("Example"));

            var output = new StringWriter();
            // Keeps the real writer so the console can be restored after capture; otherwise later
            // output would keep going into the buffer.
            var console = Console.Out;
            Console.SetOut(output);
            ExtensionHandler.InitExtension("Example", new ViewModelRepository<VisorViewModel>());
            Console.SetOut(console);
            Assert.Contains("Example extension initialized", output.ToString());
        }

        [Fact]
        public void UnknownNameIsNotLoaded()
        {
            Assert.False(ExtensionHandler.LoadExtension("Missing"));
            Assert.False(ExtensionHandler.HasExtension("Missing"));
        }
    }
}
