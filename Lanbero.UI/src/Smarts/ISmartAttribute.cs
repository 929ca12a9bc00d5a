/*
 * An observable attribute with its ID, description, raw, normalized and threshold values as
 * strings, a pass flag, and a collection of breakdowns.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanbero.UI.Smarts
{
    public interface ISmartAttribute : INotifyPropertyChanged
    {
        string ID { get; }
        string Description { get; }
        string Raw { get; }
        string Normalized { get; }
        string Threshold { get; }
        bool IsPass { get; }
        ICollection<ISmartBreakdown> Breakdowns { get; }
    }
}
