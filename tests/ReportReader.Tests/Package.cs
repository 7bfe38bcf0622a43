using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace ReportReader.Tests
{
    /// <summary>
    /// A report package that ReportReaderNET's one-command start wrote: its entries, their mime
    /// types and the run's output.
    /// </summary>
    class Package
    {
        internal static readonly XNamespace Ns = "http://www.sytavel.de";

        /// <summary>The sample that uses every kind the reader reads, converted once.</summary>
        internal static readonly Lazy<Package> Orders = new Lazy<Package>(() => Convert(Path.Combine(Programs.Examples, "orders.xml")));

        internal Programs.Result Result;
        internal readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>();
        internal readonly Dictionary<string, byte[]> Entries = new Dictionary<string, byte[]>();

        internal static Package Convert(string report)
        {
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            Package package = new Package { Result = Programs.Run("ReportReaderNET.exe", "\"" + report + "\" " + zip) };
            if (File.Exists(zip))
            {
                using (ZipFile file = new ZipFile(zip))
                    foreach (ZipEntry entry in file)
                    {
                        package.MimeTypes[entry.Name] = entry.Comment;
                        using (MemoryStream data = new MemoryStream())
                        {
                            file.GetInputStream(entry).CopyTo(data);
                            package.Entries[entry.Name] = data.ToArray();
                        }
                    }
                File.Delete(zip);
            }
            return package;
        }

        internal XElement Xml(string entry) => XDocument.Load(new MemoryStream(Entries[entry]), LoadOptions.PreserveWhitespace).Root;

        internal XElement Content => Xml("content.xml");

        /// <summary>The value of a property (a ValueHolder child) of e.</summary>
        internal static string Value(XElement e, string property) => (string)e.Element(Ns + property)?.Attribute("value");

        /// <summary>The text of the PropertyFormula of e for the given property.</summary>
        internal static string Formula(XElement e, string property) =>
            e.Elements(Ns + "PropertyFormula").Where(f => (string)f.Attribute("propertyType") == property)
                .Select(f => f.Descendants(Ns + "Text").Single().Value).SingleOrDefault();
    }
}
