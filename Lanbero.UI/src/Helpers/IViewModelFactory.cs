/*
 * Two factory shapes: one creates a VM with no input, the other can also create one from a model
 * M.
 */
namespace Lanbero.UI.Helpers
{
    public interface IViewModelFactory<VM>
    {
        VM Create();
    }

    public interface IViewModelFactory<M, VM>
    {
        VM Create();

        VM Create(M model);
    }
}
