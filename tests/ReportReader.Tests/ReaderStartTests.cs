/*
 * Runs ReportReaderNET.exe under mono in its three ways of working. Given a report and a zip path,
 * it writes a package whose entry comments carry mime types. With -r it reads tab-separated
 * commands from standard input up to "stop", answering each one. When it can still finish a run,
 * it reports warnings on stderr while exiting with 0.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ReportReader.Tests
{
    public class ReaderStartTests
    {
        private static readonly string Orders = Path.Combine(Programs.Examples, "orders.xml");
        private static readonly string Simple = Path.Combine(Programs.Examples, "simple.xml");

        [Fact]
        public void OneCommandWritesThePackageWithEachEntrysMimeType()
        {
            Package package = Package.Orders.Value;

            Assert.Equal(0, package.Result.ExitCode);
            Assert.Equal("", package.Result.Err);
            // Ordinal sorting makes the expected order independent of culture.
            Assert.Equal(new[] { "Pictures/1.bmp", "Sub_1/content.xml", "Sub_1/meta.xml", "content.xml", "meta.xml" },
                package.MimeTypes.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("image/bmp", package.MimeTypes["Pictures/1.bmp"]);
            Assert.All(package.MimeTypes.Where(e => e.Key.EndsWith(".xml")), e => Assert.Equal("text/xml", e.Value));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Programs.Examples, "logo.bmp")), package.Entries["Pictures/1.bmp"]);
            XElement meta = package.Xml("meta.xml");
            Assert.Equal(new[] { "Ann Smith", "Orders by region", "orders, regions", "Sales", "Orders" },
                new[] { "author", "comments", "keywords", "subject", "title" }.Select(n => meta.Element(n).Value));
            Assert.Equal("Customers", package.Xml("Sub_1/meta.xml").Element("title").Value);
            Assert.Equal(Package.Ns + "Report", package.Content.Name);

            // Without a package path the run fails and writes exactly one non-empty error line.
            Programs.Result withoutPackage = Programs.Run("ReportReaderNET.exe", Orders);
            Assert.NotEqual(0, withoutPackage.ExitCode);
            Assert.Single(withoutPackage.Err.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ServeModeAnswersEachCommandAndGoesOnAfterAFaultyOne()
        {
            string first = Path.GetTempFileName(), missing = Path.GetTempFileName(), second = Path.GetTempFileName();
            File.Delete(missing);
            // The commands are, in order: GET with both paths, GET without a package, GET with an
            // empty field before a missing report, a bare line without GET, stop, and then a
            // command that should never run.
            Programs.Result result = Programs.Run("ReportReaderNET.exe", "-r",
                "GET\t" + Orders + "\t" + first + "\n"
                + "GET\t" + Orders + "\n"
                + "GET\t\t" + Path.Combine(Programs.Examples, "missing.xml") + "\t" + missing + "\n"
                + Simple + "\t" + second + "\n"
                + "stop\n"
                + "GET\t" + Simple + "\t" + missing + "\n");

            Assert.Equal(0, result.ExitCode);
            // Four answers, one per command before stop, including the faulty ones.
            Assert.Equal("\x04\n\x04\n\x04\n\x04\n", result.Out);
            string[] errors = result.Err.Split('\n');
            // Lines naming an example path are errors. All the other lines are the four answer
            // marks and the empty piece after the final newline. Seven lines means two errors: the
            // one at index 1 names orders.xml and the one at index 3 names missing.xml.
            Assert.Equal(new[] { "\x04", "\x04", "\x04", "\x04", "" }, errors.Where(l => !l.Contains("examples")));
            Assert.Equal(7, errors.Length);
            Assert.Contains("orders.xml", errors[1]);
            Assert.Contains("missing.xml", errors[3]);
            Assert.True(new FileInfo(first).Length > 0 && new FileInfo(second).Length > 0);
            // Both the faulty GET and the GET after stop target this path, so neither may create
            // it.
            Assert.False(File.Exists(missing));
        }

        [Fact]
        public void WarningsGatheredWhileReadingGoToStderr()
        {
            Package package = Package.Convert(Path.Combine(Programs.Data, "warnings.xml"));

            Assert.Equal(0, package.Result.ExitCode);
            // The unreadable image gives exactly this one warning, and no picture entry is
            // written.
            Assert.Equal("could not read image in EmptyPicture\n", package.Result.Err);
            Assert.DoesNotContain("Pictures/1.bmp", package.Entries.Keys);
        }
    }
}
