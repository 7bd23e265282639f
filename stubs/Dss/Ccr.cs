// Stand-in for the CCR runtime (Microsoft.Ccr.Core), which cannot be had here: only the ports that
// the proxy, the example and the tests use. There are no arbiters and no dispatchers: a post is handed
// at once to the receiver attached to the port, or else queued until Test takes it or a receiver is
// attached.
using System;
using System.Collections.Generic;

namespace Microsoft.Ccr.Core
{
    /// <summary>
    /// A port whose item type is known only when the program runs.
    /// </summary>
    public interface IPort
    {
        void PostUnknownType(object item);

        void Attach(Action<object> receiver);
    }

    /// <summary>
    /// Queues what is posted, or hands it to the receiver attached to it.
    /// </summary>
    public class Port<T> : IPort
    {
        readonly Queue<T> _queue = new Queue<T>();
        Action<T> _receiver;

        public void Post(T item)
        {
            if (_receiver != null)
            {
                _receiver(item);
            }
            else
            {
                _queue.Enqueue(item);
            }
        }

        /// <summary>
        /// Takes the oldest item queued, or gives the default value when none is.
        /// </summary>
        public T Test()
        {
            return _queue.Count > 0 ? _queue.Dequeue() : default(T);
        }

        /// <summary>
        /// The items queued, and every item posted from now on, go to the receiver.
        /// </summary>
        public void Attach(Action<T> receiver)
        {
            _receiver = receiver;
            while (_queue.Count > 0)
            {
                receiver(_queue.Dequeue());
            }
        }

        public void PostUnknownType(object item)
        {
            Post((T)item);
        }

        void IPort.Attach(Action<object> receiver)
        {
            Attach(item => receiver(item));
        }
    }

    /// <summary>
    /// One port for each of a list of types. An item goes to the port of its type.
    /// </summary>
    public class PortSet
    {
        public PortSet(params Type[] types)
        {
            Ports = Array.ConvertAll(types, type => (IPort)Activator.CreateInstance(typeof(Port<>).MakeGenericType(type)));
        }

        public IPort[] Ports { get; private set; }

        public void PostUnknownType(object item)
        {
            Array.Find(Ports, port => port.GetType().GetGenericArguments()[0].IsInstanceOfType(item)).PostUnknownType(item);
        }
    }

    /// <summary>
    /// A port set of two types, as an answer: P0 takes a result, P1 the other outcome.
    /// </summary>
    public class PortSet<T0, T1> : PortSet
    {
        public PortSet() : base(typeof(T0), typeof(T1))
        {
        }

        public Port<T0> P0
        {
            get { return (Port<T0>)Ports[0]; }
        }

        public Port<T1> P1
        {
            get { return (Port<T1>)Ports[1]; }
        }
    }
}
