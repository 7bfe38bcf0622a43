/*
 * Turns one cross-tab report object into an Element tree: summary fields, cross-tab properties, a
 * grand-total row and column, a row or column element for each group whose options can be read,
 * and a grid of cells. fill reads counts, summaries, group options and colors through the
 * print-engine API, using the object's position in its section, and reads the cell-margin flag
 * from the SDK object by reflection. From the object's size and those counts it derives one label
 * width, label height and margin, and the helpers place every child from them. Cells refer to
 * summaries by the ids crosstabsum0, crosstabsum1 and so on that fill assigns, so both numberings
 * must stay in step.
 */
using ReportReader;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.ReportAppServer.DataDefModel;
using static CRPrintEngine.PrintEngine;
using System.Runtime.InteropServices;


namespace ReportReader
{
    /// <summary>
    /// fill is the only public method; the helpers take every coordinate and size as arguments and
    /// keep no state of their own.
    /// </summary>
    class CrossTabStructureCreator : ElementStructureFiller
    {
        /// <summary>
        /// Supplies oldApiID for every print-engine call, the lookup in Utils.getElementIndex and
        /// the DataDefController used to resolve field names.
        /// </summary>
        private ReportReaderContext context;
        internal CrossTabStructureCreator(ReportReaderContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Fills el from obj, which is expected to be a cross-tab. The steps run in this order
        /// because the kept summary count and the margin feed the layout. el.SummaryFields,
        /// el.Element1 and, when readable, el.CrossTabProperties are replaced rather than merged.
        /// </summary>
        public void fill(Element el, ReportObject obj)
        { 

            // Index of the object within its section; together with SectionCode it finds the same
            // object through the print engine.
            short obj_index = Utils.getElementIndex(obj, this.context);
           
            int oldAPIindex_crossTab = CRPrintEngine.PrintEngine.getNthObjectInSection(this.context.oldApiID, (short)obj.SectionCode, obj_index);
            // obj_cr is used only for the GridFormat lookup below.
            CrossTabObject obj_cr = obj as CrossTabObject;

            // The last argument selects columns (1) or rows (0); getCrossTabGroupOptions below
            // uses the same selectors.
            int numColumnGroups = CRPrintEngine.PrintEngine.getNumberOfGroupsInCrossTabObject(this.context.oldApiID, oldAPIindex_crossTab, 1);
            int numRowGroups = CRPrintEngine.PrintEngine.getNumberOfGroupsInCrossTabObject(this.context.oldApiID, oldAPIindex_crossTab, 0);
            int numSummaries = CRPrintEngine.PrintEngine.getNumberOfSummariesInCrossTab(this.context.oldApiID, oldAPIindex_crossTab);

            List<Field> rfields = new List<Field>();
            CRPrintEngine.PrintEngine.CrossTabSumInfo info;
            string referenceName;
            Field f;

            // Each summary is fetched by index into a fresh struct whose StructSize is set to its
            // marshalled size before the call.
            for (short i = 0; i < numSummaries; i++)
            {
                info = new CrossTabSumInfo();
                info.StructSize = (short)Marshal.SizeOf(info);
                CRPrintEngine.PrintEngine.getCrossTabSumInfo(this.context.oldApiID, oldAPIindex_crossTab, i, ref info);
                referenceName = info.refname;
                // Summaries without a reference name are skipped, and createField drops the
                // no-summary placeholder too. The kept fields are numbered in turn, as the cells
                // reference them.
                if (referenceName != null && referenceName.Length > 0)
                {
                    f = createField("crosstabsum" + rfields.Count, info);
                    if (f != null)
                    {
                        rfields.Add(f);
                    }
                }
            }
            // From here numSummaries counts only the kept fields, so the layout and the per-cell
            // references match the ids crosstabsum0 to crosstabsum(n-1). Example: if summary 0 is
            // skipped and 1 and 2 are kept, they become crosstabsum0 and crosstabsum1 and
            // numSummaries is 2.
            numSummaries = rfields.Count;
            ElementSummaryFields sfs = new ElementSummaryFields();
            sfs.Field = rfields.ToArray();
            // A single ElementSummaryFields wraps all kept fields and may hold none.
            el.SummaryFields = new ElementSummaryFields[1] { sfs };

            CrossTabInfo crossTabInfo = new CrossTabInfo();
            crossTabInfo.StructSize = (short)Marshal.SizeOf(crossTabInfo);
            // Properties are set only when the print engine reports success; otherwise
            // el.CrossTabProperties is left as it was.
            if (CRPrintEngine.PrintEngine.getCrossTabInfo(this.context.oldApiID, oldAPIindex_crossTab, ref crossTabInfo))
            {
                ElementCrossTabProperties crossTabProperties = new ElementCrossTabProperties();
                crossTabProperties.Type = Utils.createValueHolderInt(49);
                crossTabProperties.ShowGrid = Utils.createValueHolderBoolean(crossTabInfo.showGrid != 0);
                crossTabProperties.SuppressColumnGrandTotals = Utils.createValueHolderBoolean(crossTabInfo.suppressTotalsCol != 0);
                crossTabProperties.SuppressRowGrandTotals = Utils.createValueHolderBoolean(crossTabInfo.suppressTotalsRow != 0);
                crossTabProperties.SuppressEmptyRows = Utils.createValueHolderBoolean(crossTabInfo.suppressEmptyRow != 0);
                crossTabProperties.SuppressEmptyColumns = Utils.createValueHolderBoolean(crossTabInfo.suppressEmptyColumn != 0);
                crossTabProperties.RepeatRowLabels = Utils.createValueHolderBoolean(crossTabInfo.repeatRowLabels != 0);
                el.CrossTabProperties = new ElementCrossTabProperties[1] { crossTabProperties };
            }
            

            //dotNET 13.9 is the first version (over 13.1) that property F31 is exposed in .net sdk but not C# sdk. GridFormat replace F31 as our prefered interface.
            //Need to call cross tab object from SDK to check enableShowCellMargins instead of LegacyCSO since that needs to show F31 property.
            var crossTabFormatProp = typeof(ISCRCrossTabObject).GetProperty("CrossTabFormat");
            bool isShowCellMargins = false;
            // Looking the property up by name lets the same code run whether the interface
            // declares CrossTabFormat or only GridFormat; any value that is not a bool leaves the
            // flag false.
            if (crossTabFormatProp != null)
            {
                // GetValue runs on obj through the interface property; CrossTabStyle and
                // EnableShowCellMargins are then read by name from whatever runtime types come
                // back.
                var crossTabFormatObj = crossTabFormatProp.GetValue(obj, null);
                var crossTabStyle = crossTabFormatObj.GetType().GetProperty("CrossTabStyle").GetValue(crossTabFormatObj, null);
                var enableshowcellmargins = crossTabStyle.GetType().GetProperty("EnableShowCellMargins").GetValue(crossTabStyle, null);
                if (enableshowcellmargins is bool)
                {
                    isShowCellMargins = (bool)enableshowcellmargins;
                }
            }
            else
            {
                // The same flag is read here from GridFormat on obj_cr.
                var gridFormatProp = typeof(ISCRCrossTabObject).GetProperty("GridFormat");
                var gridFormatObj = gridFormatProp.GetValue(obj_cr, null);
                var enableshowcellmargins = gridFormatObj.GetType().GetProperty("EnableShowCellMargins").GetValue(gridFormatObj, null);
                if (enableshowcellmargins is bool)
                {
                    isShowCellMargins = (bool)enableshowcellmargins;
                }
            }
            // The margin, 100 units or 0, pads each label and cell on every side, so the layout
            // counts it twice per band.
            int margin = isShowCellMargins ? 100 : 0;

            // Example with 1 column group, 2 row groups, 1 summary, margin 0, width 400 and height
            // 300: numLabelHeights = 1 + 3*1 = 4, numMarginBands = (1 + 3)*2 = 8, labelWidth =
            // 400/(1+1+2) = 100, labelHeight = 300/4 = 75, rowWidth = 200, rowHeight = 75,
            // totalLabelHeight = 75.
            short numLabelHeights = (short)(Math.Max(numColumnGroups, 1) + (numRowGroups + 1) * Math.Max(numSummaries, 1));
            short numMarginBands = (short)((Math.Max(numColumnGroups, 1) + (numRowGroups + 1)) * 2);
            // Integer division drops any remainder, so the children may not fill obj exactly.
            int labelWidth = obj.Width / (numColumnGroups + 1 + Math.Max(numRowGroups, 1));
            int labelHeight = (obj.Height - (numMarginBands * margin)) / numLabelHeights;
            int rowWidth = labelWidth * Math.Max(numRowGroups, 1);
            // A row holds one label height per summary, at least one, plus its two margins;
            // totalLabelHeight stacks one such band per column group above the cells.
            int rowHeight = labelHeight * Math.Max(numSummaries, 1) + (margin * 2);
            int totalLabelHeight = Math.Max(numColumnGroups, 1) * (labelHeight + margin * 2);

            List<Element> children = new List<Element>();
            // Row index 0 is the grand-total row, which createCrossTabRowElement places below
            // every group row, at Top + totalLabelHeight + rowHeight*numRowGroups.
            Element crosstabRowElement = createCrossTabRowElement(obj, numRowGroups, margin, rowWidth, rowHeight, totalLabelHeight, 0);
            crosstabRowElement.Element1 = new Element[] { createCrossTabTotalLabel(obj.Left + margin, obj.Top + totalLabelHeight + (rowHeight * numRowGroups + margin), rowWidth - 2 * margin, rowHeight - 2 * margin) };
            ElementBorderProperties rowTotAttr = new ElementBorderProperties();
            rowTotAttr.BackgroundColor = Utils.createValueHolderInt(crossTabInfo.colorTotalsRow);
            crosstabRowElement.BorderProperties = new ElementBorderProperties[1] { rowTotAttr };
            children.Add(crosstabRowElement);

            //Rows
            for (int i = 1; i <= numRowGroups; i++)
            {
                // Row groups are numbered from 1; a group whose options cannot be read gets no row
                // element, but its space stays in the layout.
                CRPrintEngine.PrintEngine.CrossTabGroupOptions groupOptions = new CrossTabGroupOptions();
                groupOptions.StructSize = (short)Marshal.SizeOf(groupOptions);
                if (CRPrintEngine.PrintEngine.getCrossTabGroupOptions(this.context.oldApiID, oldAPIindex_crossTab, 0, i, ref groupOptions))
                {
                    // Group i sits rowHeight*(numRowGroups - i) below the top of the row area, so
                    // the last group is topmost and group 1 sits just above the grand-total row.
                    crosstabRowElement = createCrossTabRowElement(obj, numRowGroups, margin, rowWidth, rowHeight, totalLabelHeight, i);

                    // The group label fills label column i-1 from the top of the row area down
                    // through its own row, spanning numRowGroups - i + 1 rows; with 2 row groups,
                    // group 1's label is 2 rows tall and group 2's is 1.
                    int fieldX = obj.Left + ((i - 1) * labelWidth) + margin;
                    int fieldY = obj.Top + totalLabelHeight + margin;
                    int fieldWidth = labelWidth - 2 * margin;
                    int fieldHeight = rowHeight * (numRowGroups - i + 1) - 2 * margin;
                    Element fieldElement = createCrossTabField(fieldX, fieldY, fieldWidth, fieldHeight, 51, groupOptions);

                    // The subtotal label starts one column right of the group label, on the
                    // group's own row, and spans the remaining numRowGroups - i label columns; for
                    // the last group that width is 0 less the margins.
                    fieldX = obj.Left + (i * labelWidth) + margin;
                    fieldY = obj.Top + totalLabelHeight + (rowHeight * (numRowGroups - i)) + margin;
                    fieldWidth = labelWidth * (numRowGroups - i) - (2 * margin);
                    fieldHeight = rowHeight - 2 * margin;
                    Element totalElement = createCrossTabTotalLabel(fieldX, fieldY, fieldWidth, fieldHeight);
                    crosstabRowElement.Element1 = new Element[] { fieldElement, totalElement };
                    ElementCrossTabRowProperties attributes = new ElementCrossTabRowProperties();
                    attributes.SuppressSubTotal = Utils.createValueHolderBoolean(groupOptions.suppressSubTotal != 0);
                    attributes.SuppressGroupLabel = Utils.createValueHolderBoolean(groupOptions.suppressLabel != 0);
                    crosstabRowElement.CrossTabRowProperties = new ElementCrossTabRowProperties[1] { attributes };
                    ElementBorderProperties borderFormat = new ElementBorderProperties();
                    borderFormat.BackgroundColor = Utils.createValueHolderInt(groupOptions.color);
                    crosstabRowElement.BorderProperties = new ElementBorderProperties[1] { borderFormat };
                    // The element refers to the group field by the formula-form name the print
                    // engine returned.
                    Reference reference = new Reference();
                    reference.value = groupOptions.name;
                    reference.type = "field";
                    crosstabRowElement.Reference = new Reference[1] { reference };
                    children.Add(crosstabRowElement);
                }
            }

            // Grand-total column: right of every column group, at Left + rowWidth +
            // labelWidth*numColumnGroups, and as tall as all column label bands.
            Element crosstabColumnElement = new Element();
            crosstabColumnElement.type = "CrosstabColumn";
            crosstabColumnElement.x_position = (obj.Left + rowWidth + (labelWidth * numColumnGroups)).ToString();
            crosstabColumnElement.y_position = obj.Top.ToString();
            crosstabColumnElement.width = labelWidth.ToString();
            crosstabColumnElement.height = totalLabelHeight.ToString();
            crosstabColumnElement.Element1 = new Element[] { createCrossTabTotalLabel(obj.Left + rowWidth + (labelWidth * numColumnGroups) + margin, obj.Top + margin, labelWidth - 2 * margin, totalLabelHeight - 2 * margin) };
            ElementBorderProperties columnTotAttr = new ElementBorderProperties();
            columnTotAttr.BackgroundColor = Utils.createValueHolderInt(crossTabInfo.colorTotalsColumn);
            crosstabColumnElement.BorderProperties = new ElementBorderProperties[1] { columnTotAttr };
            children.Add(crosstabColumnElement);

            for (int i = 1; i <= numColumnGroups; i++)
            {
                CRPrintEngine.PrintEngine.CrossTabGroupOptions groupOptions = new CrossTabGroupOptions();
                groupOptions.StructSize = (short)Marshal.SizeOf(groupOptions);
                // Column groups use selector 1; as with rows, a group whose options cannot be read
                // is left out.
                if (CRPrintEngine.PrintEngine.getCrossTabGroupOptions(this.context.oldApiID, oldAPIindex_crossTab, 1, i, ref groupOptions))
                {
                    crosstabColumnElement = createCrossTabColumnElement(obj, rowWidth, labelWidth, numColumnGroups, totalLabelHeight, i);

                    int fieldX = obj.Left + rowWidth + margin;
                    // The group label sits in band i-1 from the top, each band being labelHeight
                    // plus two margins, and spans numColumnGroups - i + 1 label columns right of
                    // the row labels. With 3 groups, group 1's label is 3 columns wide in the top
                    // band, group 3's is 1 column in the third.
                    int fieldY = obj.Top + ((i - 1) * (labelHeight + (2 * margin))) + margin;
                    int fieldWidth = labelWidth * (numColumnGroups - i + 1) - 2 * margin;
                    int fieldHeight = labelHeight;
                    Element fieldElement = createCrossTabField(fieldX, fieldY, fieldWidth, fieldHeight, 52, groupOptions);

                    // The subtotal label takes the group's own column and the numColumnGroups - i
                    // bands below its label, down to the cells.
                    fieldX = obj.Left + rowWidth + ((numColumnGroups - i) * labelWidth) + margin;
                    fieldY = obj.Top + ((labelHeight + (2 * margin)) * i) + margin;
                    fieldWidth = labelWidth - 2*margin;
                    fieldHeight = labelHeight*(numColumnGroups - i) + (2 *margin * (numColumnGroups - i - 1));
                    Element totalElement = createCrossTabTotalLabel(fieldX, fieldY, fieldWidth, fieldHeight);
                    
                    crosstabColumnElement.Element1 = new Element[] { fieldElement, totalElement };
                    ElementCrossTabColumnProperties attributes = new ElementCrossTabColumnProperties();
                    attributes.SuppressSubTotal = Utils.createValueHolderBoolean(groupOptions.suppressSubTotal != 0);
                    attributes.SuppressGroupLabel = Utils.createValueHolderBoolean(groupOptions.suppressLabel != 0);
                    crosstabColumnElement.CrossTabColumnProperties = new ElementCrossTabColumnProperties[1] { attributes };
                    ElementBorderProperties borderFormat = new ElementBorderProperties();
                    borderFormat.BackgroundColor = Utils.createValueHolderInt(groupOptions.color);
                    crosstabColumnElement.BorderProperties = new ElementBorderProperties[1] { borderFormat };
                    Reference reference = new Reference();
                    reference.value = groupOptions.name;
                    reference.type = "field";
                    crosstabColumnElement.Reference = new Reference[1] { reference };

                    children.Add(crosstabColumnElement);
                }
            }

            //Cells
            int cellX = obj.Left + rowWidth;
            // Cells start at the corner below the column labels and right of the row labels.
            int cellY = obj.Top + totalLabelHeight;
            // (numColumnGroups + 1) by (numRowGroups + 1) cells, totals included; column i is i
            // label widths right and row j is j row heights down. With 1 column group and 2 row
            // groups that is 6 cells.
            for (int i = 0; i <= numColumnGroups; i++)
            {
                for (short j = 0; j <= numRowGroups; j++)
                {
                    children.Add(createCrossTabCell(numSummaries, j, i, cellX, cellY, labelWidth, labelHeight, rowHeight, margin));
                }
            }

            el.Element1 = children.ToArray();
        }

        /// <summary>
        /// Builds one cell of segmentWidth by rowHeight holding a field element for each summary,
        /// stacked one segmentHeight apart inside the margins; sumCount 0 yields a cell with no
        /// fields.
        /// </summary>
        private static Element createCrossTabCell(int sumCount, int row, int column, int x, int y, int segmentWidth, int segmentHeight, int rowHeight, int margin)
        {
            Element cell = new Element();
            cell.type = "CrosstabCell";
            cell.x_position = (x + (column * segmentWidth)).ToString();
            cell.y_position = (y + (row * rowHeight)).ToString();
            cell.width = segmentWidth.ToString();
            cell.height = rowHeight.ToString();
            ElementCrossTabCellProperties attributes = new ElementCrossTabCellProperties();
            attributes.MarginX = Utils.createValueHolderInt(margin);
            attributes.MarginY = Utils.createValueHolderInt(margin);
            cell.CrossTabCellProperties = new ElementCrossTabCellProperties[1] { attributes };

            List<Element> fields = new List<Element>();
            for (short i = 0; i < sumCount; i++)
            {
                Element element = new Element();
                element.type = "FieldElement";
                element.x_position = (x + (column * segmentWidth) + margin).ToString();
                element.y_position = (y + (row * rowHeight) + (i * segmentHeight) + margin).ToString();
                element.width = (segmentWidth - 2 * margin).ToString();
                element.height = segmentHeight.ToString();
                Reference reference = new Reference();
                reference.name = "field";
                reference.type = "SummaryField";
                // Must match the ids fill assigns, crosstabsum plus the kept index, here with a
                // leading #.
                reference.value = "#crosstabsum" + i;
                element.Reference = new Reference[1] { reference };
                fields.Add(element);
            }
            cell.Element1 = fields.ToArray();

            return cell;
        }

        /// <summary>
        /// Builds the label of a group field; options.name is resolved to an ISCRField to get the
        /// reference type.
        /// </summary>
        private Element createCrossTabField(int x, int y, int width, int height, short groupType, CRPrintEngine.PrintEngine.CrossTabGroupOptions options)
        {
            Element element = new Element();
            element.type = "FieldElement";
            element.x_position = x.ToString();
            element.y_position = y.ToString();
            element.width = width.ToString();
            element.height = height.ToString();

            //options.name is a formula form reference
            ISCRField field = this.context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(options.name);
            Field groupField = new Field();
            groupField.type = "GroupNameField";
            groupField.Reference = new Reference[1] {Utils.createFieldReference("id", Utils.getReferenceFieldType(field), options.name)};

            // For date, time and date-time fields only, PrintSection keeps the low four bits of
            // the print engine's printSection value.
            if (field.Type == CrFieldValueTypeEnum.crFieldValueTypeTimeField ||
                field.Type == CrFieldValueTypeEnum.crFieldValueTypeDateTimeField ||
                field.Type == CrFieldValueTypeEnum.crFieldValueTypeDateField)
            {
                groupField.PrintSection = Utils.createValueHolderInt(options.printSection & 15);
            }
            element.Field = new Field[1] { groupField };

            return element;
        }

        /// <summary>
        /// columnIndex is the column group number; group colCount sits right next to the row
        /// labels and group 1 sits next to the grand-total column.
        /// </summary>
        private static Element createCrossTabColumnElement(ReportObject obj, int rowWidth, int segmentWidth, int colCount, int colHeight, int columnIndex)
        {
            Element element = new Element();
            element.type = "CrosstabColumn";
            element.x_position = (obj.Left + rowWidth + (segmentWidth * (colCount - columnIndex))).ToString();
            element.y_position = obj.Top.ToString();
            element.width = segmentWidth.ToString();
            element.height = colHeight.ToString();
            return element;
        }

        private static Element createCrossTabRowElement(ReportObject obj, int rowCount, int margin, int rowWidth, int rowHeight, int colHeight, int rowIndex)
        {
            Element element = new Element();
            element.type = "CrosstabRow";
            element.x_position = obj.Left.ToString();
            element.y_position = (obj.Top + colHeight + (rowHeight * (rowCount - rowIndex))).ToString();
            element.width = rowWidth.ToString();
            element.height = rowHeight.ToString();
            return element;
        }

        /// <summary>
        /// Builds a Text element whose single paragraph holds the literal word Total; fill uses it
        /// for every grand-total and subtotal label.
        /// </summary>
        private Element createCrossTabTotalLabel(int x, int y, int width, int height)
        {
            Element text = new Element();
            text.type = "Text";
            text.x_position = x.ToString();
            text.y_position = y.ToString();
            text.width = width.ToString();
            text.height = height.ToString();
            Element paragraph = new Element();
            paragraph.type = "Paragraph";
            Element textPart = new Element();
            textPart.type = "TextPart";
            textPart.TextData = Utils.createTextData("Total");
            paragraph.Element1 = new Element[] { textPart };
            text.Element1 = new Element[] { paragraph };
            return text;
        }

        /// <summary>
        /// Turns one print-engine summary into a SummaryField whose id and Name are both name and
        /// whose operation comes from info; the other settings are fixed values. A null return
        /// makes fill drop the summary.
        /// </summary>
        private Field createField(string name, CRPrintEngine.PrintEngine.CrossTabSumInfo info)
        {
            if (info.refname.Equals("{@No Summarized Fields}"))
            {
                return null;
            }

            Field field = new Field();
            field.type = "SummaryField";
            field.id = name;
            field.valueType = "6";//guess
            field.Name = Utils.createValueHolderString(name);
            field.Operation = Utils.createValueHolderInt(info.operationType);
            field.SummaryNth = Utils.createValueHolderInt(10);
            field.SummaryType = Utils.createValueHolderInt(0);
            field.GroupNumber = Utils.createValueHolderInt(0);
            field.ResetGroupNumber = Utils.createValueHolderInt(0);
            field.GroupNumberType = Utils.createValueHolderInt(0);
            field.ShowAsPercentValue = Utils.createValueHolderBoolean(false);

            ISCRField firstField = this.context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(info.refname);
            // A second reference, named 2ndField, is added only when refname2 is non-empty.
            if (info.refname2 == null || info.refname2.Length == 0)
            {
                field.Reference = new Reference[1] {
                    Utils.createFieldReference("id", Utils.getReferenceFieldType(firstField), info.refname)
                };
            } else
            {
                ISCRField secondField = this.context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(info.refname2);
                field.Reference = new Reference[2] {
                    Utils.createFieldReference("id", Utils.getReferenceFieldType(firstField), info.refname),
                    Utils.createFieldReference("2ndField", Utils.getReferenceFieldType(secondField), info.refname2)
                };
            }
            return field;
        }
    }
}
