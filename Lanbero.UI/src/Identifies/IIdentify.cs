/*
 * A runnable feature that exposes its results as a collection of identify fields.
 */
using Lanbero.UI.Features;
using System.Collections.Generic;

namespace Lanbero.UI.Identifies
{
    public interface IIdentify : IRunnableFeature
    {
        ICollection<IIdentifyField> Fields { get; }
    }
}
