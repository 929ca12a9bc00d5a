/*
 * An observable sub-entry of an attribute that holds a description and a raw string.
 */
using System.ComponentModel;

namespace Lanbero.UI.Smarts
{
    public interface ISmartBreakdown : INotifyPropertyChanged
    {
        string Description { get; }
        string Raw { get; }
    }
}
