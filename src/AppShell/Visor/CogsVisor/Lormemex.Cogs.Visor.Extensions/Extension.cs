/*
 * Declares an empty abstract base class and the two-method contract that each loadable extension
 * must implement.
 */
using Lormemex.Cogs.Visor.ViewModel;

namespace Lormemex.Cogs.Visor.Extensions
{
    public abstract class Extension
    {
        protected Extension()
        {
        }
    }

    public interface IExtension
    {
        void InitializeStatic(ViewModelRepository<VisorViewModel> repository);

        void Initialize(CogsRuntime runtime);
    }
}
