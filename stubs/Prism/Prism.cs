// Stand-in for the parts of Prism that Lanbero.UI calls (Prism is not served here): the event
// aggregator with publish/subscribe events, and delegate commands.
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>
    /// Hands out one instance of each event type.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out var e))
                {
                    events[typeof(TEventType)] = e = new TEventType();
                }
                return (TEventType)e;
            }
        }
    }

    public abstract class EventBase
    {
    }

    /// <summary>
    /// Calls every subscriber with each published payload.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            lock (subscribers)
            {
                subscribers.Add(action);
            }
        }

        public void Publish(TPayload payload)
        {
            Action<TPayload>[] current;
            lock (subscribers)
            {
                current = subscribers.ToArray();
            }
            foreach (var action in current)
            {
                action(payload);
            }
        }
    }
}

namespace Prism.Commands
{
    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action executeMethod) : base(_ => executeMethod())
        {
        }
    }

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            this.executeMethod = executeMethod;
        }

        /// <summary>
        /// CanExecute is always true and handlers attached here are discarded, unlike Prism's
        /// DelegateCommand, which can take a can-execute delegate and raises CanExecuteChanged on
        /// RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => executeMethod((T)parameter);
    }
}
