// Stand-in for the Crystal Reports SDK: what reads a report file. A report description is plain
// XML in place of a .rpt file (stubs/README.md): an element names a stand-in class, or a property
// of its parent whose type it then takes; an attribute names a property of the object and gives
// its value; child elements are the object's own objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer
{
    internal class ReportDescription
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly Type[] Classes = typeof(ReportDescription).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && t.Namespace != null
                && (t.Namespace.StartsWith("CrystalDecisions.ReportAppServer.") || t.Namespace == "CrystalDecisions.Shared"))
            .ToArray();

        /// <summary>The reports read so far, by full path: the print engine stand-in opens its jobs on them.</summary>
        internal static readonly Dictionary<string, ReportClientDocument> Loaded = new Dictionary<string, ReportClientDocument>();

        /// <summary>A value that names a field, or a group as GroupName ({field}), by its formula form.</summary>
        private class Reference
        {
            internal object Owner;
            internal ReportClientDocument Doc;
            internal string FormulaForm;
            internal Type Type;
            internal Action<object> Assign;
        }

        private readonly string folder;
        private readonly List<Reference> references = new List<Reference>();

        private ReportDescription(string folder) { this.folder = folder; }

        internal static ReportClientDocument Load(string path)
        {
            path = Path.GetFullPath(path);
            ReportDescription description = new ReportDescription(Path.GetDirectoryName(path));
            ReportClientDocument doc = description.Read(XDocument.Load(path).Root, null, null) as ReportClientDocument
                ?? throw new FormatException(path + " is no report description: its root is not a ReportClientDocument");
            description.Resolve();
            Loaded[path] = doc;
            return doc;
        }

        private object Read(XElement element, object parent, ReportClientDocument doc)
        {
            string name = element.Name.LocalName;
            PropertyInfo property = parent?.GetType().GetProperty(name, Members);
            object o = property?.GetValue(parent);
            if (o == null)
                o = Activator.CreateInstance(property?.PropertyType ?? Classes.FirstOrDefault(t => t.Name == name)
                    ?? throw new FormatException("unknown class " + name), true);
            doc = o as ReportClientDocument ?? doc;
            foreach (XAttribute attribute in element.Attributes())
                Set(o, attribute.Name.LocalName, attribute.Value, doc);
            foreach (XElement child in element.Elements())
                Read(child, o, doc);

            if (property != null)
            {
                if (property.CanWrite) property.SetValue(parent, o);
            }
            else if (parent != null)
            {
                Attach(parent, o);
                // A non-public property for the parent gets it: a section its area, a field its table.
                foreach (PropertyInfo back in o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (back.CanWrite && back.PropertyType.IsInstanceOfType(parent) && back.GetValue(o) == null)
                        back.SetValue(o, parent);
            }
            if (o is ISCRField field) doc.Fields.Add(field);
            return o;
        }

        /// <summary>Sets the parent's property that takes the child, or adds it to the list that does.</summary>
        private static void Attach(object parent, object child)
        {
            if (Add(parent, child)) return;
            foreach (PropertyInfo p in parent.GetType().GetProperties(Members))
            {
                if (p.CanWrite && p.PropertyType != typeof(object) && p.PropertyType.IsInstanceOfType(child))
                {
                    p.SetValue(parent, child);
                    return;
                }
                if (ItemAdder(p.PropertyType) != null && Add(p.GetValue(parent), child)) return;
            }
            throw new FormatException(parent.GetType().Name + " cannot hold a " + child.GetType().Name);
        }

        private static bool Add(object list, object item)
        {
            MethodInfo add = ItemAdder(list?.GetType());
            if (add == null || !add.GetParameters()[0].ParameterType.IsInstanceOfType(item)) return false;
            add.Invoke(list, new[] { item });
            return true;
        }

        private static MethodInfo ItemAdder(Type type) =>
            type != null && type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type)
                ? type.GetMethods().FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1) : null;

        /// <summary>Sets a property from an attribute; a list's items are separated by commas.</summary>
        private void Set(object o, string name, string value, ReportClientDocument doc)
        {
            PropertyInfo property = o.GetType().GetProperty(name, Members);
            MethodInfo add = ItemAdder(property?.PropertyType);
            if (add != null)
            {
                object list = property.GetValue(o);
                foreach (string item in value.Split(','))
                    Convert(add.GetParameters()[0].ParameterType, item.Trim(), o, doc, v => add.Invoke(list, new[] { v }));
            }
            else if (property != null && property.CanWrite)
                Convert(property.PropertyType, value, o, doc, v => property.SetValue(o, v));
            else
                throw new FormatException("unknown property " + name + " of " + o.GetType().Name);
        }

        private void Convert(Type type, string value, object owner, ReportClientDocument doc, Action<object> assign)
        {
            if (type == typeof(string)) assign(value);
            else if (type.IsEnum) assign(Enum.Parse(type, value));
            else if (type == typeof(byte[])) assign(File.ReadAllBytes(Path.Combine(folder, value)));
            else if (type.IsPrimitive || type == typeof(decimal)) assign(System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            else references.Add(new Reference { Owner = owner, Doc = doc, FormulaForm = value, Type = type, Assign = assign });
        }

        /// <summary>
        /// Resolves the references once all is read. A field or group is taken only when its own
        /// references are resolved, since its formula form may rest on them; a reference of type
        /// object that names none keeps its text (a running total's condition formula).
        /// </summary>
        private void Resolve()
        {
            bool progress = true;
            while (progress)
            {
                progress = false;
                HashSet<object> waiting = new HashSet<object>(references.Select(r => r.Owner));
                foreach (Reference r in references.Where(r => r.Type != typeof(object)).ToList())
                {
                    object target = r.Doc.Find(r.FormulaForm);
                    if (target == null || waiting.Contains(target) || !r.Type.IsInstanceOfType(target)) continue;
                    r.Assign(target);
                    references.Remove(r);
                    progress = true;
                }
            }
            Reference unknown = references.FirstOrDefault(r => r.Type != typeof(object));
            if (unknown != null) throw new FormatException("unknown field " + unknown.FormulaForm);
            foreach (Reference r in references) r.Assign(r.Doc.Find(r.FormulaForm) ?? r.FormulaForm);
        }
    }
}
