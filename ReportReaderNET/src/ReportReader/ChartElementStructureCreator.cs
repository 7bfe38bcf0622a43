/*
 * Reads one chart object from a report and fills an Element with an ElementChart2Properties tree
 * describing it: titles, legend, plot style, dataset grouping, summary fields, markers, value
 * labels, number format and three axes. Settings come from two sources that are used side by side:
 * the report's ChartObject and its internal chart style, and the print engine API reached through
 * context.oldApiID, the object's section code and its element index. fill does all the work in one
 * pass and calls the private helpers, which turn the report's enum values into the strings the
 * output expects. Summary fields come from the print engine when it can supply them and from the
 * chart definition's data fields otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using System.Runtime.InteropServices;

namespace ReportReader
{
    class ChartElementStructureCreator : ElementStructureFiller
    {
        /// <summary>
        /// Treated as showing both the label and the value: the ShowValue and ShowLabel flags in
        /// fill are both set when the chart's data point setting equals this value.
        /// </summary>
        private const CrChartDataPointEnum ChartDataPointShowLabelAndValue = (CrChartDataPointEnum)4;

        /// <summary>
        /// Supplies oldApiID for every print engine call and the helpers used to find the element
        /// index and to resolve fields.
        /// </summary>
        private ReportReaderContext context;
        /// <summary>
        /// Holds the report client document taken from the context when the creator is built.
        /// </summary>
        private CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument doc;

        public ChartElementStructureCreator(ReportReaderContext context)
        {
            // The context is kept for later fill calls; each call rereads from it all the state it
            // needs.
            this.context = context;
            doc = context.NewReportClientDocument;
        }

        /// <summary>
        /// Builds the whole chart description for obj and sets it on el. obj must be a ChartObject,
        /// because the result of the cast is dereferenced without a check. Each
        /// getGraphTextDefaultOption call passes a different selector, and the result of each one
        /// decides only the property next to it.
        /// </summary>
        public void fill(Element el, CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject obj)
        {
            // StructSize is set to the marshaled size of the struct before it is passed by ref to
            // the native call.
            CRPrintEngine.PrintEngine.GraphDataInfo graphDataInfo = new CRPrintEngine.PrintEngine.GraphDataInfo() { StructSize = (short)Marshal.SizeOf(typeof(CRPrintEngine.PrintEngine.GraphDataInfo)) };
            const short CR_FIELDSELECT_FORALL = 2;
            // Default used when getGraphData fails. getDatasetType picks a "ForAllRecords" dataset
            // only when the value is 0, so keeping 2 leads to the "ForEachRecord" variant when the
            // chart has no condition fields.
            short fieldSelectType = CR_FIELDSELECT_FORALL;

            // On success the chart's own field select setting replaces the default.
            if (CRPrintEngine.PrintEngine.getGraphData(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), ref graphDataInfo))
            {
                fieldSelectType = graphDataInfo.chartFieldSelect;
            }

            // The cast gives null for any other report object, and the next line would then throw.
            ChartObject chartObj = obj as ChartObject;
            ChartTextOptions textOptions = chartObj.ChartStyle.TextOptions;

            ElementChart2Properties elementChart2Properties = new ElementChart2Properties();

            elementChart2Properties.Header = new ElementChart2PropertiesHeader();
            elementChart2Properties.Header.title = textOptions.Title;
            // One flag is reused for every auto-title query. Its value is read only in the success
            // branch of the call that just wrote it.
            bool autoOption = false;
            if (CRPrintEngine.PrintEngine.getGraphTextDefaultOption(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), 0, ref autoOption))
            {
                // bool.ToString writes "True" or "False" with a capital letter, while the failure
                // branch below writes lowercase "false".
                elementChart2Properties.Header.showAutoTitle = autoOption.ToString();
            }
            else
            {
                elementChart2Properties.Header.showAutoTitle = "false";
            }
            // Header, subtitle and footnote each take their text and font from the chart's text
            // options, and only the auto-title flag from the print engine.
            elementChart2Properties.Header.FontProperties = TextElementStructureCreator.extractFontProperties(context, textOptions.TitleFont, false);
            elementChart2Properties.Subtitle = new ElementChart2PropertiesSubtitle();
            elementChart2Properties.Subtitle.title = textOptions.Subtitle;
            // Same pattern as the header, with selector 1 for the subtitle.
            if (CRPrintEngine.PrintEngine.getGraphTextDefaultOption(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), 1, ref autoOption))
            {
                elementChart2Properties.Subtitle.showAutoTitle = autoOption.ToString();
            }
            else
            {
                elementChart2Properties.Subtitle.showAutoTitle = "false";
            }
            elementChart2Properties.Subtitle.FontProperties = TextElementStructureCreator.extractFontProperties(context, textOptions.SubtitleFont, false);
            elementChart2Properties.Footnote = new ElementChart2PropertiesFootnote();
            elementChart2Properties.Footnote.title = textOptions.Footnote;
            // Same pattern again, with selector 2 for the footnote.
            if (CRPrintEngine.PrintEngine.getGraphTextDefaultOption(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), 2, ref autoOption))
            {
                elementChart2Properties.Footnote.showAutoTitle = autoOption.ToString();
            }
            else
            {
                elementChart2Properties.Footnote.showAutoTitle = "false";
            }
            elementChart2Properties.Footnote.FontProperties = TextElementStructureCreator.extractFontProperties(context, textOptions.FootnoteFont, false);

            elementChart2Properties.Orientation = new ValueHolderString();
            // Orientation is always written as horizontal, whatever the chart's settings are.
            elementChart2Properties.Orientation.value = "horizontal";

            // legend
            ISCRChartStyleInternal chartStyleInternal = chartObj.ChartStyle as ISCRChartStyleInternal;
            // The internal chart style comes from an as-cast and is used without a null check. It
            // supplies the legend position, markers, data point display, number format, gridlines
            // and series range.
            elementChart2Properties.Legend = new ElementChart2PropertiesLegend();
            elementChart2Properties.Legend.placement = getLegendPlacement(chartStyleInternal.LegendPosition);
            ElementChart2PropertiesLegendLabel legendLabel = new ElementChart2PropertiesLegendLabel();
            // One legend label is always written, with no fields set beyond its defaults.
            elementChart2Properties.Legend.Label = new ElementChart2PropertiesLegendLabel[1] { legendLabel };

            // plot element
            elementChart2Properties.Plot = new ElementChart2PropertiesPlot();
            // The style string depends on both the chart type and its subtype; see getChartStyle.
            elementChart2Properties.Plot.style = getChartStyle(chartStyleInternal);
            // Coloring by series is always written as false.
            elementChart2Properties.Plot.ColorBySeries = Utils.createValueHolderBoolean(false);
            ElementChart2PropertiesPlotDataset dataset = new ElementChart2PropertiesPlotDataset();
            // The dataset type depends on the chart type, the number of condition fields and the
            // field select value read above.
            dataset.type = getDatasetType(chartObj, fieldSelectType);
            Fields conditionFields = chartObj.ChartDefinition.ConditionFields;
            // The first condition field becomes the category group. With one condition field, only
            // the category group is written and the series group is left unset.
            if (conditionFields.Count > 0)
            {
                dataset.Groups = new ElementChart2PropertiesPlotDatasetGroups();
                GroupProperties categoryGroups = new GroupProperties();
                // The reference uses the field's formula form with its brackets trimmed, and the
                // reference type is derived from the field.
                categoryGroups.Reference = new Reference[1] { Utils.createFieldReference("id", Utils.getReferenceFieldType(conditionFields[0]), Utils.trimAwayBrackets(conditionFields[0].FormulaForm)) };
                if (conditionFields[0].Type == CrFieldValueTypeEnum.crFieldValueTypeTimeField)
                {
                    // Time fields get PrintSection 10 and date or date-time fields get 4. For any
                    // other type PrintSection is left unset.
                    categoryGroups.PrintSection = Utils.createValueHolderInt(10);
                }
                else if (conditionFields[0].Type == CrFieldValueTypeEnum.crFieldValueTypeDateField || conditionFields[0].Type == CrFieldValueTypeEnum.crFieldValueTypeDateTimeField)
                {
                    categoryGroups.PrintSection = Utils.createValueHolderInt(4);
                }
                // Each group list holds exactly one group.
                dataset.Groups.CategoryGroup = new GroupProperties[1] { categoryGroups };
            }
            // The second condition field becomes the series group. dataset.Groups already exists
            // at this point, because a count above 1 also passed the check above. Condition fields
            // after the second are ignored here.
            if (conditionFields.Count > 1)
            {
                GroupProperties seriesGroups = new GroupProperties();
                seriesGroups.Reference = new Reference[1] { Utils.createFieldReference("id", Utils.getReferenceFieldType(conditionFields[1]), Utils.trimAwayBrackets(conditionFields[1].FormulaForm)) };
                if (conditionFields[1].Type == CrFieldValueTypeEnum.crFieldValueTypeTimeField)
                {
                    // The same time and date PrintSection rule as for the category group.
                    seriesGroups.PrintSection = Utils.createValueHolderInt(10);
                }
                else if (conditionFields[1].Type == CrFieldValueTypeEnum.crFieldValueTypeDateField || conditionFields[1].Type == CrFieldValueTypeEnum.crFieldValueTypeDateTimeField)
                {
                    seriesGroups.PrintSection = Utils.createValueHolderInt(4);
                }
                dataset.Groups.SeriesGroup = new GroupProperties[1] { seriesGroups };
            }
            List<Field> dataFieldList = new List<Field>();
            short index = Utils.getElementIndex(obj, context);
            // The print engine reports how many summary fields the chart has, and -1 sends the
            // code to the chart definition's data fields instead.
            short numberOfFields = CRPrintEngine.PrintEngine.getNGraphSummaryFields(context.oldApiID, (short)obj.SectionCode, index);
            if (numberOfFields == -1)
            {
                // The list is still empty here, so the new API supplies every summary field.
                readFromNewApi(chartObj, dataFieldList);
            }
            else
            {
                // Summary fields are read by index from the print engine. An index whose info call
                // fails is skipped without adding anything.
                for (short i = 0; i < numberOfFields; i++)
                {
                    // As with the graph data struct, StructSize must hold the marshaled size
                    // before the native call.
                    CRPrintEngine.PrintEngine.GraphSummaryFieldInfo graphSummaryFieldInfo = new CRPrintEngine.PrintEngine.GraphSummaryFieldInfo() { StructSize = (short)Marshal.SizeOf(typeof(CRPrintEngine.PrintEngine.GraphSummaryFieldInfo)) };
                    if (CRPrintEngine.PrintEngine.getNthGraphSummaryFieldInfo(context.oldApiID, (short)obj.SectionCode, index, i, ref graphSummaryFieldInfo))
                    {
                        Field field = new Field();
                        string name = Utils.trimAwayBrackets(graphSummaryFieldInfo.dbReferenzFeld);
                        // A field with an empty name after trimming throws away every field
                        // collected so far and rebuilds the whole list from the new API. For
                        // example, if the third of four fields has no name, the first two are
                        // dropped and the loop stops.
                        if (name.Length == 0)
                        {
                            dataFieldList.Clear();
                            readFromNewApi(chartObj, dataFieldList);
                            break;
                        }
                        field.Name = Utils.createValueHolderString(name);
                        field.type = "SummaryField";
                        // The field is looked up by its untrimmed formula form, and its Type and
                        // Kind then give the value type and the reference type.
                        ISCRField dfield = context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(graphSummaryFieldInfo.dbReferenzFeld);
                        field.valueType = Utils.getValueType(dfield.Type).ToString();
                        List<Reference> referenceList = new List<Reference>();
                        referenceList.Add(Utils.createFieldReference("id", Utils.getReferenceFieldType(dfield.Kind), name));
                        field.Reference = referenceList.ToArray();
                        // Only the operation comes from the print engine. Nth, summary type, field
                        // select, reset group number and group number type are fixed constants for
                        // every field read this way.
                        field.Operation = Utils.createValueHolderInt(graphSummaryFieldInfo.operationTyp);
                        field.SummaryNth = Utils.createValueHolderInt(1);
                        field.SummaryType = Utils.createValueHolderInt(2);
                        field.ChartFieldSelect = Utils.createValueHolderInt(2);
                        field.ResetGroupNumber = Utils.createValueHolderInt(0);
                        field.GroupNumberType = Utils.createValueHolderInt(0);
                        dataFieldList.Add(field);
                    }
                }
            }
            // An empty list gives an empty Sums array, not a null one.
            dataset.Sums = dataFieldList.ToArray();
            // The plot holds exactly one dataset.
            elementChart2Properties.Plot.Dataset = new ElementChart2PropertiesPlotDataset[1] { dataset };
            ElementChart2PropertiesPlotBackground plotBackground = new ElementChart2PropertiesPlotBackground();
            // The border's background color is cast to int and used as the plot background.
            plotBackground.color = (int)chartObj.Border.BackgroundColor;
            elementChart2Properties.Plot.Background = new ElementChart2PropertiesPlotBackground[] { plotBackground };
            ElementChart2PropertiesPlotItemShape itemShape = new ElementChart2PropertiesPlotItemShape();
            // Bubble and scatter charts always get shape "0", which is also what getItemShape
            // returns for a shape it does not list. Other chart types use the marker shape from
            // the chart style.
            if (chartObj.ChartStyle.Type == CrChartStyleTypeEnum.crChartStyleTypeBubble || chartObj.ChartStyle.Type == CrChartStyleTypeEnum.crChartStyleTypeXYScatter)
            {
                itemShape.type = "0";
            }
            else
            {
                itemShape.type = getItemShape(chartStyleInternal.MarkerShape);
            }
            // The marker size is taken from the style for every chart type, including bubble and
            // scatter.
            itemShape.size = getItemShapeSize(chartStyleInternal.MarkerSize);
            elementChart2Properties.Plot.ItemShape = new ElementChart2PropertiesPlotItemShape[1] { itemShape };
            // A data point setting of show value, or of the combined constant, turns on ShowValue.
            // Show label, or the combined constant, turns on ShowLabel, so the combined value sets
            // both flags and any other setting sets neither.
            elementChart2Properties.Plot.ShowValue = Utils.createValueHolderBoolean(chartStyleInternal.ChartDataPoint == CrChartDataPointEnum.crChartDataPointShowValue || chartStyleInternal.ChartDataPoint == ChartDataPointShowLabelAndValue);
            elementChart2Properties.Plot.ShowLabel = Utils.createValueHolderBoolean(chartStyleInternal.ChartDataPoint == CrChartDataPointEnum.crChartDataPointShowLabel || chartStyleInternal.ChartDataPoint == ChartDataPointShowLabelAndValue);
            // One plot label is always written, with no fields set beyond its defaults.
            ElementChart2PropertiesPlotLabel plotLabel = new ElementChart2PropertiesPlotLabel();
            elementChart2Properties.Plot.Label = new ElementChart2PropertiesPlotLabel[1] { plotLabel };
            // Only the number of decimal places is carried over from the data value number format.
            ChartFormat chartFormat = getChartFormat(chartStyleInternal.DataValueNumberFormat);
            elementChart2Properties.Plot.Format = new ChartFormat[1] { chartFormat };

            // Axises
            Axis primaryAxis = new Axis();
            // The category axis title uses auto-title selector 4.
            AxisAxisTitle primaryAxisTitle = new AxisAxisTitle();
            if (CRPrintEngine.PrintEngine.getGraphTextDefaultOption(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), 4, ref autoOption))
            {
                primaryAxisTitle.showAutoTitle = autoOption;
                // Both branches set showAutoTitleSpecified to true, so the flag is always marked
                // as present and is false whenever the query fails.
                primaryAxisTitle.showAutoTitleSpecified = true;
            }
            else
            {
                primaryAxisTitle.showAutoTitle = false;
                primaryAxisTitle.showAutoTitleSpecified = true;
            }
            primaryAxis.AxisTitle = new AxisAxisTitle[1] { primaryAxisTitle };
            AxisLabel primaryAxisLabel = new AxisLabel();
            // One empty label is always written for the category axis.
            primaryAxis.Label = new AxisLabel[1] { primaryAxisLabel };
            // Gridlines count as visible for major or both gridlines. None and minor
            // give false.
            primaryAxis.GridlinesVisible = Utils.createValueHolderBoolean(chartStyleInternal.GroupAxisXGridLine >= CrGridTypeEnum.crGridTypeMajor);
            // This axis takes its gridline setting from the group X axis.
            elementChart2Properties.Plot.CategoryAxis = new Axis[1] { primaryAxis };
            Axis dataAxis = new Axis();
            // The data axis title uses selector 6.
            AxisAxisTitle dataAxisTitle = new AxisAxisTitle();
            if (CRPrintEngine.PrintEngine.getGraphTextDefaultOption(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), 6, ref autoOption))
            {
                dataAxisTitle.showAutoTitle = autoOption;
                dataAxisTitle.showAutoTitleSpecified = true;
            }
            else
            {
                dataAxisTitle.showAutoTitle = false;
                dataAxisTitle.showAutoTitleSpecified = true;
            }
            dataAxis.AxisTitle = new AxisAxisTitle[1] { dataAxisTitle };
            // Same rule as the category axis: only major or both gridlines on the Y axis count as
            // visible.
            dataAxis.GridlinesVisible = Utils.createValueHolderBoolean(chartStyleInternal.AxisYGridLine >= CrGridTypeEnum.crGridTypeMajor);
            AxisLabel dataAxisLabel = new AxisLabel();
            dataAxis.Label = new AxisLabel[1] { dataAxisLabel };
            elementChart2Properties.Plot.DataAxis = new Axis[1] { dataAxis };
            // The series axis title uses selector 3.
            Axis seriesAxis = new Axis();
            AxisAxisTitle seriesAxisTitle = new AxisAxisTitle();
            if (CRPrintEngine.PrintEngine.getGraphTextDefaultOption(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context), 3, ref autoOption))
            {
                seriesAxisTitle.showAutoTitle = autoOption;
                seriesAxisTitle.showAutoTitleSpecified = true;
            }
            else
            {
                seriesAxisTitle.showAutoTitle = false;
                seriesAxisTitle.showAutoTitleSpecified = true;
            }
            seriesAxis.AxisTitle = new AxisAxisTitle[1] { seriesAxisTitle };
            // Automatic scaling and the min and max range come from the chart style's series
            // settings.
            seriesAxis.AutomaticScale = Utils.createValueHolderBoolean(chartStyleInternal.SeriesAutoRange);
            seriesAxis.GridlinesVisible = Utils.createValueHolderBoolean(chartStyleInternal.SeriesAxisGridLine >= CrGridTypeEnum.crGridTypeMajor);
            AxisRangeNumber axisRange = new AxisRangeNumber();
            // Both bounds are written as strings, even when automatic scaling is on.
            axisRange.lowerBound = chartStyleInternal.SeriesMinValue.ToString();
            axisRange.upperBound = chartStyleInternal.SeriesMaxValue.ToString();
            seriesAxis.RangeNumber = new AxisRangeNumber[1] { axisRange };
            elementChart2Properties.Plot.SeriesAxis = new Axis[1] { seriesAxis };

            // Any chart properties already on el are replaced by a single-entry array.
            el.Chart2Properties = new ElementChart2Properties[1] { elementChart2Properties };
        }

        /// <summary>
        /// Adds one Field per data field in the chart definition, in order. It only appends, so the
        /// caller must clear the list first when it already holds fields.
        /// </summary>
        private void readFromNewApi(ChartObject chartObj, List<Field> newDataFieldList)
        {
            Fields dataFields = chartObj.ChartDefinition.DataFields;
            foreach (ISCRField sumDataField in dataFields)
            {
                newDataFieldList.Add( Utils.createFieldFromSummaryField(sumDataField));
            }
        }

        /// <summary>
        /// Only the decimal count is kept, so currency, percent and plain formats with the same
        /// count give the same result. For example, PercentOneDecimal and OneDecimal both give 1. A
        /// format not listed here leaves NumberOfDecimalPlaces unset.
        /// </summary>
        private ChartFormat getChartFormat(CrNumberFormatEnum crNumberFormatEnum)
        {
            ChartFormat chartFormat = new ChartFormat();
            switch (crNumberFormatEnum)
            {
                case CrNumberFormatEnum.crNumberFormatCurrencyNoDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(0);
                    break;
                case CrNumberFormatEnum.crNumberFormatCurrencyTwoDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(2);
                    break;
                case CrNumberFormatEnum.crNumberFormatNoDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(0);
                    break;
                case CrNumberFormatEnum.crNumberFormatOneDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(1);
                    break;
                case CrNumberFormatEnum.crNumberFormatPercentNoDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(0);
                    break;
                case CrNumberFormatEnum.crNumberFormatPercentOneDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(1);
                    break;
                case CrNumberFormatEnum.crNumberFormatPercentTwoDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(2);
                    break;
                case CrNumberFormatEnum.crNumberFormatTwoDecimal:
                    chartFormat.NumberOfDecimalPlaces = Utils.createValueHolderInt(2);
                    break;
            }
            return chartFormat;
        }

        /// <summary>
        /// Returns a size factor as a string. Medium, and any value not listed, gives "1.0".
        /// </summary>
        private string getItemShapeSize(CrMarkerSizeEnum crMarkerSizeEnum)
        {
            switch (crMarkerSizeEnum)
            {
                case CrMarkerSizeEnum.crMarkerSizeLarge:
                    return "1.8";
                case CrMarkerSizeEnum.crMarkerSizeMediumLarge:
                    return "1.4";
                case CrMarkerSizeEnum.crMarkerSizeMediumSmall:
                    return "0.8";
                case CrMarkerSizeEnum.crMarkerSizeSmall:
                    return "0.5";
                default:
                    return "1.0";
            }
        }

        /// <summary>
        /// Returns a numeric shape code as a string. A shape not listed gives "0", the same code
        /// that fill uses for bubble and scatter charts.
        /// </summary>
        private string getItemShape(CrMarkerShapeEnum crMarkerShapeEnum)
        {
            switch (crMarkerShapeEnum)
            {
                case CrMarkerShapeEnum.crMarkerShapeCircle:
                    return "2";
                case CrMarkerShapeEnum.crMarkerShapeDiamond:
                    return "3";
                case CrMarkerShapeEnum.crMarkerShapeRectangle:
                    return "1";
                case CrMarkerShapeEnum.crMarkerShapeTriangle:
                    return "4";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Bottom center maps to BOTTOM and left maps to LEFT. Right, upper right and every other
        /// position all map to RIGHT.
        /// </summary>
        private string getLegendPlacement(CrLegendPositionEnum crLegendPositionEnum)
        {
            switch (crLegendPositionEnum)
            {
                case CrLegendPositionEnum.crLegendPositionBottomCenter:
                    return "LegendPlacement.BOTTOM";
                case CrLegendPositionEnum.crLegendPositionLeft:
                    return "LegendPlacement.LEFT";
                case CrLegendPositionEnum.crLegendPositionRight:
                case CrLegendPositionEnum.crLegendPositionUpperRight:
                    return "LegendPlacement.RIGHT";
                default:
                    return "LegendPlacement.RIGHT";
            }
        }

        /// <summary>
        /// Picks a dataset family from the chart type (Gantt, stock, XY for bubble and scatter, or
        /// the generic family) and a variant from the number of condition fields. With no condition
        /// fields, only fieldSelectType 0 gives "ForAllRecords"; any other value gives
        /// "ForEachRecord".
        /// </summary>
        private string getDatasetType(ChartObject chartObj, short fieldSelectType)
        {
            ChartStyle chartStyle = chartObj.ChartStyle;

            Fields conditionalFieldList = chartObj.ChartDefinition.ConditionFields;

            if (chartStyle.Type == CrChartStyleTypeEnum.crChartStyleTypeGantt)
            {
                // For Gantt charts a count of 2 gives the two-group dataset, and counts above 2
                // fall back to the one-group dataset.
                switch (conditionalFieldList.Count)
                {
                    case 0:
                        if (fieldSelectType == 0)
                        {
                            return "GanttForAllRecordsDataset";
                        }
                        else
                        {
                            return "GanttForEachRecordDataset";
                        }
                    case 1:
                        return "GanttOneGroupDataset";
                    case 2:
                        return "GanttTwoGroupsDataset";
                    default:
                        return "GanttOneGroupDataset";
                }
            }
            else
            if (chartStyle.Type == CrChartStyleTypeEnum.crChartStyleTypeStocked)
            {
                // Stock charts have no two-group variant, so any count of 1 or more gives
                // "StockOneGroupDataset".
                switch (conditionalFieldList.Count)
                {
                    case 0:
                        if (fieldSelectType == 0)
                        {
                            return "StockForAllRecordsDataset";
                        }
                        else
                        {
                            return "StockForEachRecordDataset";
                        }
                    case 1:
                        return "StockOneGroupDataset";
                    default:
                        return "StockOneGroupDataset";
                }
            }
            else
            if (chartStyle.Type == CrChartStyleTypeEnum.crChartStyleTypeBubble || chartStyle.Type == CrChartStyleTypeEnum.crChartStyleTypeXYScatter)
            {
                // Bubble and scatter share the XY family, which also has no two-group variant.
                switch (conditionalFieldList.Count)
                {
                    case 0:
                        if (fieldSelectType == 0)
                        {
                            return "XYForAllRecordsDataset";
                        }
                        else
                        {
                            return "XYForEachRecordDataset";
                        }
                    case 1:
                        return "XYOneGroupDataset";
                    default:
                        return "XYOneGroupDataset";
                }
            }
            else
            {
                // Every other chart type uses the generic family. For example, a bar chart with
                // two condition fields gives "TwoGroupsDataset", and one with three gives
                // "OneGroupDataset".
                switch (conditionalFieldList.Count)
                {
                    case 0:
                        if (fieldSelectType == 0)
                        {
                            return "ForAllRecordsDataset";
                        }
                        else
                        {
                            return "ForEachRecordDataset";
                        }
                    case 1:
                        return "OneGroupDataset";
                    case 2:
                        return "TwoGroupsDataset";
                    default:
                        return "OneGroupDataset";
                }
            }
        }

        /// <summary>
        /// Maps the chart type to a style family and the subtype to a member of it. The subtype is
        /// cast to the enum of the matching type, and a subtype that no case matches takes that
        /// type's default style.
        /// </summary>
        private string getChartStyle(ISCRChartStyleInternal chartStyle)
        {
            switch (chartStyle.Type)
            {
                case CrChartStyleTypeEnum.crChartStyleType3DRiser:
                    // Cut corners, octagon and pyramid have their own styles, and every other 3D
                    // riser subtype is written as a bar.
                    switch ((Cr3DRiserChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case Cr3DRiserChartStyleSubtypeEnum.cr3DRiserChartStyleSubtypeCutcorners:
                            return "Chart3DStyle.CUTCORNER";
                        case Cr3DRiserChartStyleSubtypeEnum.cr3DRiserChartStyleSubtypeOctagon:
                            return "Chart3DStyle.OCTAGON";
                        case Cr3DRiserChartStyleSubtypeEnum.cr3DRiserChartStyleSubtypePyramid:
                            return "Chart3DStyle.PYRAMID";
                        default:
                            return "Chart3DStyle.BAR";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleType3DSurface:
                    // Honeycomb and with-sides surfaces have their own styles, and any other
                    // subtype gives the plain surface.
                    switch ((Cr3DSurfaceChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case Cr3DSurfaceChartStyleSubtypeEnum.cr3DSurfaceChartStyleSubtypeHoneycomb:
                            return "Chart3DStyle.SURFACE_HONEYCOMB";
                        case Cr3DSurfaceChartStyleSubtypeEnum.cr3DSurfaceChartStyleSubtypeWithSides:
                            return "Chart3DStyle.SURFACE_SOLID";
                        default:
                            return "Chart3DStyle.SURFACE";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeArea:
                    // Percent and the two faked 3D subtypes have their own styles, and any other
                    // area subtype gives the 2D stacked style.
                    switch ((CrAreaChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case CrAreaChartStyleSubtypeEnum.crAreaChartStyleSubtypePercent:
                            return "AreaStyle.AREA2D_PERCENT";
                        case CrAreaChartStyleSubtypeEnum.crAreaChartStyleSubtypeFaked3DStacked:
                            return "AreaStyle.AREA3D_STACKED";
                        case CrAreaChartStyleSubtypeEnum.crAreaChartStyleSubtypeFaked3DPercent:
                            return "AreaStyle.AREA3D_PERCENT";
                        default:
                            return "AreaStyle.AREA2D_STACKED";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeBar:
                    // Any bar subtype not listed, including plain side by side, gives the 2D bar
                    // style.
                    switch ((CrBarChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case CrBarChartStyleSubtypeEnum.crBarChartStyleSubtypePercent:
                            return "BarStyle.BAR2D_PERCENT";
                        case CrBarChartStyleSubtypeEnum.crBarChartStyleSubtypeStacked:
                            return "BarStyle.BAR2D_STACKED";
                        case CrBarChartStyleSubtypeEnum.crBarChartStyleSubtypeFaked3DSideBySide:
                            return "BarStyle.BAR3D";
                        case CrBarChartStyleSubtypeEnum.crBarChartStyleSubtypeFaked3DPercent:
                            return "BarStyle.BAR3D_PERCENT";
                        case CrBarChartStyleSubtypeEnum.crBarChartStyleSubtypeFaked3DStacked:
                            return "BarStyle.BAR3D_STACKED";
                        default:
                            return "BarStyle.BAR2D";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeBubble:
                    // Bubble and scatter charts take their style from the type alone, with no
                    // subtype check.
                    return "XYStyle.BUBBLE";
                case CrChartStyleTypeEnum.crChartStyleTypeXYScatter:
                    return "XYStyle.SCATTER";
                case CrChartStyleTypeEnum.crChartStyleTypeDoughnut:
                    // Doughnut charts always map to the 2D ring style.
                    return "PieStyle.RING2D";
                case CrChartStyleTypeEnum.crChartStyleTypeLine:
                    // Stacked, percentage and marker variants have their own styles, and any other
                    // line subtype gives the plain line.
                    switch ((CrLineChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case CrLineChartStyleSubtypeEnum.crLineChartStyleSubtypeStacked:
                            return "LineStyle.LINE_STACKED";
                        case CrLineChartStyleSubtypeEnum.crLineChartStyleSubtypePercentage:
                            return "LineStyle.LINE_PERCENT";
                        case CrLineChartStyleSubtypeEnum.crLineChartStyleSubtypeWithMarkers:
                            return "LineStyle.LINE_MARKER";
                        case CrLineChartStyleSubtypeEnum.crLineChartStyleSubtypeStackedWithMarkers:
                            return "LineStyle.LINE_MARKER_STACKED";
                        case CrLineChartStyleSubtypeEnum.crLineChartStyleSubtypePercentageWithMarkers:
                            return "LineStyle.LINE_MARKER_PERCENT";
                        default:
                            return "LineStyle.LINE";
                    }
                break;
                case CrChartStyleTypeEnum.crChartStyleTypePie:
                    // Faked 3D regular and multiple pies have their own styles, and any other pie
                    // subtype gives the 2D pie.
                    switch ((CrPieChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case CrPieChartStyleSubtypeEnum.crPieChartStyleSubtypeFaked3DRegular:
                            return "PieStyle.PIE3D";
                        case CrPieChartStyleSubtypeEnum.crPieChartStyleSubtypeMultiple:
                            return "PieStyle.PIE3D_MULTIPLE";
                        default:
                            return "PieStyle.PIE2D";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeRadar:
                    // Only the stacked radar subtype has its own style; any other gives the plain
                    // polar style.
                    switch ((CrRadarChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case CrRadarChartStyleSubtypeEnum.crRadarChartStyleSubtypeStacked:
                            return "PolarStyle.POLAR_STACKED";
                        default:
                            return "PolarStyle.POLAR";
                    }
                break;
                case CrChartStyleTypeEnum.crChartStyleTypeStocked:
                    // Only high-low-open-close has its own stock style; any other subtype gives
                    // high-low.
                    switch ((CrStockedChartStyleSubtypeEnum)chartStyle.Subtype)
                    {
                        case CrStockedChartStyleSubtypeEnum.crStockedChartStyleSubtypeHighLowOpenClose:
                            return "StockStyle.STOCK_HIGH_LOW_OPEN_CLOSE";
                        default:
                            return "StockStyle.STOCK_HIGH_LOW";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeNumeric:
                    // Numeric charts switch on the raw integer subtype. 110 to 112 map to bar,
                    // line and area over numbers, 113 to 115 map to the same over dates, and any
                    // other value gives the number bar.
                    switch (chartStyle.Subtype)
                    {
                        case 110:
                            return "ContinuousBarStyle.BAR_NUMBER";
                        case 111:
                            return "ContinuousLineStyle.LINE_NUMBER";
                        case 112:
                            return "ContinuousAreaStyle.AREA_NUMBER";
                        case 113:
                            return "ContinuousBarStyle.BAR_DATE";
                        case 114:
                            return "ContinuousLineStyle.LINE_DATE";
                        case 115:
                            return "ContinuousAreaStyle.AREA_DATE";
                        default:
                            return "ContinuousBarStyle.BAR_NUMBER";
                    }
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeGantt:
                    // Gantt charts take their style from the type alone.
                    return "GanttChart.GANTT";
                // Gauge, funnel, histogram, user-defined, unknown and any unlisted chart type
                // leave the switch without a style and reach the final return.
                case CrChartStyleTypeEnum.crChartStyleTypeGauge:
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeFunnel:
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeHistogram:
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeUserDefined:
                    break;
                case CrChartStyleTypeEnum.crChartStyleTypeUnknown:
                    break;
                default:
                    break;
            }
            // Reached only by types that have no mapping, which all give "UNKNOWN".
            return "UNKNOWN";
        }
    }
}
