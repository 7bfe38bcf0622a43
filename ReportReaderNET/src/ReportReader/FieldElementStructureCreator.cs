/*
 * Turns one field object into a report element: fill builds its single data reference, then calls
 * one extractor per value type and hands the font and string settings to
 * TextElementStructureCreator. Each extractor returns a one-element array holding the fixed values
 * and the list of formulas found for them. The number extractor is the only instance method,
 * because it fetches its formulas through the shared ReportReaderContext by section code, element
 * index and property code. The date, time, date-time and boolean extractors are static and read
 * their formulas straight from the SDK format objects. extractDateTimeProperties builds on the
 * date and time extractors, so a change to either also changes date-time output.
 */
using System.Collections.Generic;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using ReportReader.Constants;

namespace ReportReader
{
    /// <summary>
    /// Fills a field element: its reference to the data source, its font and a format block for
    /// each value type. Each property gets its fixed value from the format, and a PropertyFormula
    /// beside it when the matching condition formula has text. The number format's formulas come
    /// from the print engine, so that block also serves the fields embedded in a text.
    /// </summary>
    class FieldElementStructureCreator : ElementStructureFiller
    {
        /// <summary>
        /// Shared reader state. getReference uses it for the client document's field and group
        /// lookups, and every number-format formula lookup in Utils receives it.
        /// </summary>
        private ReportReaderContext context;

        internal FieldElementStructureCreator(ReportReaderContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Sets the element's reference, font and one property block per value type, each block as
        /// a one-element array. String properties are the exception: they are written into el
        /// directly rather than returned.
        /// </summary>
        public void fill(Element el, ReportObject obj)
        {
            // The as-cast gives null for anything that is not a FieldObject, and the next line
            // then throws NullReferenceException. Only field objects may be routed here.
            FieldObject field = obj as FieldObject;
            FieldFormat format = field.FieldFormat;
            // A field element always carries exactly one reference.
            el.Reference = new Reference[] { getReference(field.DataSourceName) };
            el.FontProperties = new FontProperties[] { TextElementStructureCreator.extractFontProperties(context, field.FontColor) };
            // -1: the formulas of the field object itself, not of an embedded field.
            el.NumberProperties = extractNumberProperties(obj, -1, format.NumericFormat);
            el.DateProperties = extractDateProperties(format.DateFormat);
            el.TimeProperties = extractTimeProperties(format.TimeFormat);
            el.DateTimeProperties = extractDateTimeProperties(format.DateTimeFormat);
            el.BooleanProperties = extractBooleanProperties(format.BooleanFormat);
            // Unlike the other blocks, the string block is set on el inside the callee, together
            // with the field's indent and spacing format.
            TextElementStructureCreator.extractStringProperties(el, format.StringFormat, field.IndentAndSpacingFormat);
        }

        /// <summary>
        /// A field is referenced by its braced name without the braces ("{@Total}" gives "@Total"),
        /// a summary by "#" and its name, which is its formula form, and a group name by its
        /// condition field with the group's 1-based number as id; special fields keep their name.
        /// </summary>
        private Reference getReference(string datasource)
        {
            // Every reference built here has the name "field"; only type, value and id vary.
            Reference reference = new Reference();
            reference.name = "field";
            // The lookup takes the raw braced name, e.g. "{@Total}". A null result means no
            // matching field and sends the name on to the special-field check.
            ISCRField field = context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(datasource);
            // This test comes before the lookup's result is used, so a group-name source never
            // reaches the summary or field branches, whatever the lookup returned.
            if (datasource.StartsWith("GroupName ("))
            {
                // "GroupName (" is 11 characters, so Substring(11, length - 12) drops the prefix
                // and the closing parenthesis. "GroupName ({Orders.Region})" becomes
                // "{Orders.Region}", braces kept, and that string is compared with each group's
                // condition field. The source must end with ")".
                datasource = datasource.Substring("GroupName (".Length, datasource.Length - "GroupName (".Length - 1);
                reference.type = "GroupNameField";
                Groups groups = context.NewReportClientDocument.DataDefController.DataDefinition.Groups;
                // The first group whose condition field matches wins. If none matches, id stays
                // unset and idSpecified false, so only the type and the inner name are written.
                for (int i = 0; i < groups.Count; i++)
                {
                    if (groups[i].ConditionField.FormulaForm.Equals(datasource))
                    {
                        // Ids are 1-based: the group at index 2 gets id 3.
                        reference.id = i + 1;
                        // XmlSerializer writes an optional value-type member only when its
                        // matching Specified flag is true. Without this line the id would be left
                        // out.
                        reference.idSpecified = true;
                        break;
                    }
                }
            }
            else if (field is SummaryField)
            {
                // This branch has to stay ahead of the general field branch, because a
                // SummaryField is also a non-null field and would otherwise be typed by Utils and
                // have its brackets trimmed.
                reference.type = "SummaryField";
                datasource = "#" + datasource;
            }
            else if (field != null)
            {
                reference.type = Utils.getReferenceFieldType(field);
                // Only this branch strips the brackets; group names keep theirs in the value.
                datasource = Utils.trimAwayBrackets(datasource);
            }
            else if (Utils.specialFieldTypes.ContainsKey(datasource))
            {
                reference.type = "SpecialVarField";
            }
            // A special field and a source that matched no branch both keep their name unchanged.
            // The latter also gets no type.
            reference.value = datasource;
            return reference;
        }

        /// <summary>
        /// Used by the static extractors. An entry counts only when the SDK returned one and its
        /// Text is not null, so absent formulas add nothing to the list.
        /// </summary>
        private static void addFormula(List<PropertyFormula> formulas, ConditionFormula f, string property)
        {
            if (f != null && f.Text != null)
                formulas.Add(Utils.createPropertyFormula(property, f));
        }

        /// <summary>
        /// Used only for the number format. The formula is looked up under the object's section
        /// code, its index within the section and the print-engine property code. A null answer
        /// means the property keeps only its fixed value.
        /// </summary>
        private void addFormula(List<PropertyFormula> formulas, ReportObject obj, short embeddedIndex, short propertyCode, string property)
        {
            // SectionCode is narrowed to short for the lookup.
            PropertyFormula f = Utils.createPropFormula(context, (short)obj.SectionCode, Utils.getElementIndex(obj, context), embeddedIndex, propertyCode, property);
            if (f != null)
                formulas.Add(f);
        }

        /// <summary>
        /// obj is the field object, or the text object holding the field; embeddedIndex is the
        /// field's place among the text's embedded fields, -1 for a field object.
        /// </summary>
        internal ElementNumberProperties[] extractNumberProperties(ReportObject obj, short embeddedIndex, NumericFieldFormat format)
        {
            // Each property is set first and its formula looked up right after, so the
            // PropertyFormula array lists formulas in the order of the properties below.
            List<PropertyFormula> formulas = new List<PropertyFormula>();
            ElementNumberProperties number = new ElementNumberProperties();
            // Enum values are stored as their integer values, here and in the other extractors.
            number.CurrencyPosition = Utils.createValueHolderInt((int)format.CurrencyPosition);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.CurrencyPosition, "currency position");
            number.CurrencySymbolType = Utils.createValueHolderInt((int)format.CurrencySymbolFormat);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.CurrencySymbolType, "currency symbol type");
            number.NegativeType = Utils.createValueHolderInt((int)format.NegativeFormat);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.NegativeType, "negative type");
            number.NDecimalPlaces = Utils.createValueHolderInt(format.NDecimalPlaces);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.NDecimalPlaces, "decimal places");
            number.CurrencySymbol = Utils.createValueHolderString(format.CurrencySymbol);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.CurrencySymbol, "currency symbol");
            number.ThousandSeparatorsSymbol = Utils.createValueHolderString(format.ThousandsSeparator);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.ThousandSeparatorsSymbol, "thousand separators symbol");
            number.DecimalSeparatorsSymbol = Utils.createValueHolderString(format.DecimalSymbol);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.DecimalSeparatorsSymbol, "decimal separators symbol");
            number.ZeroValueString = Utils.createValueHolderString(format.ZeroValueString);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.ZeroValueString, "zero value string");
            number.UseOneCurrencySymbolPerPage = Utils.createValueHolderBoolean(format.EnableUseOneCurrencySymbolPerPage);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.UseOneCurrencySymbolPerPage, "one currency symbol per page");
            number.SuppressIfZero = Utils.createValueHolderBoolean(format.EnableSuppressIfZero);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.SuppressIfZero, "suppress if zero");
            number.UseLeadingZero = Utils.createValueHolderBoolean(format.EnableUseLeadingZero);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.UseLeadingZero, "leading zero");
            number.UseThousandSeparators = Utils.createValueHolderBoolean(format.EnableUseThousandsSeparators);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.UseThousandSeparators, "thousand separators");
            number.AllowFieldClipping = Utils.createValueHolderBoolean(format.EnableAllowFieldClipping);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.AllowFieldClipping, "allow field clipping");
            number.UseReverseSignForDisplay = Utils.createValueHolderBoolean(format.DisplayReverseSign);
            addFormula(formulas, obj, embeddedIndex, NumberFormatFormula.UseReverseSignForDisplay, "reverse sign for display");
            // The array may be empty but is never null, even when no formula was found.
            number.PropertyFormula = formulas.ToArray();
            return new ElementNumberProperties[] { number };
        }

        /// <summary>
        /// Static, because all date formulas come from the format's own ConditionFormulas rather
        /// than from the print engine.
        /// </summary>
        internal static ElementDateProperties[] extractDateProperties(DateFieldFormat format)
        {
            DateFieldFormatConditionFormulas f = format.ConditionFormulas;
            List<PropertyFormula> formulas = new List<PropertyFormula>();
            ElementDateProperties date = new ElementDateProperties();
            date.DateOrder = Utils.createValueHolderInt((int)format.DateOrder);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDateOrder], "date order");
            date.MonthType = Utils.createValueHolderInt((int)format.MonthFormat);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeMonthFormat], "month type");
            date.DayType = Utils.createValueHolderInt((int)format.DayFormat);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDayFormat], "day type");
            date.DayOfWeekType = Utils.createValueHolderInt((int)format.DayOfWeekType);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDayOfWeekType], "day of week type");
            date.DayOfWeekPosition = Utils.createValueHolderInt((int)format.DayOfWeekPosition);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDayOfWeekPosition], "day of week position");
            date.DayOfWeekSeparator = Utils.createValueHolderString(format.DayOfWeekSeparator);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDayOfWeekSeparator], "day of week separator");
            date.DateEraType = Utils.createValueHolderInt((int)format.EraType);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeEraType], "era type");
            date.DateCalendarType = Utils.createValueHolderInt((int)format.CalendarType);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeCalendarType], "calendar type");
            date.DateWindowsDefaultType = Utils.createValueHolderInt((int)format.SystemDefaultType);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeSystemDefaultType], "windows default type");
            // The element's zero separator holds the SDK's prefix separator, and
            // DateThirdSeparator below holds the suffix separator. The first and second separators
            // map by name.
            date.DateZeroSeparator = Utils.createValueHolderString(format.DatePrefixSeparator);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDatePrefixSeparator], "date prefix separator");
            date.DateFirstSeparator = Utils.createValueHolderString(format.DateFirstSeparator);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDateFirstSeparator], "date first separator");
            date.DateSecondSeparator = Utils.createValueHolderString(format.DateSecondSeparator);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDateSecondSeparator], "date second separator");
            date.DateThirdSeparator = Utils.createValueHolderString(format.DateSuffixSeparator);
            addFormula(formulas, f[CrDateFieldFormatConditionFormulaTypeEnum.crDateFieldFormatConditionFormulaTypeDateSuffixSeparator], "date suffix separator");
            date.PropertyFormula = formulas.ToArray();
            return new ElementDateProperties[] { date };
        }

        /// <summary>
        /// No condition formulas are read for time properties, so only the fixed values are filled.
        /// </summary>
        internal static ElementTimeProperties[] extractTimeProperties(TimeFieldFormat format)
        {
            ElementTimeProperties time = new ElementTimeProperties();
            time.AmPmOrder = Utils.createValueHolderInt((int)format.AMPMFormat);
            time.HourType = Utils.createValueHolderInt((int)format.HourFormat);
            time.MinuteType = Utils.createValueHolderInt((int)format.MinuteFormat);
            time.HourMinuteSeparator = Utils.createValueHolderString(format.HourMinuteSeparator);
            time.MinuteSecondSeparator = Utils.createValueHolderString(format.MinuteSecondSeparator);
            time.AmString = Utils.createValueHolderString(format.AMString);
            time.PmString = Utils.createValueHolderString(format.PMString);
            // An empty array rather than null, so readers of PropertyFormula need no null check.
            time.PropertyFormula = new PropertyFormula[0];
            return new ElementTimeProperties[] { time };
        }

        /// <summary>
        /// The date and time parts are read as extractDateProperties and extractTimeProperties
        /// read them, with the order and separator of date and time beside them.
        /// </summary>
        internal static ElementDateTimeProperties[] extractDateTimeProperties(DateTimeFieldFormat format)
        {
            DateTimeFieldFormatConditionFormulas f = format.ConditionFormulas;
            // extractDateProperties returns exactly one element, so [0] is its whole result.
            // Likewise for the time part.
            ElementDateProperties date = extractDateProperties(format.DateFormat)[0];
            ElementTimeProperties time = extractTimeProperties(format.TimeFormat)[0];
            // The list starts as a copy of the date part's formulas and then gains the date-time
            // order and separator formulas. The time part adds none, since extractTimeProperties
            // reads no formulas.
            List<PropertyFormula> formulas = new List<PropertyFormula>(date.PropertyFormula);
            ElementDateTimeProperties dateTime = new ElementDateTimeProperties();
            dateTime.DateTimeOrder = Utils.createValueHolderInt((int)format.DateTimeOrder);
            addFormula(formulas, f[CrDateTimeFieldFormatConditionFormulaTypeEnum.crDateTimeFieldFormatConditionFormulaTypeDateTimeOrder], "date time order");
            dateTime.DateTimeSeparator = Utils.createValueHolderString(format.DateTimeSeparator);
            addFormula(formulas, f[CrDateTimeFieldFormatConditionFormulaTypeEnum.crDateTimeFieldFormatConditionFormulaTypeDateTimeSeparator], "date time separator");
            // The value holders are shared by reference with the date and time objects built
            // above, which are not returned themselves.
            dateTime.DateOrder = date.DateOrder;
            dateTime.MonthType = date.MonthType;
            dateTime.DayType = date.DayType;
            dateTime.DayOfWeekType = date.DayOfWeekType;
            dateTime.DayOfWeekPosition = date.DayOfWeekPosition;
            dateTime.DayOfWeekSeparator = date.DayOfWeekSeparator;
            dateTime.DateEraType = date.DateEraType;
            dateTime.DateCalendarType = date.DateCalendarType;
            dateTime.DateWindowsDefaultType = date.DateWindowsDefaultType;
            dateTime.DateZeroSeparator = date.DateZeroSeparator;
            dateTime.DateFirstSeparator = date.DateFirstSeparator;
            dateTime.DateSecondSeparator = date.DateSecondSeparator;
            dateTime.DateThirdSeparator = date.DateThirdSeparator;
            dateTime.AmPmOrder = time.AmPmOrder;
            dateTime.HourType = time.HourType;
            dateTime.MinuteType = time.MinuteType;
            dateTime.HourMinuteSeparator = time.HourMinuteSeparator;
            dateTime.MinuteSecondSeparator = time.MinuteSecondSeparator;
            dateTime.AmString = time.AmString;
            dateTime.PmString = time.PmString;
            dateTime.PropertyFormula = formulas.ToArray();
            return new ElementDateTimeProperties[] { dateTime };
        }

        /// <summary>
        /// A boolean field has a single property, its output type, plus at most one formula.
        /// </summary>
        internal static ElementBooleanProperties[] extractBooleanProperties(BooleanFieldFormat format)
        {
            List<PropertyFormula> formulas = new List<PropertyFormula>();
            ElementBooleanProperties boolean = new ElementBooleanProperties();
            boolean.OutputType = Utils.createValueHolderInt((int)format.OutputFormat);
            addFormula(formulas, format.ConditionFormulas[CrBooleanFieldFormatConditionFormulaTypeEnum.crBooleanFieldFormatConditionFormulaTypeOutputFormat], "output type");
            boolean.PropertyFormula = formulas.ToArray();
            return new ElementBooleanProperties[] { boolean };
        }
    }
}
