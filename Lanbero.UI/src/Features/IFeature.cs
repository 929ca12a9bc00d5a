/*
 * Base feature contract that is disposable and change-notifying, and reports whether it is
 * supported and its current status.
 */
using System;
using System.ComponentModel;

namespace Lanbero.UI.Features
{
    public interface IFeature : INotifyPropertyChanged, IDisposable
    {
        bool IsSupported { get; }
        IStatus Status { get; }
    }
}
