/*
 * Gives an ObservableCollection the same SetProperty and RaisePropertyChanged helpers as
 * NotifyBase, so subclasses can hold notifying properties of their own that go through
 * OnPropertyChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Lanbero.UI.Helpers
{
    public class NotifyBaseCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// M is a separate type parameter, so a property's type need not match the item type T.
        /// </summary>
        protected virtual bool SetProperty<M>(ref M storage, M value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<M>.Default.Equals(storage, value)) { return false; }
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }
}
