/*
 * Base for INotifyPropertyChanged objects: SetProperty stores a new value and raises
 * PropertyChanged only when it differs under the type's default equality comparer, and returns
 * whether it changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Lanbero.UI.Helpers
{
    public class NotifyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) { return false; }
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name; the null-conditional call
            // does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
