/*
 * A runnable feature that exposes its readings as a collection of attributes.
 */
using Lanbero.UI.Features;
using System.Collections.Generic;

namespace Lanbero.UI.Smarts
{
    public interface ISmart : IRunnableFeature
    {
        ICollection<ISmartAttribute> Attributes { get; }
    }
}
