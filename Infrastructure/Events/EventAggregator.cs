using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace RalnoVan.Infrastructure.Events
{
    /// <summary>
    /// Hands out the one instance of each event type, through which publishers reach subscribers.
    /// </summary>
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : new();
    }

    /// <summary>
    /// Keeps one event object per event type, created on first request.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            lock (_events)
            {
                object existing;
                if (!_events.TryGetValue(typeof(TEvent), out existing))
                {
                    existing = new TEvent();
                    _events[typeof(TEvent)] = existing;
                }

                return (TEvent)existing;
            }
        }
    }

    /// <summary>
    /// The program's one event aggregator, for code that the container does not compose. The
    /// container exports this same instance.
    /// </summary>
    public static class GlobalEventAggregator
    {
        [Export(typeof(IEventAggregator))]
        public static IEventAggregator EventAggregator { get; } = new EventAggregator();
    }

    /// <summary>
    /// An event that carries a payload of type TPayload to every current subscriber.
    /// </summary>
    public class CompositeEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// Calls the action on every later Publish, until the returned token is disposed.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            lock (_subscribers)
            {
                _subscribers.Add(action);
            }

            return new SubscriptionToken(() =>
            {
                lock (_subscribers)
                {
                    _subscribers.Remove(action);
                }
            });
        }

        public void Publish(TPayload payload)
        {
            Action<TPayload>[] subscribers;
            lock (_subscribers)
            {
                subscribers = _subscribers.ToArray();
            }

            foreach (Action<TPayload> subscriber in subscribers)
            {
                subscriber(payload);
            }
        }
    }

    /// <summary>
    /// Stands for one subscription; disposing it unsubscribes.
    /// </summary>
    public sealed class SubscriptionToken : IDisposable
    {
        private Action _unsubscribe;

        public SubscriptionToken(Action unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            _unsubscribe?.Invoke();
            _unsubscribe = null;
        }
    }
}
