/*
 * A minimal parameterless factory that produces instances of type I.
 */
namespace Lanbero.UI.Helpers
{
    public interface IFactory<I>
    {
        I Create();
    }
}
