/*
 * Checks the content.xml the reader writes, one element kind at a time: fields with their format
 * blocks, property formulas, texts with paragraphs and parts, boxes, lines, pictures, blob fields,
 * charts and crosstabs. Most tests read the shared orders sample through Content, which is parsed
 * once. Small helpers narrow the tree before Package's Value and Formula read from it. All picks
 * Element nodes by type, Field picks one field that sits directly in a section, Block takes a
 * named child and Values reads several properties in order. The last two tests convert their own
 * inputs, one of them with a font mapping file that exists only during the run.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static ReportReader.Tests.Package;

namespace ReportReader.Tests
{
    /// <summary>The elements in the sections of the converted orders sample.</summary>
    public class ElementTests
    {
        /// <summary>
        /// Package.Content parses the entry again on every access, so keeping the root in a static
        /// field parses the converted orders sample once for the whole class.
        /// </summary>
        private static readonly XElement Content = Orders.Value.Content;

        /// <summary>
        /// Descendants searches at every depth, so paragraph parts and crosstab children match too.
        /// An element without a type attribute casts to null and never matches.
        /// </summary>
        private static XElement[] All(string type) => Content.Descendants(Ns + "Element").Where(e => (string)e.Attribute("type") == type).ToArray();

        /// <summary>
        /// Only fields whose parent is a Section count, so a field part inside a text or crosstab
        /// with the same reference cannot make Single throw. A field without a Reference gives null
        /// through ?. and is skipped. Single fails the test if no section field, or more than one,
        /// carries the reference.
        /// </summary>
        private static XElement Field(string reference) =>
            All("FieldElement").Single(e => (string)e.Element(Ns + "Reference")?.Attribute("value") == reference && e.Parent.Name == Ns + "Section");

        /// <summary>
        /// Returns null when the block is absent. Passing that null on to Value or Elements throws,
        /// so a test that reads a block also asserts that the block exists.
        /// </summary>
        private static XElement Block(XElement e, string name) => e.Element(Ns + name);

        /// <summary>
        /// The results keep the order of the property names. A property with no ValueHolder child
        /// gives null in its slot, which is how the paragraph check expects LineSpacingRelative to
        /// be absent.
        /// </summary>
        private static string[] Values(XElement block, params string[] properties) => properties.Select(p => Value(block, p)).ToArray();

        [Fact]
        public void FieldElementsCarryTheirReferenceFontAndFormats()
        {
            XElement region = Field("Orders.Region");
            // Joins the reference's name and type with a space so that one assertion checks both
            // attributes.
            Assert.Equal("field DatabaseField", region.Element(Ns + "Reference").Attribute("name").Value + " " + region.Element(Ns + "Reference").Attribute("type").Value);
            Assert.Equal(new[] { "Courier New", "180", "32768" }, Values(Block(region, "FontProperties"), "FontName", "FontSize", "FontColor"));
            Assert.Equal(new[] { "2", "40" }, Values(Block(region, "StringProperties"), "TextInterpretation", "LeftIndent"));
            Assert.Equal(new[] { "true", "2" }, Values(Block(region, "CommonProperties"), "SuppressIfDuplicated", "CanGrowCount"));

            // Each format block is read from the one sample field that uses it. The values are
            // compared as the strings written, without any meaning attached to them.
            Assert.Equal(new[] { "3", "2", "3", "2", "EUR", "-", "true" }, Values(Block(Field("Orders.Amount"), "NumberProperties"),
                "CurrencyPosition", "CurrencySymbolType", "NegativeType", "NDecimalPlaces", "CurrencySymbol", "ZeroValueString", "SuppressIfZero"));
            Assert.Equal(new[] { ".", ",", "true", "2" }, Values(Block(Field("Orders.Id"), "NumberProperties"),
                "ThousandSeparatorsSymbol", "DecimalSeparatorsSymbol", "UseThousandSeparators", "NegativeType"));
            Assert.Equal(new[] { "1", "3", "1", "0", ". ", " ", ", ", "2" }, Values(Block(Field("Orders.OrderDate"), "DateProperties"),
                "DateOrder", "MonthType", "DayType", "DayOfWeekType", "DateFirstSeparator", "DateSecondSeparator", "DayOfWeekSeparator", "DateWindowsDefaultType"));
            Assert.Equal(new[] { "1", "1", "0", ":", "am", "pm" }, Values(Block(Field("Orders.OrderTime"), "TimeProperties"),
                "AmPmOrder", "HourType", "MinuteType", "HourMinuteSeparator", "AmString", "PmString"));
            Assert.Equal(new[] { "1", " - ", "0", "-", "." }, Values(Block(Field("Orders.Shipped"), "DateTimeProperties"),
                "DateTimeOrder", "DateTimeSeparator", "DateOrder", "DateFirstSeparator", "HourMinuteSeparator"));
            Assert.Equal("2", Value(Block(Field("Orders.Paid"), "BooleanProperties"), "OutputType"));

            // Prefixes tell the reference kinds apart here: @ for a formula, # for summaries and a
            // bare name for the special variable.
            Assert.Equal("FormulaField", (string)Field("@Label").Element(Ns + "Reference").Attribute("type"));
            Assert.Equal("SummaryField", (string)Field("#RTotal0").Element(Ns + "Reference").Attribute("type"));
            Assert.Equal("SummaryField", (string)Field("#Sum ({Orders.Amount}, {Orders.Region})").Element(Ns + "Reference").Attribute("type"));
            Assert.Equal("SpecialVarField", (string)Field("PageNumber").Element(Ns + "Reference").Attribute("type"));
            // The braced "{Orders.Region}" finds the group name field, while the plain
            // "Orders.Region" finds the database field. Field compares whole values, so the two
            // lookups never collide.
            XElement groupName = Field("{Orders.Region}").Element(Ns + "Reference");
            Assert.Equal("GroupNameField 1", groupName.Attribute("type").Value + " " + groupName.Attribute("id").Value);
        }

        [Fact]
        public void AFormulaStandsBesideTheFixedValueItConditions()
        {
            // A property block holds both the fixed ValueHolder and a PropertyFormula whose
            // propertyType names the property in lower-case words. Formula returns null when there
            // is none and throws when two share a propertyType.
            XElement amount = Block(Field("Orders.Amount"), "NumberProperties");
            Assert.Equal("EUR", Value(amount, "CurrencySymbol"));
            Assert.Equal("if {Orders.Region} = \"UK\" then \"GBP\" else \"EUR\"", Formula(amount, "currency symbol"));
            // Exactly one formula in the amount block, so only the currency symbol is conditioned
            // there.
            Assert.Single(amount.Elements(Ns + "PropertyFormula"));
            XElement id = Block(Field("Orders.Id"), "NumberProperties");
            Assert.Equal("true", Value(id, "UseThousandSeparators"));
            Assert.Equal("formula = {Orders.Id} > 9999", Formula(id, "thousand separators"));
            // Value also works on the PropertyFormula element itself, reading its BasicSyntax
            // child.
            Assert.Equal("1002", Value(id.Element(Ns + "PropertyFormula"), "BasicSyntax"));

            XElement date = Block(Field("Orders.OrderDate"), "DateProperties");
            // Putting value and formula in one array lets a single assertion report both when
            // either differs.
            Assert.Equal(new[] { "1", "crMonthDayYear" }, new[] { Value(date, "DateOrder"), Formula(date, "date order") });
            XElement dateTime = Block(Field("Orders.Shipped"), "DateTimeProperties");
            Assert.Equal(" - ", Value(dateTime, "DateTimeSeparator"));
            Assert.StartsWith("if {?Region}", Formula(dateTime, "date time separator"));
            XElement boolean = Block(Field("Orders.Paid"), "BooleanProperties");
            Assert.Equal(new[] { "2", "crOneOrZero" }, new[] { Value(boolean, "OutputType"), Formula(boolean, "output type") });
            XElement common = Block(Field("Orders.Region"), "CommonProperties");
            Assert.Equal(new[] { "true", "{?Region} <> \"\"" }, new[] { Value(common, "SuppressIfDuplicated"), Formula(common, "suppress if duplicated") });
            XElement time = Block(Field("Orders.OrderTime"), "CommonProperties");
            Assert.Equal(new[] { "false", "IsNull ({Orders.OrderTime})" }, new[] { Value(time, "Suppress"), Formula(time, "suppress") });
            // The Region field has a NumberProperties block but no formula in it. A missing block
            // would make Elements throw rather than pass.
            Assert.Empty(Block(Field("Orders.Region"), "NumberProperties").Elements(Ns + "PropertyFormula"));

            // A field embedded in a text gets its number formulas by its place among the text's fields.
            XElement embedded = All("FieldPart").Single(e => (string)e.Element(Ns + "Reference").Attribute("value") == "#RTotal0");
            XElement number = Block(embedded, "NumberProperties");
            // The embedded field's fixed decimal places stay next to the formula that overrides
            // them.
            Assert.Equal(new[] { "2", "if Sum ({Orders.Amount}) > 1000 then 0 else 2" }, new[] { Value(number, "NDecimalPlaces"), Formula(number, "decimal places") });
        }

        [Fact]
        public void TextsKeepTheirParagraphsPartsAndCommonBorderAndHyperlinkSettings()
        {
            // Texts are told apart by x_position. Reading .Value directly means every Text element
            // in the sample must carry that attribute, or the lambda throws.
            XElement title = All("Text").Single(e => e.Attribute("x_position").Value == "120");
            XElement common = Block(title, "CommonProperties");
            // Both come from the print engine for a text object.
            Assert.Equal(new[] { "false", "true" }, Values(common, "CanGrow", "SuppressIfDuplicated"));
            // CanGrowCount, alignment and the quick info text come from the same CommonProperties
            // block as the print engine values.
            Assert.Equal(new[] { "2", "2", "Report title" }, Values(common, "CanGrowCount", "HorizontalAlign", "QuickInfoText"));
            Assert.Equal("PageNumber > 1", Formula(common, "suppress"));
            // The title's border block carries four border values, two colours and
            // TightHorizontal, plus a formula for the background colour.
            XElement border = Block(title, "BorderProperties");
            Assert.Equal(new[] { "1", "2", "3", "4", "16777215", "255", "true" },
                Values(border, "LeftBorder", "RightBorder", "TopBorder", "BottomBorder", "BackgroundColor", "BorderColor", "TightHorizontal"));
            Assert.StartsWith("if {?Region}", Formula(border, "background color"));
            Assert.Equal("http://example.com/orders", Value(Block(title, "HyperlinkProperties"), "Url"));
            Assert.Equal("90", Value(Block(title, "TextProperties"), "TextRotation"));

            // A text's direct Element children are its paragraphs, and each paragraph's Element
            // children are its parts.
            XElement[] paragraphs = title.Elements(Ns + "Element").ToArray();
            Assert.Equal(new[] { "1", "128" }, Values(Block(paragraphs[0], "CommonProperties"), "HorizontalAlign", "FontColor"));
            // null stands for a LineSpacingRelative that is absent while the absolute spacing is
            // set.
            Assert.Equal(new[] { "100", "50", "300", null }, Values(Block(paragraphs[0], "StringProperties"), "IndentFirstLine", "LeftIndent", "LineSpacingAbsolute", "LineSpacingRelative"));
            // Each part becomes "type:text" when it has TextData, otherwise
            // "type:referenceType:value" plus ":id" when an id exists. Only the group name part
            // therefore ends in ":1". The lone tab survives only because Package.Xml loads with
            // PreserveWhitespace.
            Assert.Equal(new[] { "TextPart:Orders of ", "TextPart:\t", "FieldPart:PromptField:?Region", "TextPart:Total: ", "FieldPart:SummaryField:#RTotal0",
                    "FieldPart:SpecialVarField:PrintDate", "FieldPart:GroupNameField:{Orders.Region}:1" },
                paragraphs.SelectMany(p => p.Elements(Ns + "Element")).Select(e => e.Attribute("type").Value + ":" + (e.Element(Ns + "TextData")?.Element(Ns + "Text").Value
                    ?? e.Element(Ns + "Reference").Attribute("type").Value + ":" + e.Element(Ns + "Reference").Attribute("value").Value
                    + ((string)e.Element(Ns + "Reference").Attribute("id") == null ? "" : ":" + e.Element(Ns + "Reference").Attribute("id").Value))));
            // The first part of the first paragraph is the "Orders of " text part. Its own
            // FontProperties override the text's font.
            XElement font = Block(paragraphs[0].Elements(Ns + "Element").First(), "FontProperties");
            Assert.Equal(new[] { "Arial", "280", "1", "255", "true" }, Values(font, "FontName", "FontSize", "FontStyle", "FontColor", "Underline"));
            Assert.StartsWith("if {?Region}", Formula(font, "font color"));

            // Single on the Text descendants checks that this column heading holds exactly one
            // text run.
            Assert.Equal("Amount", All("Text").Single(e => e.Attribute("x_position").Value == "6000").Descendants(Ns + "Text").Single().Value);
        }

        [Fact]
        public void BoxesLinesPicturesAndBlobFields()
        {
            // The sample has exactly one box. x2 and y2 give its far corner.
            XElement box = All("Box").Single();
            Assert.Equal("11460 1860", box.Attribute("x2_position").Value + " " + box.Attribute("y2_position").Value);
            XElement boxProperties = Block(box, "BoxProperties");
            Assert.Equal(new[] { "100", "15790320", "true", "true" }, Values(boxProperties, "CornerEllipse", "BackgroundColor", "CloseBorderOnPageBreak", "DropShadow"));
            Assert.Equal(new[] { "20", "3", "8421504" }, Values(Block(boxProperties, "LineProperties"), "LineWidth", "Style", "Color"));

            XElement line = All("Line").Single();
            // A line has no BorderProperties block, unlike texts and fields.
            Assert.Null(Block(line, "BorderProperties"));
            XElement lineProperties = Block(line, "LineProperties");
            Assert.Equal(new[] { "10", "2", "255", "true" }, Values(lineProperties, "LineWidth", "Style", "Color", "ExpandToBottomOfPageWhenPrinting"));
            // Area, section index and group index are joined so that one assertion checks where
            // the line ends.
            XElement end = Block(lineProperties, "EndSection");
            Assert.Equal("GH 0 2", end.Attribute("area").Value + " " + end.Attribute("sectionIndex").Value + " " + end.Attribute("groupIndex").Value);

            XElement picture = Block(All("Picture").Single(), "PictureProperties");
            // The picture refers to the package entry by a name inside Pictures. The package test
            // compares that entry byte for byte with logo.bmp.
            Assert.Equal("1.bmp", picture.Element(Ns + "Reference").Attribute("value").Value);
            Assert.Equal(new[] { "0.5", "0.75", "10", "20", "30", "40" }, Values(picture, "ScaleWidth", "ScaleHeight", "CroppingLeft", "CroppingRight", "CroppingTop", "CroppingBottom"));
            // The image location formula is a quoted string literal.
            Assert.Equal("\"logo.bmp\"", Formula(picture, "image location"));

            XElement blob = All("BlobField").Single();
            // A blob field refers to a database column by its braced name.
            Assert.Equal("DatabaseField {Orders.Photo}", blob.Element(Ns + "Reference").Attribute("type").Value + " " + blob.Element(Ns + "Reference").Attribute("value").Value);
            Assert.Equal(new[] { "0.5", "20", "20" }, Values(Block(blob, "PictureProperties"), "ScaleWidth", "CroppingTop", "CroppingBottom"));
        }

        [Fact]
        public void ChartsAndCrossTabsGetTheirSettingsFromTheSdkAndThePrintEngine()
        {
            // Chart settings are written as attributes and as child blocks. Enum-like values such
            // as the legend placement appear as qualified names.
            XElement chart = Block(All("Diagram").Single(), "Chart2Properties");
            XElement header = Block(chart, "Header");
            Assert.Equal("Sales False 20", header.Attribute("title").Value + " " + header.Attribute("showAutoTitle").Value + " " + Value(Block(header, "FontProperties"), "FontSize"));
            Assert.Equal("by month", Block(chart, "Subtitle").Attribute("title").Value);
            Assert.Equal("LegendPlacement.BOTTOM", Block(chart, "Legend").Attribute("placement").Value);
            XElement plot = Block(chart, "Plot");
            Assert.Equal("BarStyle.BAR2D_PERCENT", plot.Attribute("style").Value);
            XElement dataset = Block(plot, "Dataset");
            Assert.Equal("TwoGroupsDataset", dataset.Attribute("type").Value);
            XElement groups = Block(dataset, "Groups");
            // The series group has no PrintSection, so Value gives null, and concatenating null
            // yields "Orders.Region:" with nothing after the colon.
            Assert.Equal(new[] { "Orders.OrderDate:4", "Orders.Region:" }, new[] { "CategoryGroup", "SeriesGroup" }.Select(g =>
                groups.Element(Ns + g).Element(Ns + "Reference").Attribute("value").Value + ":" + Value(groups.Element(Ns + g), "PrintSection")));
            // Element returns the first Sums child only.
            XElement sum = dataset.Element(Ns + "Sums");
            Assert.Equal(new[] { "Orders.Amount", "1", "2" }, Values(sum, "Name", "Operation", "ChartFieldSelect"));
            Assert.Equal("12632256 3 1.8", Block(plot, "Background").Attribute("color").Value + " " + Block(plot, "ItemShape").Attribute("type").Value + " " + Block(plot, "ItemShape").Attribute("size").Value);
            Assert.Equal(new[] { "true", "false" }, Values(plot, "ShowValue", "ShowLabel"));
            // Each of the three axes is read through its AxisTitle, and only the series axis turns
            // the automatic title off.
            Assert.Equal(new[] { "true", "true", "false" }, new[] { "CategoryAxis", "DataAxis", "SeriesAxis" }.Select(a => Block(Block(plot, a), "AxisTitle").Attribute("showAutoTitle").Value));
            XElement range = Block(Block(plot, "SeriesAxis"), "RangeNumber");
            Assert.Equal("0 5000", range.Attribute("lowerBound").Value + " " + range.Attribute("upperBound").Value);

            XElement crossTab = All("Crosstab").Single();
            // Each summary is written as id, operation and its references joined by commas. The
            // second summary has two references.
            XElement[] sums = Block(crossTab, "SummaryFields").Elements(Ns + "Field").ToArray();
            Assert.Equal(new[] { "crosstabsum0:0:{Orders.Amount}", "crosstabsum1:10:{Orders.Quantity},{Orders.OrderDate}" },
                sums.Select(f => f.Attribute("id").Value + ":" + Value(f, "Operation") + ":" + string.Join(",", f.Elements(Ns + "Reference").Select(r => r.Attribute("value").Value))));
            Assert.Equal(new[] { "true", "true", "false", "true", "false", "true" }, Values(Block(crossTab, "CrossTabProperties"),
                "ShowGrid", "SuppressColumnGrandTotals", "SuppressRowGrandTotals", "SuppressEmptyRows", "SuppressEmptyColumns", "RepeatRowLabels"));
            // Only rows that carry a Reference are kept, and exactly one such row must exist.
            XElement row = crossTab.Elements(Ns + "Element").Single(e => e.Attribute("type").Value == "CrosstabRow" && e.Element(Ns + "Reference") != null);
            Assert.Equal(new[] { "{Orders.Region}", "true", "15790320" }, new[] { row.Element(Ns + "Reference").Attribute("value").Value,
                Value(Block(row, "CrossTabRowProperties"), "SuppressSubTotal"), Value(Block(row, "BorderProperties"), "BackgroundColor") });
            XElement[] columns = crossTab.Elements(Ns + "Element").Where(e => e.Attribute("type").Value == "CrosstabColumn" && e.Element(Ns + "Reference") != null).ToArray();
            // Single on the Field descendants requires exactly one field per column. The Paid
            // column has no PrintSection, so its string ends with an empty part.
            Assert.Equal(new[] { "{Orders.OrderDate}:true:5", "{Orders.Paid}:false:" }, columns.Select(c => c.Element(Ns + "Reference").Attribute("value").Value
                + ":" + Value(Block(c, "CrossTabColumnProperties"), "SuppressGroupLabel") + ":" + Value(c.Descendants(Ns + "Field").Single(), "PrintSection")));
            XElement[] cells = crossTab.Elements(Ns + "Element").Where(e => e.Attribute("type").Value == "CrosstabCell").ToArray();
            Assert.Equal(6, cells.Length);
            // All six cells must share the same MarginX.
            Assert.All(cells, c => Assert.Equal("100", Value(Block(c, "CrossTabCellProperties"), "MarginX")));
        }

        [Fact]
        public void CrossTabCellsReferenceTheSummariesKeptAfterASkippedOne()
        {
            // Converts its own crosstab data file instead of the shared sample.
            XElement crossTab = Convert(Path.Combine(Programs.Data, "crosstab.xml")).Content.Descendants(Ns + "Element").Single(e => e.Attribute("type").Value == "Crosstab");
            Assert.Equal(new[] { "crosstabsum0:{Orders.Amount}" }, Block(crossTab, "SummaryFields").Elements(Ns + "Field")
                .Select(f => f.Attribute("id").Value + ":" + f.Element(Ns + "Reference").Attribute("value").Value));
            string[] cellReferences = crossTab.Elements(Ns + "Element").Where(e => e.Attribute("type").Value == "CrosstabCell")
                .SelectMany(c => c.Descendants(Ns + "Reference")).Select(r => r.Attribute("value").Value).ToArray();
            // Without this, Assert.All would pass on an empty set of references.
            Assert.NotEmpty(cellReferences);
            // Every cell reference must point to the summary that was kept.
            Assert.All(cellReferences, r => Assert.Equal("#crosstabsum0", r));
        }

        [Fact]
        public void FontMappingsBesideTheProgramRenameAndResizeFonts()
        {
            // The file is written beside the program, where the reader looks for it at start.
            string mappings = Path.Combine(Programs.Folder, "fontmappings.xml");
            File.WriteAllText(mappings, "<FontMappings><FontMapping><OldFont name=\"arial\"/><NewFont name=\"Liberation Sans\"/>"
                + "<SizeMapping oldsize=\"10\" newsize=\"11\"/><SizeMapping oldsize=\"14\" newsize=\"16\"/></FontMapping></FontMappings>");
            try
            {
                // Converted fresh, because the shared sample was read without the mapping.
                XElement content = Package.Convert(Path.Combine(Programs.Examples, "orders.xml")).Content;
                XElement font = content.Descendants(Ns + "Element").First(e => e.Element(Ns + "TextData")?.Element(Ns + "Text").Value == "Orders of ").Element(Ns + "FontProperties");
                // The lower-case arial still matches the Arial of the "Orders of " part. The size
                // pair 14 to 16 turns 280 into 320, a factor of twenty on both.
                Assert.Equal(new[] { "Liberation Sans", "320" }, Values(font, "FontName", "FontSize"));
                // Courier New is not named in the mapping, so the Region field keeps its font.
                Assert.Equal("Courier New", Value(Field("Orders.Region").Element(Ns + "FontProperties"), "FontName"));
            }
            finally
            {
                // Deleted in finally, even when an assertion fails, so that no later conversion
                // picks the mapping up.
                File.Delete(mappings);
            }
        }
    }
}
