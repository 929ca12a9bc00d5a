/*
 * A status made of an integer category, an integer code and a message, comparable for equality and
 * observable.
 */
using System;
using System.ComponentModel;

namespace Lanbero.UI.Features
{
    public interface IStatus : INotifyPropertyChanged, IEquatable<IStatus>
    {
        int Category { get; }
        int Code { get; }
        string Message { get; }
    }
}
