// Stand-in for the host framework's add-in contract (BRITEZA.RENRILIN.AddIn): the attributes the host
// reads to find toolbar items, document parts, parameters and linkage topics, and the container
// interface the host's main window implements.
using System;

namespace BRITEZA.RENRILIN.AddIn
{
    /// <summary>Marks a ToolStripItem class that the host creates into its toolbar.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInToolStripItemAttribute : Attribute
    {
        public AddInToolStripItemAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    /// <summary>Marks a control the host opens as a document when LoadDocument names it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInPartAttribute : Attribute
    {
        public AddInPartAttribute(string name, string category, string company, string version, string description)
        {
            Name = name;
            Category = category;
        }

        public string Name { get; private set; }

        /// <summary>Parts of category Tools dock above the documents.</summary>
        public string Category { get; private set; }
    }

    /// <summary>A property the host sets from its configuration (key "TypeName.Property").</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AddInParameterAttribute : Attribute
    {
    }

    /// <summary>An event the host wires to the linkage subscriptions of the same topic.</summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class LinkageEventPublicationAttribute : Attribute
    {
        public LinkageEventPublicationAttribute(string topic) { Topic = topic; }
        public string Topic { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class LinkageEventSubscriptionAttribute : Attribute
    {
        public LinkageEventSubscriptionAttribute(string topic) { Topic = topic; }
        public string Topic { get; private set; }
    }

    /// <summary>The host's main window as the add-ins see it.</summary>
    public interface IAddInContainer
    {
        /// <summary>Hands a key the add-in did not use to the host.</summary>
        void AnswerKey(int keyValue);

        /// <summary>Opens a document: its name, then a space and its arguments.</summary>
        void LoadDocument(string document);

        string ActiveDocumentName { get; }

        /// <summary>Raised with the name of the document that became active.</summary>
        event EventHandler<DataEventArgs<string>> DocumentChanged;

        /// <summary>Re-applies the current style.</summary>
        void Refresh();
    }

    public class DataEventArgs<T> : EventArgs
    {
        public DataEventArgs(T data) { Data = data; }
        public T Data { get; private set; }
    }
}
