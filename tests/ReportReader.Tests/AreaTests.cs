/*
 * Checks the XML that converting the orders sample gives for its areas: the order and type of the
 * area pairs, their sections with flags and formulas, and the group properties of each group pair.
 * Both tests read one shared Content element and pick pairs by position, so they depend on the
 * order that the first test asserts. Plain properties are read with the Package helper Value, and
 * conditional formulas with Formula, keyed by a spaced, lower-case name such as "new page before".
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static ReportReader.Tests.Package;

namespace ReportReader.Tests
{
    /// <summary>Areas, sections and group properties of the converted orders sample.</summary>
    public class AreaTests
    {
        /// <summary>
        /// Static, so it is read once for the class and both tests share the same converted
        /// document.
        /// </summary>
        private static readonly XElement Content = Orders.Value.Content;

        /// <summary>
        /// The query runs again on each access, and the indexes used below follow the order
        /// asserted next: 0 page, 1 report, 2 to 5 the four groups, 6 the detail.
        /// </summary>
        private static XElement[] Pairs => Content.Elements(Ns + "AreaPair").ToArray();

        [Fact]
        public void AreasComeInReportOrderWithTheirSectionsFlagsAndFormulas()
        {
            // Assert.Equal compares the sequences item by item, so the order of the pairs and of
            // the areas within each pair is part of the check, not just their presence.
            Assert.Equal(new[] { "PageAreaPair:1:PageHeader,PageFooter", "ReportAreaPair:1:ReportHeader,ReportFooter", "GroupAreaPair:1:GroupHeader,GroupFooter",
                    "GroupAreaPair:2:GroupHeader,GroupFooter", "GroupAreaPair:3:GroupHeader,GroupFooter", "GroupAreaPair:4:GroupHeader,GroupFooter", "DetailArea:1:Detail" },
                Pairs.Select(p => p.Attribute("type").Value + ":" + p.Attribute("id").Value + ":" + string.Join(",", p.Elements(Ns + "Area").Select(a => a.Attribute("type").Value))));

            // Last() is the PageFooter, the second area of the page pair in the list above.
            XElement pageFooter = Pairs[0].Elements(Ns + "Area").Last().Element(Ns + "AreaProperties");
            Assert.Equal(new[] { "true", "true" }, new[] { Value(pageFooter, "Suppress"), Value(pageFooter, "DrillDown") });
            // Element returns the first match, so this is the GroupHeader area of group pair 1.
            XElement groupHeader = Pairs[2].Element(Ns + "Area");
            XElement areaProperties = groupHeader.Element(Ns + "AreaProperties");
            Assert.Equal(new[] { "true", "true", "GroupNumber > 1" }, new[] { Value(areaProperties, "NewPageBefore"), Value(areaProperties, "KeepTogether"), Formula(areaProperties, "new page before") });
            // The first group header holds two sections, ids 0 and 1, with the same width but
            // heights of 3000 and 200.
            Assert.Equal(new[] { "GroupHeader:0:11520:3000", "GroupHeader:1:11520:200" }, groupHeader.Elements(Ns + "Section").Select(s =>
                s.Attribute("type").Value + ":" + s.Attribute("id").Value + ":" + s.Attribute("width").Value + ":" + s.Attribute("height").Value));

            XElement[] detail = Pairs[6].Element(Ns + "Area").Elements(Ns + "Section").Select(s => s.Element(Ns + "SectionProperties")).ToArray();
            Assert.Equal(new[] { "true", "true", "true", "15790320" }, new[] { "KeepTogether", "SuppressEmptySection", "UnderlayFollowingSection", "BackgroundColor" }.Select(p => Value(detail[0], p)));
            // Only the start of the alternating-row colour formula is checked, not its full text.
            Assert.StartsWith("if RecordNumber mod 2", Formula(detail[0], "background color"));
            // The second detail section carries both a fixed flag and a formula for suppress and
            // for drill down.
            Assert.Equal(new[] { "true", "true", "not {Orders.Paid}", "not {Orders.Paid}" },
                new[] { Value(detail[1], "Suppress"), Value(detail[1], "DrillDown"), Formula(detail[1], "suppress"), Formula(detail[1], "drill down") });
        }

        [Fact]
        public void GroupPropertiesComeFromTheDataDefinitionAndThePrintEngine()
        {
            // Skip(2).Take(4) gives indexes 2 to 5, the group pairs in report order, so groups[0]
            // is the region group and groups[3] the customer group.
            XElement[] groups = Pairs.Skip(2).Take(4).Select(p => p.Element(Ns + "AreaPairProperties")).ToArray();
            Assert.Equal(new[] { "4", "0", "5", "3" }, groups.Select(g => Value(g, "SortType")));

            XElement region = groups[0];
            Assert.Equal(new[] { "true", "true", "2" }, new[] { "RepeatGroupHeader", "KeepGroupTogether", "CustomizeGroupName" }.Select(p => Value(region, p)));
            Assert.Equal("\"Region \" + {Orders.Region}", Formula(region, "group name formula"));
            Assert.Equal("formula = crDescendingOrder", Formula(region, "SortDirectionFormula"));
            XElement bySummary = region.Element(Ns + "GroupBySummary");
            Assert.Equal(new[] { "5", "4", "1", "Other regions", "54" },
                new[] { "FirstNElements", "SortDirection", "BySummaryOthers", "BySummaryOthersGroupName", "SumSortType" }.Select(p => Value(bySummary, p)));
            Assert.Equal("#Sum ({Orders.Amount}, {Orders.Region})", bySummary.Element(Ns + "Reference").Attribute("value").Value);
            // Only the region group sorts by summary, so the second group has no GroupBySummary
            // element.
            Assert.Null(groups[1].Element(Ns + "GroupBySummary"));

            XElement customer = groups[3];
            Assert.Equal(new[] { "true", "300", "false" }, new[] { "HierarchicalGrouping", "Indentation", "RepeatGroupHeader" }.Select(p => Value(customer, p)));
            // The first Reference of the customer group names the field its hierarchy links
            // parents by.
            Assert.Equal("parent group {Customer.ParentId}", customer.Element(Ns + "Reference").Attribute("name").Value + " " + customer.Element(Ns + "Reference").Attribute("value").Value);
            XElement ranges = customer.Element(Ns + "ValueRangeList");
            Assert.Equal(new[] { "Small customers={Customer.Id} in 1 to 100", "Big customers={Customer.Id} > 100" },
                ranges.Elements(Ns + "ValueRange").Select(r => r.Attribute("name").Value + "=" + r.Attribute("formula").Value));
            Assert.Equal(new[] { "1", "Others" }, new[] { Value(ranges, "Others"), Value(ranges, "OthersGroupName") });
            Assert.Null(groups[0].Element(Ns + "HierarchicalGrouping"));
        }
    }
}
