/*
 * Declares view model, repository and runtime classes, all without members.
 */
namespace Lormemex.Cogs.Visor.ViewModel
{
    public class VisorViewModel
    {
    }

    public class ViewModelRepository<T>
    {
    }

    public class CogsRuntime
    {
    }
}
