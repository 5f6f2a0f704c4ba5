// Stand-in for the host framework's MVC layer (BRITEZA.RENRILIN.MVC): the work item with its named
// objects, and the event broker's topic attributes that the host wires.
using System;
using System.Collections.Generic;
using BRITEZA.RENRILIN.MVC.Collections;

namespace BRITEZA.RENRILIN.MVC
{
    public class WorkItem
    {
        public ManagedObjectCollection<object> Items { get; } = new ManagedObjectCollection<object>();
    }
}

namespace BRITEZA.RENRILIN.MVC.Collections
{
    /// <summary>Objects kept by id.</summary>
    public class ManagedObjectCollection<T> : Dictionary<string, T>
    {
        /// <summary>The object kept under the id, or the default when there is none.</summary>
        public U Get<U>(string id)
        {
            T value;
            return TryGetValue(id, out value) ? (U)(object)value : default(U);
        }
    }
}

namespace BRITEZA.RENRILIN.MVC.EventBroker
{
    public enum PublicationScope { Global }

    /// <summary>An event the host wires to every subscription of the same topic.</summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic, PublicationScope scope) { Topic = topic; }
        public string Topic { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic) { Topic = topic; }
        public string Topic { get; private set; }
    }
}
