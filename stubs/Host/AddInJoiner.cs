// Stand-in for the trading-terminal host's joining of add-in objects: it fills their [Dependency]
// setters and [AddInParameter]s and wires their topics, before the object is shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;

namespace BRITEZA.Host
{
    class AddInJoiner
    {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        readonly List<object> joined = new List<object>();

        /// <summary>The object a [Dependency] setter of that type receives.</summary>
        public void AddService(Type type, object service)
        {
            services[type] = service;
        }

        /// <summary>
        /// Fills the object's dependencies and its parameters (appSettings key "TypeName.Property"),
        /// then wires its publications to the subscriptions of every joined object and theirs to it.
        /// </summary>
        public void Join(object target)
        {
            Type type = target.GetType();
            foreach (PropertyInfo property in type.GetProperties())
            {
                object service;
                if (property.IsDefined(typeof(DependencyAttribute), true) && services.TryGetValue(property.PropertyType, out service))
                    property.SetValue(target, service, null);
                string value = property.IsDefined(typeof(AddInParameterAttribute), true) ? VersionUtility.GetObject<string>(type.Name + "." + property.Name) : null;
                if (value != null)
                    property.SetValue(target, FromText(property.PropertyType, value), null);
            }
            joined.Add(target);
            foreach (object other in joined)
            {
                Wire(target, other);
                if (other != target)
                    Wire(other, target);
            }
        }

        /// <summary>A parameter's value from its setting; a StockCode is written as SZ000858.</summary>
        static object FromText(Type type, string value)
        {
            if (type == typeof(StockCode))
                return new StockCode((ExchangeType)Enum.Parse(typeof(ExchangeType), value.Substring(0, 2)), value.Substring(2));
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }

        /// <summary>Adds each subscriber method to each publisher event of the same topic (compared exactly).</summary>
        static void Wire(object publisher, object subscriber)
        {
            foreach (EventInfo publication in publisher.GetType().GetEvents())
            {
                string topic = Topic(publication);
                if (topic == null)
                    continue;
                foreach (MethodInfo subscription in subscriber.GetType().GetMethods())
                {
                    if (Topic(subscription) != topic)
                        continue;
                    Delegate handler = Delegate.CreateDelegate(publication.EventHandlerType, subscriber, subscription, false);
                    if (handler != null)
                        publication.AddEventHandler(publisher, handler);
                }
            }
        }

        // Broker topics and linkage topics are kept apart by a prefix; an event publishes, a method subscribes.
        static string Topic(MemberInfo member)
        {
            string broker = member.GetCustomAttribute<EventPublicationAttribute>()?.Topic ?? member.GetCustomAttribute<EventSubscriptionAttribute>()?.Topic;
            string linkage = member.GetCustomAttribute<LinkageEventPublicationAttribute>()?.Topic ?? member.GetCustomAttribute<LinkageEventSubscriptionAttribute>()?.Topic;
            return broker != null ? "topic " + broker : linkage != null ? "linkage " + linkage : null;
        }
    }
}
