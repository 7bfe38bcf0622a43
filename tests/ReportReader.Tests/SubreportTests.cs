/*
 * Tests that converting a report yields a package whose main content describes each subreport,
 * while each subreport's own content sits in a separate XML entry. The first test reads the shared
 * Orders package. It checks the subreport element's on-demand settings and the links that pass a
 * main-report field into a subreport prompt parameter. It then checks the subreport's SQL, prompt
 * field and selection formula. The second test converts a report with pictures and checks that
 * main-report and subreport images get distinct names whose bytes match the source files.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static ReportReader.Tests.Package;

namespace ReportReader.Tests
{
    public class SubreportTests
    {
        [Fact]
        public void ASubreportGetsItsOwnContentItsLinksAndOnDemandLabels()
        {
            // Single throws unless exactly one element of type Subreport exists, so the Orders
            // fixture must hold one subreport.
            XElement element = Orders.Value.Content.Descendants(Ns + "Element").Single(e => e.Attribute("type").Value == "Subreport");
            Assert.Equal("Customers", element.Element(Ns + "TextData").Element(Ns + "Text").Value);
            XElement properties = element.Element(Ns + "SubreportProperties");
            Assert.Equal(new[] { "true", "1" }, new[] { Value(properties, "OnDemand"), Value(properties, "Id") });
            Assert.StartsWith("\"Show customer \"", Formula(properties, "on demand link label"));
            Assert.Equal("\"Customer\"", Formula(properties, "on demand tab label"));
            XElement link = element.Element(Ns + "SubreportLinks").Element(Ns + "SubreportLink");
            // Each reference is flattened to name:type:value and compared in order, so a database
            // field on the main report feeds the subreport parameter Pm-Orders.CustomerId.
            Assert.Equal(new[] { "id:DatabaseField:{Orders.CustomerId}", "SubreportParam:PromptVarField:{?Pm-Orders.CustomerId}" },
                link.Elements(Ns + "Reference").Select(r => r.Attribute("name").Value + ":" + r.Attribute("type").Value + ":" + r.Attribute("value").Value));
            Assert.Equal(new[] { "{Customer.Id}", "6" }, new[] { Value(link, "SubreportField"), Value(link, "SubreportFieldType") });

            XElement sub = Orders.Value.Xml("Sub_1/content.xml");
            Assert.Equal("SELECT Customer.Id, Customer.Name FROM shop.dbo.Customer Customer", sub.Descendants(Ns + "Sql").Single().Descendants(Ns + "Text").Single().Value);
            Assert.Equal("Pm-Orders.CustomerId", Value(sub.Element(Ns + "PromptFields").Element(Ns + "Field"), "Name"));
            // The selection formula filters subreport rows by the same prompt parameter declared
            // above, which completes the link.
            Assert.Equal("{Customer.Id} = {?Pm-Orders.CustomerId}", sub.Element(Ns + "Field").Descendants(Ns + "Text").Single().Value);
            Assert.Equal("Customer.Name", sub.Descendants(Ns + "Element").Single().Element(Ns + "Reference").Attribute("value").Value);
        }

        [Fact]
        public void PicturesOfTheMainReportAndItsSubreportTakeDistinctNames()
        {
            Package package = Convert(Path.Combine(Programs.Data, "pictures.xml"));

            // Main-report pictures come first, then the subreport's, which fixes the order of the
            // expected names.
            string[] names = package.Content.Descendants(Ns + "PictureProperties").Concat(package.Xml("Sub_1/content.xml").Descendants(Ns + "PictureProperties"))
                .Select(p => "Pictures/" + p.Element(Ns + "Reference").Attribute("value").Value).ToArray();
            // The names 1 and 4 belong to the main report and 2 and 3 to the subreport, so
            // numbering is unique across both contents.
            Assert.Equal(new[] { "Pictures/1.bmp", "Pictures/4.bmp", "Pictures/2.bmp", "Pictures/3.bmp" }, names);
            // The pairs before/after and first/second line up with the main-report and subreport
            // pictures in the same order as the names.
            Assert.Equal(new[] { "before.bmp", "after.bmp", "first.bmp", "second.bmp" }.Select(f => File.ReadAllBytes(Path.Combine(Programs.Data, f))),
                names.Select(n => package.Entries[n]));
        }
    }
}
