/*
 * Checks the XML that converting the orders sample gives for datasources, joins, every list of
 * fields and the report properties. Fields and Named find a list element under Content by name and
 * its Field children. The tests compare joined strings, so a missing attribute read with a
 * (string) cast shows up as an empty gap instead of throwing.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static ReportReader.Tests.Package;

namespace ReportReader.Tests
{
    /// <summary>Datasources, fields and report properties of the converted orders sample.</summary>
    public class DataTests
    {
        /// <summary>
        /// Static, so the conversion result is shared by all four tests.
        /// </summary>
        private static readonly XElement Content = Orders.Value.Content;

        /// <summary>
        /// Element returns null for an unknown list name, so a missing list fails here with a
        /// NullReferenceException rather than an assertion.
        /// </summary>
        private static XElement[] Fields(string list) => Content.Element(Ns + list).Elements(Ns + "Field").ToArray();

        /// <summary>
        /// Single also asserts uniqueness: it throws if no field or more than one field has this
        /// name.
        /// </summary>
        private static XElement Named(string list, string name) => Fields(list).Single(f => Value(f, "Name") == name);

        [Fact]
        public void TablesAreGroupedByConnectionWithColumnsSqlAndJoins()
        {
            XElement[] datasources = Content.Elements(Ns + "Datasource").ToArray();
            // There are two datasources, one for each connection, each given as
            // host/user/catalog/dll.
            Assert.Equal(new[] { "dbserver/report/shop/pdsodbc.dll", "crmserver/crm/crm/pdsora7.dll" },
                datasources.Select(d => d.Attribute("host").Value + "/" + d.Attribute("user").Value + "/" + d.Attribute("catalog").Value + "/" + d.Attribute("dll").Value));
            // The (string) cast yields null instead of throwing when the attribute is absent, so
            // the assertion fails cleanly.
            Assert.Equal("Database DLL=crdb_odbc.dll;;QE_DatabaseType=ODBC (RDO);;DSN=shop", (string)datasources[0].Attribute("properties"));
            // Both tables belong to the first connection, in this order.
            XElement[] tables = datasources[0].Elements(Ns + "Tablesource").ToArray();
            Assert.Equal(new[] { "Orders", "Customer" }, tables.Select(t => t.Attribute("alias").Value));
            Assert.Equal(new[] { "shop.dbo.Orders", "dbo.shop.Customer" }, tables.Select(t => t.Attribute("databaseIdentifier").Value));
            Assert.Equal(new[] { "Id:6", "CustomerId:6", "Region:11", "OrderDate:9", "OrderTime:10", "Shipped:15", "Paid:8", "Amount:7", "Quantity:6", "Photo:14" },
                tables[0].Elements(Ns + "Column").Select(c => c.Attribute("name").Value + ":" + c.Attribute("type").Value));
            Assert.Equal("SELECT Customer.Id, Customer.ParentId, Customer.Name FROM shop.dbo.Customer Customer",
                tables[1].Element(Ns + "Sql").Element(Ns + "TextData").Element(Ns + "Text").Value);

            // Joins sit under the Database element, not under a datasource, so the second join can
            // reach TopCustomers, which is not a table of the first connection.
            XElement[] joins = Content.Element(Ns + "Database").Elements(Ns + "Join").ToArray();
            // Each join is rendered as from-to, its type, then its links joined by commas; both
            // joins here have a single link.
            Assert.Equal(new[] { "Orders-Customer loj CustomerId eq Id", "Customer-TopCustomers inn Id ge CustomerId" },
                joins.Select(j => j.Attribute("from").Value + "-" + j.Attribute("to").Value + " " + j.Attribute("type").Value + " "
                    + string.Join(",", j.Elements(Ns + "Link").Select(l => l.Attribute("from").Value + " " + l.Attribute("type").Value + " " + l.Attribute("to").Value))));
        }

        [Fact]
        public void FormulasFunctionsPromptsAndSelectionFormulas()
        {
            Assert.Equal(new[] { "Total:1001:7", "Label:1002:11", "RTEvalCondition_RTotal1:1001:8", "RTResetCondition_RTotal1:1001:8" },
                Fields("FormulaFields").Select(f => Value(f, "Name") + ":" + Value(f, "BasicSyntax") + ":" + f.Attribute("valueType").Value));
            // Single asserts that the sample has exactly one SQL expression field.
            XElement sql = Fields("SQLFields").Single();
            Assert.Equal("SqlExprField Margin \"Orders\".\"Amount\" * 0.2", sql.Attribute("type").Value + " " + Value(sql, "Name") + " " + sql.Descendants(Ns + "Text").Single().Value);
            Assert.Equal(new[] { "Tax:1001", "Net:1002" }, Fields("UserFunctions").Select(f => Value(f, "Name") + ":" + Value(f, "BasicSyntax")));

            XElement region = Named("PromptFields", "Region");
            Assert.Equal(new[] { ">LLLL", "Which region?", "true", "true", "true", "false", "0" },
                new[] { "EditMask", "PromptText", "AllowMultipleValues", "AllowEditing", "DescriptionOnly", "UseRange", "DiscreteOrRange" }.Select(p => Value(region, p)));
            Assert.Equal(new[] { "North/Northern region", "South/Southern region" },
                region.Descendants(Ns + "DefaultValue").Select(v => v.Attribute("value").Value + "/" + v.Attribute("description").Value));
            XElement period = Named("PromptFields", "Period");
            Assert.Equal(new[] { "true", "1", "'2020-01-01'", "'2020-12-31'" }, new[] { "UseRange", "DiscreteOrRange", "MinRange", "MaxRange" }.Select(p => Value(period, p)));
            // A prompt tied to a stored procedure parameter also names the procedure's table
            // source.
            XElement procedure = Named("PromptFields", "@MinAmount");
            Assert.Equal(new[] { "@MinAmount", "TopCustomers" }, new[] { "SprocParameterName", "TablesourceName" }.Select(p => Value(procedure, p)));
            // Value gives null for a property the element lacks; the Region prompt is not a
            // procedure parameter.
            Assert.Null(Value(region, "SprocParameterName"));

            // The record and group selection formulas are Field elements directly under Content,
            // outside any named list.
            Assert.Equal(new[] { "RecordSelection:{Orders.Amount} > 0", "GroupSelection:Sum ({Orders.Amount}, {Orders.Region}) > 100" },
                Content.Elements(Ns + "Field").Select(f => f.Attribute("type").Value + ":" + f.Descendants(Ns + "Text").Single().Value));
        }

        [Fact]
        public void SummariesSortsAndGroupNames()
        {
            // Joins five properties with spaces, so a missing one leaves a double space. For
            // RTotal0, Operation 0, no SummaryNth, SummaryType 513, no GroupNumber and
            // ResetGroupNumber 1 give "0  513  1". After the bar, each Reference shows as
            // name=value or name=id.
            string Summary(string name)
            {
                XElement f = Named("SummaryFields", name);
                return string.Join(" ", new[] { "Operation", "SummaryNth", "SummaryType", "GroupNumber", "ResetGroupNumber" }.Select(p => Value(f, p)))
                    + " | " + string.Join(" ", f.Elements(Ns + "Reference").Select(r => r.Attribute("name").Value + "=" + (string)r.Attribute("value") + (string)r.Attribute("id")));
            }
            Assert.Equal("0  513  1 | id={Orders.Amount} change_field={Orders.Id}", Summary("RTotal0"));
            Assert.Equal("6  771   | id={Orders.Id} change_field={@RTEvalCondition_RTotal1} reset_field={@RTResetCondition_RTotal1}", Summary("RTotal1"));
            // change_field=2 comes from a reference whose text is a number rather than a field.
            Assert.Equal("4  2 2  | id={Orders.Quantity} change_field=2", Summary("RTotal2"));
            // The operation numbers follow the order of the SummaryOperation enum: 15 is
            // NthLargest, 10 Correlation, 1 Average and 0 Sum.
            Assert.Equal("15 3 1   | id={Orders.Quantity}", Summary("NthLargest ({Orders.Quantity})"));
            Assert.Equal("10  1 1  | id={Orders.Quantity} 2ndField={Orders.OrderDate}", Summary("Correlation ({Orders.Quantity}, {Orders.Region})"));
            // Summaries that stand only in the chart and the cross-tab come from the print engine.
            Assert.Equal("1 0 1 1  | id={Orders.Amount}", Summary("Average ({Orders.Amount}, {Orders.Region})"));
            Assert.Equal("0 0 1   | id={Orders.Amount}", Summary("Sum ({Orders.Amount})"));
            // The summary that the print engine supplies for the chart or cross-tab must not
            // appear a second time.
            Assert.Single(Fields("SummaryFields"), f => Value(f, "Name") == "Sum ({Orders.Amount}, {Orders.Region})");

            XElement sort = Fields("SortFields").Single();
            Assert.Equal("Orders.Amount 1 {Orders.Amount}", Value(sort, "Name") + " " + Value(sort, "Operation") + " " + sort.Element(Ns + "Reference").Attribute("value").Value);

            // A missing printSection attribute leaves a trailing space, as for groups 0 and 3.
            Assert.Equal(new[] { "0 {Orders.Region} ", "1 {Orders.OrderDate} 4", "2 {Orders.Paid} 1", "3 {Customer.Id} " },
                Fields("GroupNameFields").Select(f => Value(f, "GroupNumber") + " " + f.Element(Ns + "Reference").Attribute("value").Value
                    + " " + (string)f.Element(Ns + "Reference").Attribute("printSection")));
        }

        [Fact]
        public void ReportPropertiesAndTheMultiColumnLabelLayout()
        {
            // Page sizes and margins are compared as the exact integers written in the output.
            XElement properties = Content.Element(Ns + "ReportProperties");
            Assert.Equal(new[] { "12240", "16560", "2", "360", "720", "0", "true", "true", "true", "true" },
                new[] { "PageWidth", "PageHeight", "PageOrientation", "PageMarginLeft", "PageMarginTop", "ConvertDateTime", "Distinct",
                    "ConvertNullValuesToDefault", "GroupTreeVisible", "FormatWithMultipleColumns" }.Select(p => Value(properties, p)));
            // The label layout properties sit on the same ReportProperties element as the page
            // settings.
            Assert.Equal(new[] { "Address 3x10", "3780", "1440", "180", "60", "true", "false" },
                new[] { "MailingLabelType1", "MailingLabelWidth", "MailingLabelHeight", "MailingLabelDistanceHorizontal",
                    "MailingLabelDistanceVertical", "FormatGroupsWithMultipleColumns", "AcrossThenDown" }.Select(p => Value(properties, p)));
        }
    }
}
