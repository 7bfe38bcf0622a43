using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using ICSharpCode.SharpZipLib.Zip;

namespace ReportReader
{
    /// <summary>
    /// The reader's start. It converts the report of one command into a report package, a zip
    /// that writeFile fills: a command comes as the arguments, or with -r one per stdin line.
    /// </summary>
    class ReportReader
    {
        /// <summary>The package of the running command.</summary>
        private static ZipOutputStream package;

        static int Main(string[] args)
        {
            if (args.Length == 0 || args[0] != "-r")
                return run(args) ? 0 : 1;

            try
            {
                DependencyChecker.testDependencies();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message + "FATAL\x04");
                return 1;
            }
            // "GET<TAB>report<TAB>package" per line until "stop"; each answer ends with a \x04
            // line on stdout and on stderr.
            string line;
            while ((line = Console.In.ReadLine()) != null && line != "stop")
            {
                if (line.StartsWith("GET\t"))
                    line = line.Substring("GET\t".Length);
                run(line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries));
                Console.Out.WriteLine('\x04');
                Console.Error.WriteLine('\x04');
            }
            return 0;
        }

        /// <summary>
        /// Converts the report of fields[0] into the package fields[1]. Warnings and an error go
        /// to stderr, one line each; a report that does not load writes no package.
        /// </summary>
        private static bool run(string[] fields)
        {
            if (fields.Length < 2)
            {
                Console.Error.WriteLine("A command needs a report and a package: " + string.Join(" ", fields));
                return false;
            }
            ReportDocument doc = new ReportDocument();
            try
            {
                doc.Load(fields[0]);
                using (package = new ZipOutputStream(File.Create(fields[1])))
                {
                    ReportReaderContext context = new ReportReaderContext(doc, CRPrintEngine.PrintEngine.openPrintJob(fields[0]));
                    Report xmlReport = new Report();
                    new ReportStructureCreator(context, xmlReport).runExtraction();

                    MemoryStream stream = new MemoryStream();
                    TextWriter xmlWriter = new StreamWriter(stream);
                    XmlSerializer serializer = new XmlSerializer(typeof(Report), "http://www.sytavel.de");
                    serializer.Serialize(xmlWriter, xmlReport);
                    xmlWriter.Close();
                    writeFile("text/xml", "", "content.xml", stream.ToArray());

                    if (context.warnings != null)
                        foreach (string warning in context.warnings)
                            Console.Error.WriteLine(warning);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Could not read " + fields[0] + ": " + e.Message.Replace('\n', ' '));
                return false;
            }
        }

        /// <summary>
        /// Adds dirPath/fileName (fileName alone when dirPath is "") to the package; the entry's
        /// comment keeps its mime type.
        /// </summary>
        internal static void writeFile(string mimeType, string dirPath, string fileName, byte[] data)
        {
            ZipEntry entry = new ZipEntry(dirPath.Length == 0 ? fileName : dirPath + "/" + fileName);
            entry.Comment = mimeType;
            package.PutNextEntry(entry);
            package.Write(data, 0, data.Length);
            package.CloseEntry();
        }

        /// <summary>Writes meta.xml into dirPath with the report's summary info.</summary>
        internal static void writeMetaFile(string dirPath, string author, string comments, string keywords, string subject, string title)
        {
            MemoryStream stream = new MemoryStream();
            new XDocument(new XElement("meta", new XElement("author", author), new XElement("comments", comments),
                new XElement("keywords", keywords), new XElement("subject", subject), new XElement("title", title))).Save(stream);
            writeFile("text/xml", dirPath, "meta.xml", stream.ToArray());
        }
    }
}
