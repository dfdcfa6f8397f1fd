// Stand-in for the nHapi library's message model (NHapi.Base.Model): types, segments, groups and
// messages of HL7 v2, as far as the SolroRio gateway calls them. Written from the gateway's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using NHapi.Base.Parser;

namespace NHapi.Base.Model
{
    public interface IType
    {
        IMessage Message { get; }
        string TypeName { get; }
    }

    public interface IPrimitive : IType
    {
        string Value { get; set; }
    }

    public interface IComposite : IType
    {
        IType[] Components { get; }
    }

    public interface IStructure
    {
        IMessage Message { get; }
        IGroup ParentStructure { get; }
        string GetStructureName();
    }

    public interface ISegment : IStructure
    {
        IType[] GetField(int number);
        IType GetField(int number, int rep);
        int NumFields();
    }

    public interface IGroup : IStructure
    {
        IStructure GetStructure(string name);
        IStructure GetStructure(string name, int rep);
        IStructure[] GetAll(string name);
        string[] Names { get; }
    }

    public interface IMessage : IGroup
    {
        string Version { get; }
    }

    /// <summary>A value without components; the text is kept unescaped.</summary>
    public abstract class AbstractPrimitive : IPrimitive
    {
        protected AbstractPrimitive(IMessage message)
        {
            Message = message;
        }

        public IMessage Message { get; }
        public virtual string Value { get; set; }
        public virtual string TypeName => GetType().Name;
        public override string ToString() => Value;
    }

    /// <summary>A value made of typed components (numbered from 0 here, from 1 in HL7).</summary>
    public abstract class AbstractComposite : IComposite
    {
        private readonly IType[] components;

        protected AbstractComposite(IMessage message, params Type[] componentTypes)
        {
            Message = message;
            components = componentTypes.Select(t => TypeFactory.Create(t, message)).ToArray();
        }

        public IMessage Message { get; }
        public IType[] Components => components;
        public virtual string TypeName => GetType().Name;
        public IType this[int index] => components[index];
        public override string ToString() => PipeParser.EncodeType(this, EncodingCharacters.Default, 0);
    }

    public class GenericPrimitive : AbstractPrimitive
    {
        public GenericPrimitive(IMessage message) : base(message) { }
        public override string TypeName => "ST";
    }

    /// <summary>A value of no known type: components are created as they are read or set.</summary>
    public class GenericComposite : IComposite
    {
        private readonly List<IType> components = new List<IType>();

        public GenericComposite(IMessage message)
        {
            Message = message;
        }

        public IMessage Message { get; }
        public IType[] Components => components.ToArray();
        public virtual string TypeName => "UNKNOWN";

        protected virtual IType NewComponent() => new GenericPrimitive(Message);

        public IType this[int index]
        {
            get
            {
                while (components.Count <= index) components.Add(NewComponent());
                return components[index];
            }
            set
            {
                while (components.Count <= index) components.Add(NewComponent());
                components[index] = value;
            }
        }

        public override string ToString() => PipeParser.EncodeType(this, EncodingCharacters.Default, 0);
    }

    /// <summary>A field whose type is known only at run time (OBX-5 by OBX-2, query parameters).</summary>
    public class Varies : IType
    {
        public Varies(IMessage message)
        {
            Message = message;
            Data = new GenericPrimitive(message);
        }

        public IMessage Message { get; }
        public IType Data { get; set; }
        public string TypeName => Data?.TypeName;
        public override string ToString() => Data?.ToString();

        // What the parser read, kept so that the value can be typed once its type is known.
        internal string Raw;
        internal System.Xml.XmlElement Xml;

        /// <summary>Reads the value again as the named type (OBX-5 once OBX-2 is read).</summary>
        public void Retype(string typeName)
        {
            Type type = TypeFactory.Find(typeName);
            if (type == null || (Raw == null && Xml == null)) return;
            IType data = TypeFactory.Create(type, Message);
            if (Xml != null) DefaultXMLParser.Retype(this, data);
            else
            {
                PipeParser.LoadType(data, Raw, EncodingCharacters.FromMessage(Message), 0);
                Data = data;
            }
        }
    }

    /// <summary>Creates types by class or by HL7 type name (V25 datatypes).</summary>
    public static class TypeFactory
    {
        public static IType Create(Type type, IMessage message)
        {
            return (IType)Activator.CreateInstance(type, message);
        }

        public static Type Find(string typeName)
        {
            if (string.IsNullOrEmpty(typeName)) return null;
            return typeof(TypeFactory).Assembly.GetType("NHapi.Model.V25.Datatype." + typeName.Trim().ToUpperInvariant());
        }
    }

    /// <summary>
    /// A segment: numbered fields (from 1), each a list of repetitions of the field's type.
    /// Field types are listed by the subclass in HL7 order.
    /// </summary>
    public abstract class AbstractSegment : ISegment
    {
        private readonly List<Type> fieldTypes = new List<Type>();
        private readonly List<List<IType>> fields = new List<List<IType>>();

        protected AbstractSegment(IGroup parent, IMessage message)
        {
            ParentStructure = parent;
            Message = message;
        }

        public IMessage Message { get; }
        public IGroup ParentStructure { get; }
        public virtual string GetStructureName() => GetType().Name;

        /// <summary>Declares the fields in order, by type name ("ST", "XPN", …).</summary>
        protected void Fields(string typeNames)
        {
            foreach (string name in typeNames.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                fieldTypes.Add(name == "*" ? typeof(Varies) : TypeFactory.Find(name) ?? typeof(NHapi.Model.V25.Datatype.ST));
            }
        }

        public Type FieldType(int number)
        {
            return number - 1 < fieldTypes.Count ? fieldTypes[number - 1] : typeof(NHapi.Model.V25.Datatype.ST);
        }

        private List<IType> Reps(int number)
        {
            if (number < 1) throw new HL7Exception("Field number " + number + " is out of range");
            while (fields.Count < number) fields.Add(new List<IType>());
            return fields[number - 1];
        }

        public int NumFields() => Math.Max(fields.Count, fieldTypes.Count);

        public IType[] GetField(int number) => Reps(number).ToArray();

        /// <summary>Returns the repetition, creating it (and those before it) when absent.</summary>
        public IType GetField(int number, int rep)
        {
            List<IType> reps = Reps(number);
            while (reps.Count <= rep) reps.Add(TypeFactory.Create(FieldType(number), Message));
            return reps[rep];
        }

        public int RepetitionsUsed(int number) => number <= fields.Count ? fields[number - 1].Count : 0;

        protected T Field<T>(int number, int rep = 0) where T : IType => (T)GetField(number, rep);

        protected T[] All<T>(int number) where T : IType => Reps(number).Cast<T>().ToArray();

        /// <summary>Called by the parsers once all fields are read.</summary>
        protected internal virtual void Parsed() { }
    }

    /// <summary>A segment that the message structure does not name (Z segments and the like).</summary>
    public class GenericSegment : AbstractSegment
    {
        private readonly string name;

        public GenericSegment(IGroup parent, string name) : base(parent, parent?.Message)
        {
            this.name = name;
        }

        public override string GetStructureName() => name;
    }

    /// <summary>
    /// A group: an ordered list of named children (segments or groups), each required or not,
    /// repeating or not.
    /// </summary>
    public abstract class AbstractGroup : IGroup
    {
        internal class Child
        {
            public string Name;
            public Type Type;
            public bool Required;
            public bool Repeating;
        }

        internal readonly List<Child> children = new List<Child>();
        internal readonly Dictionary<string, List<IStructure>> items = new Dictionary<string, List<IStructure>>();

        protected AbstractGroup(IGroup parent)
        {
            ParentStructure = parent;
        }

        public virtual IMessage Message => ParentStructure?.Message;
        public IGroup ParentStructure { get; }

        public virtual string GetStructureName()
        {
            // Group classes are named MESSAGE_GROUP; the group's own name follows the message's.
            string name = GetType().Name;
            string msg = Message?.GetStructureName();
            return msg != null && name.StartsWith(msg + "_") ? name.Substring(msg.Length + 1) : name;
        }

        protected void Add(string name, Type type, bool required, bool repeating)
        {
            children.Add(new Child { Name = name, Type = type, Required = required, Repeating = repeating });
            items[name] = new List<IStructure>();
        }

        protected void Add(Type type, bool required, bool repeating)
        {
            Add(type.Name, type, required, repeating);
        }

        public string[] Names => children.Select(c => c.Name).ToArray();

        internal Child Find(string name) => children.FirstOrDefault(c => c.Name == name);

        internal IStructure Create(Child child)
        {
            if (child.Type == typeof(GenericSegment)) return new GenericSegment(this, child.Name);
            if (typeof(AbstractSegment).IsAssignableFrom(child.Type))
                return (IStructure)Activator.CreateInstance(child.Type, this, Message);
            return (IStructure)Activator.CreateInstance(child.Type, this);
        }

        public IStructure GetStructure(string name) => GetStructure(name, 0);

        public IStructure GetStructure(string name, int rep)
        {
            Child child = Find(name) ?? throw new HL7Exception(name + " does not exist in the group " + GetStructureName());
            List<IStructure> list = items[name];
            if (rep > list.Count || (rep > 0 && !child.Repeating))
                throw new HL7Exception("Can't get repetition " + rep + " of " + name);
            if (rep == list.Count) list.Add(Create(child));
            return list[rep];
        }

        public IStructure[] GetAll(string name) => items.TryGetValue(name, out var list) ? list.ToArray() : new IStructure[0];

        public int CurrentReps(string name) => items.TryGetValue(name, out var list) ? list.Count : 0;

        /// <summary>Appends a segment the structure does not name, as nHapi keeps them.</summary>
        internal IStructure AddNonstandard(string name)
        {
            if (Find(name) == null) Add(name, typeof(GenericSegment), false, true);
            IStructure s = Create(Find(name));
            items[name].Add(s);
            return s;
        }

        protected T Get<T>(string name, int rep = 0) where T : IStructure => (T)GetStructure(name, rep);
    }

    public abstract class AbstractMessage : AbstractGroup, IMessage
    {
        protected AbstractMessage() : base(null) { }

        public override IMessage Message => this;
        public virtual string Version => "2.5";
        public override string GetStructureName() => GetType().Name;
    }
}
