// Stand-in for the nHapi library's parsers (NHapi.Base.Parser): HL7 v2 pipe ("ER7") encoding and
// parsing with the MSH encoding characters and escapes, and the HL7 v2 XML encoding. Written from
// the SolroRio gateway's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using NHapi.Base.Model;

namespace NHapi.Base
{
    public class HL7Exception : Exception
    {
        public HL7Exception(string message) : base(message) { }
        public HL7Exception(string message, Exception inner) : base(message, inner) { }
    }
}

namespace NHapi.Base.Parser
{
    /// <summary>The separators of a message: MSH-1 and the four characters of MSH-2.</summary>
    public class EncodingCharacters
    {
        public static readonly EncodingCharacters Default = new EncodingCharacters('|', "^~\\&");

        public EncodingCharacters(char fieldSeparator, string encodingCharacters)
        {
            string enc = string.IsNullOrEmpty(encodingCharacters) ? "^~\\&" : encodingCharacters.PadRight(4, '&');
            FieldSeparator = fieldSeparator;
            ComponentSeparator = enc[0];
            RepetitionSeparator = enc[1];
            EscapeCharacter = enc[2];
            SubcomponentSeparator = enc[3];
        }

        public char FieldSeparator { get; }
        public char ComponentSeparator { get; }
        public char RepetitionSeparator { get; }
        public char EscapeCharacter { get; }
        public char SubcomponentSeparator { get; }

        /// <summary>Separator between the parts of a value at a level: 0 field, 1 component.</summary>
        internal char Separator(int level) => level == 0 ? ComponentSeparator : SubcomponentSeparator;

        public static EncodingCharacters FromMessage(IMessage message)
        {
            if (message?.GetStructure("MSH") is ISegment msh)
            {
                string fs = (msh.GetField(1).FirstOrDefault() as IPrimitive)?.Value;
                string enc = (msh.GetField(2).FirstOrDefault() as IPrimitive)?.Value;
                return new EncodingCharacters(string.IsNullOrEmpty(fs) ? '|' : fs[0], enc);
            }
            return Default;
        }

        /// <summary>Replaces the separators in text with the escape sequences \F\ \S\ \T\ \R\ \E\.</summary>
        public string Escape(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == EscapeCharacter) sb.Append(EscapeCharacter).Append('E').Append(EscapeCharacter);
                else if (c == FieldSeparator) sb.Append(EscapeCharacter).Append('F').Append(EscapeCharacter);
                else if (c == ComponentSeparator) sb.Append(EscapeCharacter).Append('S').Append(EscapeCharacter);
                else if (c == SubcomponentSeparator) sb.Append(EscapeCharacter).Append('T').Append(EscapeCharacter);
                else if (c == RepetitionSeparator) sb.Append(EscapeCharacter).Append('R').Append(EscapeCharacter);
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Turns escape sequences back into text; unknown sequences are kept as they are.</summary>
        public string Unescape(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf(EscapeCharacter) < 0) return text;
            var sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                int end = text[i] == EscapeCharacter ? text.IndexOf(EscapeCharacter, i + 1) : -1;
                if (end > i)
                {
                    string code = text.Substring(i + 1, end - i - 1);
                    string plain = null;
                    switch (code)
                    {
                        case "F": plain = FieldSeparator.ToString(); break;
                        case "S": plain = ComponentSeparator.ToString(); break;
                        case "T": plain = SubcomponentSeparator.ToString(); break;
                        case "R": plain = RepetitionSeparator.ToString(); break;
                        case "E": plain = EscapeCharacter.ToString(); break;
                        case ".br": plain = "\r"; break;
                    }
                    if (plain != null)
                    {
                        sb.Append(plain);
                        i = end + 1;
                        continue;
                    }
                }
                sb.Append(text[i]);
                i++;
            }
            return sb.ToString();
        }
    }

    public abstract class ParserBase
    {
        /// <summary>Reads a message; its class is chosen by MSH-9 (structure, else code_event).</summary>
        public IMessage Parse(string message)
        {
            if (string.IsNullOrEmpty(message)) throw new HL7Exception("The message is empty");
            return DoParse(message);
        }

        /// <summary>Reads a message of the given version; this model holds v2.5, which reads the others' fields as well.</summary>
        public IMessage Parse(string message, string version)
        {
            // The version argument is ignored in this stub, and the class is always looked up
            // among the v2.5 message classes, unlike nHapi, which reads the message with the model
            // of the version it is given.
            return Parse(message);
        }

        public string Encode(IMessage source)
        {
            if (source == null) throw new HL7Exception("There is no message to encode");
            return DoEncode(source);
        }

        protected abstract IMessage DoParse(string message);
        protected abstract string DoEncode(IMessage source);

        /// <summary>Events whose message has the structure of another event (used when MSH-9-3 is empty).</summary>
        private static readonly Dictionary<string, string> EventStructures = new Dictionary<string, string>
        {
            { "ADT_A04", "ADT_A01" }, { "ADT_A08", "ADT_A01" }, { "ADT_A13", "ADT_A01" },
            { "ADT_A14", "ADT_A05" }, { "ADT_A28", "ADT_A05" }, { "ADT_A31", "ADT_A05" },
            { "ADT_A07", "ADT_A06" }, { "ADT_A10", "ADT_A09" }, { "ADT_A11", "ADT_A09" }, { "ADT_A22", "ADT_A21" },
            { "ADT_A40", "ADT_A39" }, { "ADT_A41", "ADT_A39" }, { "ADT_A42", "ADT_A39" },
            { "QBP_Q22", "QBP_Q21" }, { "QBP_Q23", "QBP_Q21" }, { "QBP_ZV1", "QBP_Q21" },
            { "SIU_S13", "SIU_S12" }, { "SIU_S14", "SIU_S12" }, { "SIU_S15", "SIU_S12" },
        };

        internal static IMessage CreateMessage(string code, string trigger, string structure)
        {
            var names = new List<string>();
            if (!string.IsNullOrEmpty(structure)) names.Add(structure);
            if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(trigger)) names.Add(code + "_" + trigger);
            if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(trigger) && EventStructures.TryGetValue(code + "_" + trigger, out string shared)) names.Add(shared);
            if (code == "ACK" || (string.IsNullOrEmpty(trigger) && !string.IsNullOrEmpty(code))) names.Add(code);
            foreach (string name in names)
            {
                Type type = typeof(ParserBase).Assembly.GetType("NHapi.Model.V25.Message." + name.Trim().ToUpperInvariant());
                if (type != null) return (IMessage)Activator.CreateInstance(type);
            }
            throw new HL7Exception("The message type " + string.Join("/", names) + " is not supported");
        }

        /// <summary>
        /// Fills a group from the segment names in order, as far as they fit its structure. A
        /// segment that fits no child left to fill ends the group (its parent goes on); one that
        /// no part of the message names stays in the group it came in.
        /// </summary>
        internal static void Fill(AbstractGroup group, IList<string> names, ref int index, Action<ISegment, int> load, bool top)
        {
            int pos = 0;
            while (index < names.Count)
            {
                string name = names[index];
                int found = FindChild(group, name, pos);
                if (found < 0 && top) found = FindChild(group, name, 0);
                if (found < 0)
                {
                    if (!top && ContainsAnywhere(group, name)) return;
                    load((ISegment)group.AddNonstandard(name), index);
                    index++;
                    continue;
                }
                var target = group.children[found];
                List<IStructure> list = group.items[target.Name];
                if (typeof(AbstractGroup).IsAssignableFrom(target.Type))
                {
                    var sub = (AbstractGroup)group.Create(target);
                    int before = index;
                    Fill(sub, names, ref index, load, false);
                    if (index == before)
                    {
                        load((ISegment)group.AddNonstandard(name), index);
                        index++;
                    }
                    else
                    {
                        list.Add(sub);
                    }
                }
                else
                {
                    IStructure seg = group.Create(target);
                    list.Add(seg);
                    load((ISegment)seg, index);
                    index++;
                }
                pos = found;
            }
        }

        private static int FindChild(AbstractGroup group, string name, int from)
        {
            for (int j = from; j < group.children.Count; j++)
            {
                var child = group.children[j];
                bool isGroup = typeof(AbstractGroup).IsAssignableFrom(child.Type);
                if (!(isGroup ? Contains(child.Type, name) : child.Name == name)) continue;
                if (!child.Repeating && group.items[child.Name].Count > 0) continue;
                return j;
            }
            return -1;
        }

        private static bool Contains(Type groupType, string name)
        {
            var g = typeof(AbstractMessage).IsAssignableFrom(groupType)
                ? (AbstractGroup)Activator.CreateInstance(groupType)
                : (AbstractGroup)Activator.CreateInstance(groupType, new object[] { null });
            return g.children.Any(c => c.Name == name && !typeof(AbstractGroup).IsAssignableFrom(c.Type)
                || typeof(AbstractGroup).IsAssignableFrom(c.Type) && Contains(c.Type, name));
        }

        private static bool ContainsAnywhere(AbstractGroup group, string name)
        {
            AbstractGroup top = group;
            while (top.ParentStructure is AbstractGroup p) top = p;
            return Contains(top.GetType(), name);
        }

        /// <summary>Segments of a message in order, for encoding: skips those that hold nothing.</summary>
        internal static IEnumerable<ISegment> Segments(IGroup group)
        {
            foreach (string name in group.Names)
            {
                foreach (IStructure s in group.GetAll(name))
                {
                    if (s is ISegment seg) yield return seg;
                    else if (s is IGroup g) foreach (var inner in Segments(g)) yield return inner;
                }
            }
        }
    }

    /// <summary>The HL7 v2 pipe-delimited encoding ("ER7").</summary>
    public class PipeParser : ParserBase
    {
        protected override IMessage DoParse(string message)
        {
            string[] lines = message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Trim('\u000b', '\u001c')).Where(l => l.Length >= 3).ToArray();
            if (lines.Length == 0 || !lines[0].StartsWith("MSH") || lines[0].Length < 8)
                throw new HL7Exception("The message does not begin with an MSH segment");
            char fs = lines[0][3];
            string encChars = lines[0].Substring(4).Split(fs)[0];
            if (encChars.Length < 2) throw new HL7Exception("MSH-2 holds no encoding characters");
            var enc = new EncodingCharacters(fs, encChars);
            string[] msh = lines[0].Split(fs);
            string[] msg9 = msh.Length > 8 ? msh[8].Split(enc.ComponentSeparator) : new string[0];
            IMessage result = CreateMessage(msg9.ElementAtOrDefault(0), msg9.ElementAtOrDefault(1), msg9.ElementAtOrDefault(2));
            var names = lines.Select(l => l.Substring(0, 3)).ToList();
            int index = 0;
            Fill((AbstractGroup)result, names, ref index, (seg, i) => LoadSegment(seg, lines[i], enc), true);
            return result;
        }

        internal static void LoadSegment(ISegment segment, string line, EncodingCharacters enc)
        {
            string[] parts = line.Split(enc.FieldSeparator);
            bool isMsh = line.StartsWith("MSH");
            if (isMsh)
            {
                ((IPrimitive)segment.GetField(1, 0)).Value = enc.FieldSeparator.ToString();
                ((IPrimitive)segment.GetField(2, 0)).Value = parts.Length > 1 ? parts[1] : "";
            }
            for (int i = isMsh ? 2 : 1; i < parts.Length; i++)
            {
                int number = isMsh ? i + 1 : i;
                if (parts[i].Length == 0) continue;
                string[] reps = parts[i].Split(enc.RepetitionSeparator);
                for (int r = 0; r < reps.Length; r++) LoadType(segment.GetField(number, r), reps[r], enc, 0);
            }
            (segment as AbstractSegment)?.Parsed();
        }

        /// <summary>Reads text into a type; level 0 is a field, 1 a component, 2 a subcomponent.</summary>
        internal static void LoadType(IType type, string text, EncodingCharacters enc, int level)
        {
            switch (type)
            {
                case Varies v:
                    v.Raw = text;
                    IType data = text.IndexOf(enc.Separator(level)) >= 0 && level < 2 ? (IType)new GenericComposite(v.Message) : new GenericPrimitive(v.Message);
                    LoadType(data, text, enc, level);
                    v.Data = data;
                    break;
                case IPrimitive p:
                    string first = level < 2 ? text.Split(enc.Separator(level))[0] : text;
                    p.Value = first.Length == 0 ? null : enc.Unescape(first);
                    break;
                case AbstractComposite c:
                    if (level >= 2) { LoadType(c.Components[0], text, enc, 2); break; }
                    string[] parts = text.Split(enc.Separator(level));
                    for (int i = 0; i < parts.Length && i < c.Components.Length; i++) LoadType(c.Components[i], parts[i], enc, level + 1);
                    break;
                case GenericComposite g:
                    string[] gparts = level < 2 ? text.Split(enc.Separator(level)) : new[] { text };
                    for (int i = 0; i < gparts.Length; i++)
                    {
                        if (level == 0 && gparts[i].IndexOf(enc.SubcomponentSeparator) >= 0) g[i] = new GenericComposite(g.Message);
                        LoadType(g[i], gparts[i], enc, level + 1);
                    }
                    break;
            }
        }

        /// <summary>Writes a type at a level, leaving out empty trailing parts.</summary>
        public static string EncodeType(IType type, EncodingCharacters enc, int level)
        {
            switch (type)
            {
                case null: return "";
                case Varies v: return EncodeType(v.Data, enc, level);
                case IPrimitive p: return enc.Escape(p.Value) ?? "";
                case IComposite c:
                    if (level >= 2) return c.Components.Length > 0 ? EncodeType(c.Components[0], enc, 2) : "";
                    var parts = c.Components.Select(x => EncodeType(x, enc, level + 1)).ToList();
                    while (parts.Count > 0 && parts[parts.Count - 1].Length == 0) parts.RemoveAt(parts.Count - 1);
                    return string.Join(enc.Separator(level).ToString(), parts);
            }
            return "";
        }

        public static string EncodeSegment(ISegment segment, EncodingCharacters enc)
        {
            var fields = new List<string>();
            bool isMsh = segment.GetStructureName() == "MSH";
            for (int n = isMsh ? 2 : 1; n <= segment.NumFields(); n++)
            {
                if (isMsh && n == 2)
                {
                    fields.Add((segment.GetField(2).FirstOrDefault() as IPrimitive)?.Value ?? "^~\\&");
                    continue;
                }
                fields.Add(string.Join(enc.RepetitionSeparator.ToString(), segment.GetField(n).Select(t => EncodeType(t, enc, 0))).TrimEnd(enc.RepetitionSeparator));
            }
            while (fields.Count > 0 && fields[fields.Count - 1].Length == 0) fields.RemoveAt(fields.Count - 1);
            return segment.GetStructureName() + enc.FieldSeparator + string.Join(enc.FieldSeparator.ToString(), fields);
        }

        protected override string DoEncode(IMessage source)
        {
            var enc = EncodingCharacters.FromMessage(source);
            var sb = new StringBuilder();
            foreach (ISegment seg in Segments(source))
            {
                string text = EncodeSegment(seg, enc);
                if (text.Length <= 4 && seg.GetStructureName() != "MSH") continue;
                sb.Append(text).Append('\r');
            }
            return sb.ToString();
        }
    }

    public abstract class XMLParser : ParserBase { }

    /// <summary>
    /// The HL7 v2 XML encoding: the message element is the structure name, groups are
    /// MESSAGE.GROUP, fields SEG.n and components TYPE.n.
    /// </summary>
    public class DefaultXMLParser : XMLParser
    {
        private const string Ns = "urn:hl7-org:v2xml";

        protected override string DoEncode(IMessage source)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement(source.GetStructureName(), Ns);
            doc.AppendChild(root);
            EncodeGroup(source, root, source.GetStructureName());
            return doc.OuterXml;
        }

        private void EncodeGroup(IGroup group, XmlElement parent, string messageName)
        {
            foreach (string name in group.Names)
            {
                foreach (IStructure s in group.GetAll(name))
                {
                    if (s is ISegment seg)
                    {
                        XmlElement e = parent.OwnerDocument.CreateElement(seg.GetStructureName(), Ns);
                        for (int n = 1; n <= seg.NumFields(); n++)
                        {
                            foreach (IType t in seg.GetField(n))
                            {
                                XmlElement f = parent.OwnerDocument.CreateElement(seg.GetStructureName() + "." + n, Ns);
                                if (EncodeType(t, f)) e.AppendChild(f);
                            }
                        }
                        if (e.HasChildNodes) parent.AppendChild(e);
                    }
                    else if (s is IGroup g)
                    {
                        XmlElement e = parent.OwnerDocument.CreateElement(messageName + "." + name, Ns);
                        EncodeGroup(g, e, messageName);
                        if (e.HasChildNodes) parent.AppendChild(e);
                    }
                }
            }
        }

        private bool EncodeType(IType type, XmlElement e)
        {
            switch (type)
            {
                case Varies v:
                    return EncodeType(v.Data, e);
                case IPrimitive p:
                    if (string.IsNullOrEmpty(p.Value)) return false;
                    e.InnerText = p.Value;
                    return true;
                case IComposite c:
                    bool any = false;
                    for (int i = 0; i < c.Components.Length; i++)
                    {
                        XmlElement ce = e.OwnerDocument.CreateElement(c.TypeName + "." + (i + 1), Ns);
                        if (EncodeType(c.Components[i], ce)) { e.AppendChild(ce); any = true; }
                    }
                    return any;
            }
            return false;
        }

        protected override IMessage DoParse(string message)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(message); }
            catch (XmlException e) { throw new HL7Exception("The XML message can't be read: " + e.Message, e); }
            XmlElement root = doc.DocumentElement;
            string[] parts = root.LocalName.Split('_');
            IMessage result = CreateMessage(null, null, root.LocalName);
            // The segments in document order, whatever the group elements say.
            var segs = new List<XmlElement>();
            Collect(root, segs);
            var names = segs.Select(s => s.LocalName).ToList();
            int index = 0;
            Fill((AbstractGroup)result, names, ref index, (seg, i) => LoadSegment(seg, segs[i]), true);
            return result;
        }

        private static void Collect(XmlElement e, List<XmlElement> segs)
        {
            foreach (XmlNode n in e.ChildNodes)
            {
                if (!(n is XmlElement c)) continue;
                if (c.LocalName.Contains(".")) Collect(c, segs);
                else segs.Add(c);
            }
        }

        private static void LoadSegment(ISegment seg, XmlElement e)
        {
            var counts = new Dictionary<int, int>();
            foreach (XmlNode n in e.ChildNodes)
            {
                if (!(n is XmlElement f)) continue;
                int dot = f.LocalName.LastIndexOf('.');
                if (dot < 0 || !int.TryParse(f.LocalName.Substring(dot + 1), out int number)) continue;
                counts.TryGetValue(number, out int rep);
                counts[number] = rep + 1;
                LoadType(seg.GetField(number, rep), f);
            }
            (seg as AbstractSegment)?.Parsed();
        }

        private static void LoadType(IType type, XmlElement e)
        {
            var comps = e.ChildNodes.OfType<XmlElement>().ToList();
            switch (type)
            {
                case Varies v:
                    IType data = comps.Count > 0 ? (IType)new GenericComposite(v.Message) : new GenericPrimitive(v.Message);
                    LoadType(data, e);
                    v.Data = data;
                    v.Xml = e;
                    break;
                case IPrimitive p:
                    p.Value = comps.Count > 0 ? comps[0].InnerText : e.InnerText;
                    break;
                case AbstractComposite c:
                    if (comps.Count == 0) { LoadType(c.Components[0], e); break; }
                    foreach (XmlElement ce in comps)
                    {
                        int dot = ce.LocalName.LastIndexOf('.');
                        if (dot >= 0 && int.TryParse(ce.LocalName.Substring(dot + 1), out int i) && i >= 1 && i <= c.Components.Length)
                            LoadType(c.Components[i - 1], ce);
                    }
                    break;
                case GenericComposite g:
                    foreach (XmlElement ce in comps)
                    {
                        int dot = ce.LocalName.LastIndexOf('.');
                        if (dot >= 0 && int.TryParse(ce.LocalName.Substring(dot + 1), out int i) && i >= 1)
                        {
                            if (ce.ChildNodes.OfType<XmlElement>().Any()) g[i - 1] = new GenericComposite(g.Message);
                            LoadType(g[i - 1], ce);
                        }
                    }
                    break;
            }
        }

        /// <summary>Re-reads a Varies' kept XML into a typed value (OBX-5 once OBX-2 is known).</summary>
        internal static void Retype(Varies v, IType data)
        {
            LoadType(data, v.Xml);
            v.Data = data;
        }
    }
}
