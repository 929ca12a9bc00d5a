/*
 * Invokes a value-returning callback at a given DispatcherPriority and returns its result.
 */
using System;
using System.Windows.Threading;

namespace Lanbero.UI.Helpers
{
    public interface IDispatcher
    {
        TResult Invoke<TResult>(Func<TResult> callback, DispatcherPriority priority);
    }
}
