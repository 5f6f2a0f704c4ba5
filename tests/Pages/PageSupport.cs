using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using BRITEZA.Host;
using BRITEZA.RENRILIN.AddIn.WinForms;

namespace Tests.Pages
{
    static class PageSupport
    {
        /// <summary>The part shown in the host's open document of that name, or docked above the documents.</summary>
        public static T Part<T>(HostForm host, string name)
        {
            return (T)host.Controls.Find(name, true).OfType<AddInPanel>().Single().Contents[0].AddPart;
        }

        /// <summary>Loads the host's document of that name; returns the part it shows.</summary>
        public static T Load<T>(HostForm host, string name)
        {
            host.LoadDocument(name);
            return Part<T>(host, name);
        }

        /// <summary>
        /// The addresses the browser is told to navigate to from now on. Mono's browser engine loads
        /// nothing and keeps no address, so its engine is wrapped to note each one.
        /// </summary>
        public static List<string> Navigations(WebBrowser browser)
        {
            FieldInfo engine = typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance);
            var addresses = new List<string>();
            engine.SetValue(browser, new EngineRecorder(engine.FieldType, engine.GetValue(browser), addresses).GetTransparentProxy());
            return addresses;
        }

        /// <summary>Hands every call on to the engine, except the navigation's Go, which it notes.</summary>
        class EngineRecorder : RealProxy
        {
            readonly object target;
            readonly List<string> addresses;

            public EngineRecorder(Type type, object target, List<string> addresses) : base(type)
            {
                this.target = target;
                this.addresses = addresses;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                object result = null;
                if (call.MethodName == "Go")
                    addresses.Add((string)call.Args[0]);
                else
                    result = call.MethodBase.Invoke(target, call.Args);
                if (call.MethodName == "get_Navigation")
                    result = new EngineRecorder(((MethodInfo)call.MethodBase).ReturnType, result, addresses).GetTransparentProxy();
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
