using System;
using System.Windows;
using System.Windows.Threading;
namespace Lanbero.UI.Helpers
{    /// <summary>
     /// Abstract reference to Dispatcher.Current so that we can test Dispatcher.Current.Invoke without
     /// having to run the application.
     /// </summary>
    public class AppDispatcher : IDispatcher
    {
        /// <summary>
        /// Runs callback synchronously on the application's UI thread and returns its result.
        /// Application.Current must exist.
        /// </summary>
        public TResult Invoke<TResult>(Func<TResult> callback, DispatcherPriority priority) => Application.Current.Dispatcher.Invoke(callback, priority);
    }
}
