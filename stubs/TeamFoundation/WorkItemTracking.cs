// Stands in for Microsoft.TeamFoundation.WorkItemTracking.Client: projects, work item types,
// field definitions and saved work items are elements of the stand-in's XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Client;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    /// <summary>
    /// The real client fills a new work item's fields from the type's default rules and returns
    /// typed values. Here every field of a new work item starts null, and a field read back by
    /// GetWorkItem always holds a string, whatever type it was saved with.
    /// </summary>
    public enum UserDisplayMode { AccountName, FriendlyName }

    /// <summary>
    /// Items found by name; an unknown name fails the indexer.
    /// </summary>
    public abstract class NamedCollection<T> : IEnumerable<T>
    {
        private readonly List<T> _items;
        private readonly Func<T, string> _nameOf;
        private readonly string _kind;

        protected NamedCollection(IEnumerable<T> items, Func<T, string> nameOf, string kind)
        {
            _items = items.ToList();
            _nameOf = nameOf;
            _kind = kind;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in _items)
                    if (string.Equals(_nameOf(item), name, StringComparison.OrdinalIgnoreCase))
                        return item;
                throw new TeamFoundationServerException(string.Format("The {0} {1} does not exist.", _kind, name));
            }
        }

        public bool Contains(string name)
        {
            return _items.Any(item => string.Equals(_nameOf(item), name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class WorkItemStore
    {
        private readonly TeamFoundationServer _server;

        public WorkItemStore(TeamFoundationServer server)
        {
            server.Authenticate();
            _server = server;
        }

        public TeamFoundationServer TeamFoundationServer
        {
            get { return _server; }
        }

        public UserDisplayMode UserDisplayMode
        {
            get
            {
                string mode = StubData.Attr(_server.Data(), "userDisplayMode");
                return mode == "" ? UserDisplayMode.FriendlyName : (UserDisplayMode)Enum.Parse(typeof(UserDisplayMode), mode);
            }
        }

        public ProjectCollection Projects
        {
            get { return new ProjectCollection(_server.Data().Elements("Project").Select(p => new Project(this, p))); }
        }

        /// <summary>
        /// Reads a saved work item back; an unknown id fails.
        /// </summary>
        public WorkItem GetWorkItem(int id)
        {
            XElement saved = _server.Data().Elements("WorkItem").FirstOrDefault(w => StubData.Attr(w, "id") == id.ToString());
            if (saved == null)
                throw new TeamFoundationServerException(string.Format("The work item {0} does not exist.", id));
            WorkItem item = Projects[StubData.Attr(saved, "project")].WorkItemTypes[StubData.Attr(saved, "type")].NewWorkItem();
            item.Id = id;
            foreach (XElement field in saved.Elements("Field"))
                item.Fields[StubData.Attr(field, "name")].Value = field.Value;
            return item;
        }
    }

    public class ProjectCollection : NamedCollection<Project>
    {
        internal ProjectCollection(IEnumerable<Project> projects) : base(projects, p => p.Name, "project")
        {
        }
    }

    public class Project
    {
        private readonly WorkItemStore _store;
        private readonly XElement _data;

        internal Project(WorkItemStore store, XElement data)
        {
            _store = store;
            _data = data;
        }

        public string Name
        {
            get { return StubData.Attr(_data, "name"); }
        }

        public WorkItemStore Store
        {
            get { return _store; }
        }

        public WorkItemTypeCollection WorkItemTypes
        {
            get { return new WorkItemTypeCollection(_data.Elements("WorkItemType").Select(t => new WorkItemType(this, t))); }
        }
    }

    public class WorkItemTypeCollection : NamedCollection<WorkItemType>
    {
        internal WorkItemTypeCollection(IEnumerable<WorkItemType> types) : base(types, t => t.Name, "work item type")
        {
        }
    }

    public class WorkItemType
    {
        private readonly Project _project;
        private readonly XElement _data;

        internal WorkItemType(Project project, XElement data)
        {
            _project = project;
            _data = data;
        }

        public string Name
        {
            get { return StubData.Attr(_data, "name"); }
        }

        public Project Project
        {
            get { return _project; }
        }

        public FieldDefinitionCollection FieldDefinitions
        {
            get { return new FieldDefinitionCollection(_data.Elements("Field").Select(f => new FieldDefinition(f))); }
        }

        /// <summary>
        /// A new, unsaved work item with one empty field for each of the type's definitions.
        /// </summary>
        public WorkItem NewWorkItem()
        {
            return new WorkItem(this);
        }
    }

    public class FieldDefinitionCollection : NamedCollection<FieldDefinition>
    {
        internal FieldDefinitionCollection(IEnumerable<FieldDefinition> definitions) : base(definitions, d => d.Name, "field")
        {
        }
    }

    public class FieldDefinition
    {
        private readonly XElement _data;

        internal FieldDefinition(XElement data)
        {
            _data = data;
        }

        public string Name
        {
            get { return StubData.Attr(_data, "name"); }
        }

        public bool IsEditable
        {
            get { return StubData.Attr(_data, "editable") != "false"; }
        }

        public AllowedValuesCollection AllowedValues
        {
            get { return new AllowedValuesCollection(_data.Elements("AllowedValue").Select(v => v.Value)); }
        }
    }

    public class AllowedValuesCollection : IEnumerable<string>
    {
        private readonly List<string> _values;

        internal AllowedValuesCollection(IEnumerable<string> values)
        {
            _values = values.ToList();
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class FieldCollection : NamedCollection<Field>
    {
        internal FieldCollection(IEnumerable<Field> fields) : base(fields, f => f.Name, "field")
        {
        }
    }

    public class Field
    {
        private readonly FieldDefinition _definition;

        internal Field(FieldDefinition definition)
        {
            _definition = definition;
        }

        public string Name
        {
            get { return _definition.Name; }
        }

        public object Value { get; set; }
    }

    public class WorkItem
    {
        private readonly WorkItemType _type;
        private readonly FieldCollection _fields;

        internal WorkItem(WorkItemType type)
        {
            _type = type;
            _fields = new FieldCollection(type.FieldDefinitions.Select(d => new Field(d)));
        }

        public int Id { get; internal set; }

        public WorkItemType Type
        {
            get { return _type; }
        }

        public Project Project
        {
            get { return _type.Project; }
        }

        public FieldCollection Fields
        {
            get { return _fields; }
        }

        /// <summary>
        /// Writes the work item into the stand-in's file; a new one gets the server's next id.
        /// </summary>
        public void Save()
        {
            // The real WorkItem.Save throws a ValidationException when a field breaks the type's
            // rules. This stub checks nothing: it ignores IsEditable and AllowedValues, and it
            // writes every field that is not null.
            XDocument doc = StubData.Load();
            XElement server = StubData.Server(doc, Project.Store.TeamFoundationServer.Name);
            List<XElement> saved = server.Elements("WorkItem").ToList();
            // A new item gets one more than the highest id saved under its server, so the first
            // one is 1 (Max of no ids defaults to 0). An item that already has an id has its old
            // element removed and a fresh one appended.
            if (Id == 0)
                Id = saved.Select(w => int.Parse(StubData.Attr(w, "id"))).DefaultIfEmpty(0).Max() + 1;
            else
                saved.Where(w => StubData.Attr(w, "id") == Id.ToString()).Remove();
            server.Add(new XElement("WorkItem",
                new XAttribute("id", Id), new XAttribute("project", Project.Name), new XAttribute("type", _type.Name),
                _fields.Where(f => f.Value != null).Select(f => new XElement("Field", new XAttribute("name", f.Name), f.Value.ToString()))));
            doc.Save(StubData.FilePath);
        }
    }
}
