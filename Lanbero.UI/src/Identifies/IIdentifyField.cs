/*
 * One identify field, with its word label, description and value as strings, plus a collection of
 * its bits.
 */
using System.Collections.Generic;

namespace Lanbero.UI.Identifies
{
    public interface IIdentifyField
    {
        string Word { get; }
        string Description { get; }
        string Value { get; }
        ICollection<IIdentifyBit> Bits { get; }
    }
}
