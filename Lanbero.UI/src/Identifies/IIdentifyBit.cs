/*
 * One bit-level entry of a field, with a bit label, description, value and byte flag.
 */
namespace Lanbero.UI.Identifies
{
    public interface IIdentifyBit
    {
        string Bit { get; }
        string Description { get; }
        bool IsByte { get; }
        string Value { get; }
    }
}
