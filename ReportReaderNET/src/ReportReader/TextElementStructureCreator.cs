/*
 * Converts a report text object into a tree of Element records: one Paragraph element per
 * paragraph, each holding TextPart and FieldPart children. fill walks the paragraphs and their
 * elements and hands text and field elements to extractParagraphPartProperties. That method copies
 * font and value formats and resolves each field's data-source string into a Reference, looking up
 * group-name and summary fields in the Report passed to the constructor. currentEmbElementIndex is
 * shared state across one fill call and numbers the embedded fields of the object in order. The
 * static font and spacing helpers are also reachable from other classes in the assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.ReportAppServer.DataDefModel;
using System.Drawing;
using CrystalDecisions.ReportAppServer.ClientDoc;

namespace ReportReader
{
    class TextElementStructureCreator : ElementStructureFiller
    {
        private ReportReaderContext context;
        private ISCDReportClientDocument doc;
        private Report xmlReport;

        /// <summary>
        /// Position of the next embedded field within the text object being filled, passed to the
        /// number-format extraction; it spans all paragraphs of the object rather than restarting
        /// per paragraph.
        /// </summary>
        private short currentEmbElementIndex;

        public TextElementStructureCreator(ReportReaderContext context, Report xmlReport)
        {
            this.context = context;
            this.doc = context.NewReportClientDocument;

            // Kept so that group-name and summary field references can be matched against the
            // fields already recorded in this report.
            this.xmlReport = xmlReport;
        }

        public void fill(Element el, ReportObject obj)
        {
            // Reset on every call so that numbering for each text object starts at 0, even when
            // one instance fills several objects.
            currentEmbElementIndex = 0;

            List<Element> paragraphs = new List<Element>();

            TextObject to = obj as TextObject;
            foreach(CrystalDecisions.ReportAppServer.ReportDefModel.Paragraph p in to.Paragraphs)
            {
                Element newParagraph = new Element();
                newParagraph.type = "Paragraph";

                // Paragraph-level alignment and colour go into common properties, and indents and
                // line spacing go into string properties; null is passed for the string format, so
                // no text interpretation is recorded on paragraphs.
                extractCommonProperties(newParagraph, p);
                extractStringProperties(newParagraph, null, p.IndentAndSpacingFormat);

                List<Element> paragraphParts = new List<Element>();

                foreach (ParagraphElement pe in p.ParagraphElements)
                {
                    Element newParagraphPart = new Element();

                    // A tab becomes a plain TextPart holding "\t" and carries no font properties,
                    // unlike text and field parts.
                    if (pe.Kind == CrParagraphElementKindEnum.crParagraphElementKindTab)
                    {
                        Element tab = new Element();
                        tab.type = "TextPart";
                        tab.TextData = Utils.createTextData("\t");
                        paragraphParts.Add(tab);
                    }
                    else if (pe.Kind == CrParagraphElementKindEnum.crParagraphElementKindInvalid)
                    {
                        // Invalid elements produce no part at all and, since they are not field
                        // parts, do not advance the embedded field index.
                        continue;
                    }
                    else
                    {
                        extractParagraphPartProperties(paragraphParts, pe, obj, newParagraphPart);
                    }
                }

                // Parts are stored in the same order as the source paragraph elements, so text,
                // tabs and fields keep their reading order.
                newParagraph.Element1 = paragraphParts.ToArray();

                paragraphs.Add(newParagraph);
            }

            el.Element1 = paragraphs.ToArray();
        }

        /// <summary>
        /// Builds one TextPart or FieldPart from a non-tab, non-invalid element and appends it to
        /// paragraphParts. Any kind other than text is treated as a field element, so the cast
        /// below assumes that.
        /// </summary>
        private void extractParagraphPartProperties(List<Element> paragraphParts, ParagraphElement pe, ReportObject obj, Element newParagraphPart)
        {
            // Font properties are converted to twips through the two-argument overload.
            newParagraphPart.FontProperties = new FontProperties[] { extractFontProperties(context, pe.FontColor) };

            if (pe.Kind == CrParagraphElementKindEnum.crParagraphElementKindText)
            {
                ParagraphTextElement textElement = pe as ParagraphTextElement;

                newParagraphPart.type = "TextPart";

                newParagraphPart.TextData = Utils.createTextData(textElement.Text);
            }
            else
            {
                ParagraphFieldElement fieldElement = pe as ParagraphFieldElement;

                newParagraphPart.type = "FieldPart";

                Reference reference = new Reference();
                reference.name = "field";

                // Every value format (boolean, date, date-time, number, time) is copied regardless
                // of the field's actual type, so a reader of the part picks the one that applies.
                FieldFormat format = fieldElement.FieldFormat;
                newParagraphPart.BooleanProperties = FieldElementStructureCreator.extractBooleanProperties(format.BooleanFormat);
                newParagraphPart.DateProperties = FieldElementStructureCreator.extractDateProperties(format.DateFormat);
                newParagraphPart.DateTimeProperties = FieldElementStructureCreator.extractDateTimeProperties(format.DateTimeFormat);
                newParagraphPart.NumberProperties = new FieldElementStructureCreator(context).extractNumberProperties(obj, currentEmbElementIndex, format.NumericFormat);
                newParagraphPart.TimeProperties = FieldElementStructureCreator.extractTimeProperties(format.TimeFormat);

                String datasource = fieldElement.DataSource;
                // The data source is classified by its text, checked in this order: braced names,
                // group names, summaries, then special fields. For example "{@Total}" loses its
                // braces to become "@Total", and its first character '@' gives FormulaField; an
                // unlisted first character falls back to DatabaseField.
                if(datasource.StartsWith("{") && datasource.EndsWith("}"))
                {
                    datasource = datasource.Substring(1, datasource.Length - 2);
                    reference.type = getFieldType(datasource.ToCharArray()[0]);
                }
                else if(datasource.ToLower().StartsWith("groupname"))
                {
                    // Strips the fixed prefix and the closing parenthesis, for example "GroupName
                    // ({Orders.Region})" becomes "{Orders.Region}". The prefix test ignores case,
                    // but this cut relies on the prefix length including the space and
                    // parenthesis.
                    datasource = datasource.Substring("GroupName (".Length);
                    datasource = datasource.Substring(0, datasource.Length - 1);

                    // The id is the 1-based position of the first group-name field whose reference
                    // equals the extracted text; when none matches, id stays unset while the type
                    // is still GroupNameField.
                    int curRef = 1;
                    Field[] arr = xmlReport.GroupNameFields;
                    foreach(Field xe in arr)
                    {
                        if(xe.Reference[0].value.Equals(datasource))
                        {
                            reference.id = curRef;
                            reference.idSpecified = true;
                            break;
                        }
                        curRef++;
                    }

                    reference.type = "GroupNameField";
                }
                else if (System.Text.RegularExpressions.Regex.IsMatch(datasource, "\\w+ \\(\\{"))
                {
                    //It's a summary field
                    reference.type = "SummaryField";
                    // For summaries the stored value is replaced by the summary field's name with
                    // a leading '#', not the raw source text.
                    datasource = getSummaryFieldName(context, datasource);
                }
                else if(Utils.specialFieldTypes.ContainsKey(datasource))
                {
                    // The value remains the raw data-source text; if no branch matched, the
                    // reference type is left unset and only the value is filled in.
                    reference.type = "SpecialVarField";
                }

                reference.value = datasource;

                newParagraphPart.Reference = new Reference[] { reference };

                // Only field parts advance the index, and only after the number format has used
                // it. The first embedded field in the object is passed 0, the second 1, and text
                // parts never shift the numbering.
                currentEmbElementIndex++;
            }

            paragraphParts.Add(newParagraphPart);
        }

        /// <summary>
        /// Resolves a source such as "Sum ({Orders.Amount})" to a recorded summary field. The word
        /// before the first space ("Sum") gives the operation, and the text from the first '{'
        /// minus its last character ("{Orders.Amount}") gives the summarised field. The first
        /// summary field whose operation and reference both match supplies "#" + its name;
        /// otherwise "#Unknown" is returned.
        /// </summary>
        private string getSummaryFieldName(ReportReaderContext context, string fieldsource)
        {
            CrSummaryOperationEnum summaryOperation = getSummaryOperationTypeFromString(fieldsource.Substring(0, fieldsource.IndexOf(' ')));

            Field[] sfs = xmlReport.SummaryFields;
            String dataField = fieldsource.Substring(fieldsource.IndexOf('{'));
            dataField = dataField.Substring(0, dataField.Length - 1);

            foreach(Field f in sfs)
            {
                // The operation is compared through Utils.getSummaryOperation, so both sides use
                // the same string form as the recorded summary fields.
                if(f.Operation[0].value == Utils.getSummaryOperation(summaryOperation))
                {
                    if (f.Reference[0].value.Equals(dataField))
                    {
                        return ("#" + f.Name[0].value);
                    }
                }
            }
            return "#Unknown";
        }

        private CrSummaryOperationEnum getSummaryOperationTypeFromString(string operationName)
        {
            // Matching ignores case, so "Sum", "SUM" and "sum" are equivalent; names not listed
            // fall to the default.
            switch (operationName.ToLower())
            {
                case "average": return CrSummaryOperationEnum.crSummaryOperationAverage;
                case "correlation": return CrSummaryOperationEnum.crSummaryOperationCorrelation;
                case "count": return CrSummaryOperationEnum.crSummaryOperationCount;
                case "covariance": return CrSummaryOperationEnum.crSummaryOperationCovariance;
                case "distinctcount": return CrSummaryOperationEnum.crSummaryOperationDistinctCount;
                case "maximum": return CrSummaryOperationEnum.crSummaryOperationMaximum;
                case "median": return CrSummaryOperationEnum.crSummaryOperationMedian;
                case "minimum": return CrSummaryOperationEnum.crSummaryOperationMinimum;
                case "mode": return CrSummaryOperationEnum.crSummaryOperationMode;
                case "nthlargest": return CrSummaryOperationEnum.crSummaryOperationNthLargest;
                case "nthmostfrequent": return CrSummaryOperationEnum.crSummaryOperationNthMostFrequent;
                case "nthsmallest": return CrSummaryOperationEnum.crSummaryOperationNthSmallest;
                case "percentofcount": return CrSummaryOperationEnum.crSummaryOperationSum;
                case "pthpercentile": return CrSummaryOperationEnum.crSummaryOperationPercentile;
                case "populationstddev": return CrSummaryOperationEnum.crSummaryOperationPopStandardDeviation;
                case "populationvariance": return CrSummaryOperationEnum.crSummaryOperationPopVariance;
                case "stddev": return CrSummaryOperationEnum.crSummaryOperationStandardDeviation;
                case "variance": return CrSummaryOperationEnum.crSummaryOperationVariance;
                case "weightedaverage": return CrSummaryOperationEnum.crSummaryOperationWeightedAvg;
                case "sum": return CrSummaryOperationEnum.crSummaryOperationSum;
                default: return CrSummaryOperationEnum.crSummaryOperationSum;
            }
        }

        /// <summary>
        /// Maps the first character of a braced field name to its reference type: '?' prompt, '@'
        /// formula, '#' summary, '%' SQL expression; '$' and everything else are database fields.
        /// </summary>
        private string getFieldType(char c)
        {
            switch (c)
            {
                case '?': return "PromptField";
                case '@': return "FormulaField";
                case '#': return "SummaryField";
                case '%': return "SqlExprField";
                case '$': return "DatabaseField";
                default: return "DatabaseField";
            }
        }

        internal static FontProperties extractFontProperties(ReportReaderContext context, FontColor fontColor)
        {
            return extractFontProperties(context, fontColor, true);
        }

        /// <summary>
        /// Builds the static font values and collects any conditional formulas in a fixed order:
        /// style, name, size, colour, strikeout, underline. A formula is added only when its slot
        /// exists and has text. The static value is always recorded as well, so the formula
        /// overrides the base value instead of replacing it.
        /// </summary>
        internal static FontProperties extractFontProperties(ReportReaderContext context, FontColor fontColor, bool convertToTwips)
        {
            FontColorConditionFormulas conditionFormulas = fontColor.ConditionFormulas;
            FontProperties result = new FontProperties();
            List<PropertyFormula> formulas = new List<PropertyFormula>();

            if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeStyle] != null)
            {
                if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeStyle].Text != null)
                {
                    formulas.Add(Utils.createPropertyFormula("font style", conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeStyle]));
                }
            }
            result.FontStyle = Utils.createValueHolderInt(getFontStyle(fontColor.Font));

            if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeName] != null)
            {
                if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeName].Text != null)
                {
                    formulas.Add(Utils.createPropertyFormula("font name", conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeName]));
                }
            }
            result.FontName = Utils.createValueHolderString(Utils.correctFontNameIfNecessary(fontColor.Font.Name));

            if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeSize] != null)
            {
                if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeSize].Text != null)
                {
                    formulas.Add(Utils.createPropertyFormula("font size", conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeSize]));
                }
            }

            decimal fontsize = fontColor.Font.Size;
            // The size is first adjusted per font name by Utils.respectFontSizeDifference, and
            // only then scaled.
            fontsize = Utils.respectFontSizeDifference(fontColor.Font.Name, fontsize);

            // If the adjusted size is 10, twips gives 10 * 20 = 200; the other branch gives 10 /
            // 15 * 20 ≈ 13.33, which the int cast below truncates to 13. Scaling is done in
            // decimal so that nothing is lost before the cast.
            if (convertToTwips)
            {
                //into twips
                fontsize *= 20;
            }
            else
            {
                //Hack to get closer to the original font size...
                fontsize /= 15;
                fontsize *= 20;
            }
            result.FontSize = Utils.createValueHolderInt((int)fontsize);

            if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeColor] != null)
            {
                if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeColor].Text != null)
                {
                    formulas.Add(Utils.createPropertyFormula("font color", conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeColor]));
                }
            }
            result.FontColor = Utils.createValueHolderColor(context, fontColor.Color);


            if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeStrikeout] != null)
            {
                if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeStrikeout].Text != null)
                {
                    formulas.Add(Utils.createPropertyFormula("strikeout", conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeStrikeout]));
                }
            }
            result.Strikeout = Utils.createValueHolderBoolean(fontColor.Font.Strikethrough);

            if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeUnderline] != null)
            {
                if (conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeUnderline].Text != null)
                {
                    formulas.Add(Utils.createPropertyFormula("underline", conditionFormulas[CrFontColorConditionFormulaTypeEnum.crFontColorConditionFormulaTypeUnderline]));
                }
            }
            result.Underline = Utils.createValueHolderBoolean(fontColor.Font.Underline);

            result.PropertyFormula = formulas.ToArray();
            return result;
        }

        /// <summary>
        /// Encodes bold as 1 and italic as 2 and adds them, so both gives 3. This matches the
        /// numbering of System.Drawing.FontStyle for these two flags.
        /// </summary>
        private static int getFontStyle(CrystalDecisions.ReportAppServer.ReportDefModel.Font font)
        {
            bool bold = font.Bold;
            bool italic = font.Italic;
            if (!bold && !italic)
            {
                return 0;
            }
            else if (bold && !italic)
            {
                return 1;
            }
            else if (!bold && italic)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }

        /// <summary>
        /// Colour is stored as the integer value of the paragraph font's colour, without the
        /// context-based conversion that extractFontProperties applies.
        /// </summary>
        private static void extractCommonProperties(Element newParagraph, Paragraph p)
        {
            ElementCommonProperties common = new ElementCommonProperties();

            ValueHolderInt align = new ValueHolderInt();
            align.value = Utils.getHorizontalAlignment(p.Alignment);
            common.HorizontalAlign = new ValueHolderInt[] { align };

            ValueHolderInt color = new ValueHolderInt();
            color.value = (int)p.FontColor.Color;
            common.FontColor = new ValueHolderInt[] { color };

            newParagraph.CommonProperties = new ElementCommonProperties[] { common };
        }



        /// <summary>
        /// Indents are always copied. Line spacing is set as absolute for exact spacing or relative
        /// for multiple spacing, and neither is set for other spacing types. Text interpretation is
        /// written only when a string field format is supplied.
        /// </summary>
        internal static void extractStringProperties(Element el, StringFieldFormat format, IndentAndSpacingFormat f)
        {
            ElementStringProperties str = new ElementStringProperties();
            str.IndentFirstLine = Utils.createValueHolderInt(f.FirstLineIndent);
            str.LeftIndent = Utils.createValueHolderInt(f.LeftIndent);
            str.RightIndent = Utils.createValueHolderInt(f.RightIndent);

            int absolute = getAbsoluteLineSpacing(f);
            double relative = getRelativeLineSpacing(f);

            // int.MinValue and double.MinValue act as "not this spacing type" markers from the two
            // helpers below; absolute spacing is checked first and wins if both were ever set.
            if (absolute != int.MinValue)
            {
                str.LineSpacingAbsolute = Utils.createValueHolderInt(absolute);
            }
            else if (double.MinValue != relative)
            {
                str.LineSpacingRelative = Utils.createValueHolderDouble(relative);
            }

            if (format != null)
            {
                str.TextInterpretation = Utils.createValueHolderInt(getTextFormat(format.TextFormat));
            }

            el.StringProperties = new ElementStringProperties[] { str };
        }

        /// <summary>
        /// Standard text and any unlisted format map to 0, RTF to 1 and HTML to 2.
        /// </summary>
        private static int getTextFormat(CrTextFormatEnum crTextFormatEnum)
        {
            switch (crTextFormatEnum)
            {
                case CrTextFormatEnum.crTextFormatHTMLText: return 2;
                case CrTextFormatEnum.crTextFormatRTFText: return 1;
                case CrTextFormatEnum.crTextFormatStandardText:
                default: return 0;
            }
        }

        private static int getReadingOrder(CrReadingOrderEnum crReadingOrderEnum)
        {
            switch (crReadingOrderEnum)
            {
                case CrReadingOrderEnum.crReadingOrderLeftToRight: return 0;
                case CrReadingOrderEnum.crReadingOrderRightToLeft: return 1;
                default: return 0;
            }
        }

        /// <summary>
        /// Only exact spacing yields a value here; the int cast truncates any fractional part, so
        /// 240.7 becomes 240.
        /// </summary>
        private static int getAbsoluteLineSpacing(IndentAndSpacingFormat f)
        {
            if (f.LineSpacingType == CrLineSpacingTypeEnum.crLineSpacingTypeExact)
            {
                return (int)f.LineSpacing;
            }
            else
            {
                return int.MinValue;
            }
        }

        /// <summary>
        /// Only multiple spacing yields a value, returned unchanged, for example 1.5 for
        /// one-and-a-half spacing.
        /// </summary>
        private static double getRelativeLineSpacing(IndentAndSpacingFormat f)
        {
            if (f.LineSpacingType == CrLineSpacingTypeEnum.crLineSpacingTypeMultiple)
            {
                return f.LineSpacing;
            }
            else
            {
                return double.MinValue;
            }
        }

    }
}
