/*
 * Turns one section's report objects into Element records for the XML report model.
 * extractElements orders the objects as boxes, then lines, then everything else. For each object
 * it records the kind name and geometry and fills common properties, plus border and hyperlink
 * properties for anything that is not a line. It then passes the element to a kind-specific filler
 * from getStructureFiller. Each property group stores condition formulas as PropertyFormula
 * entries next to the plain values. For text objects, some values come from the older print engine
 * API through context.oldApiID.
 */
using ReportReader.Constants;
using System.Collections.Generic;

namespace ReportReader
{
    class ElementStructureCreator
    {
        /// <summary>
        /// Names written into Element.type by getType. Field headings share the Text name with text
        /// objects, and kinds without an entry become "Unknown".
        /// </summary>
        private static string TYPE_TEXT = "Text",
                TYPE_FIELD = "FieldElement",
                TYPE_LINE = "Line",
                TYPE_BOX = "Box",
                TYPE_CHART = "Diagram",
                TYPE_PICTURE = "Picture",
                TYPE_SUBREPORT = "Subreport",
                TYPE_BLOB_FIELD = "BlobField",
                TYPE_CROSSTAB = "Crosstab";

        CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument doc;
        /// <summary>
        /// Shared with every filler that getStructureFiller creates, and the source of oldApiID for
        /// the print engine calls on text objects.
        /// </summary>
        ReportReaderContext context;
        /// <summary>
        /// Passed only to TextElementStructureCreator; the other fillers receive just the context.
        /// </summary>
        Report xmlReport;
        public ElementStructureCreator(ReportReaderContext context, Report xmlReport)
        {
            this.context = context;
            doc = context.NewReportClientDocument;
            this.xmlReport = xmlReport;
        }

        /// <summary>
        /// Builds one Element per object, in the order fillSortedList produces, and assigns the
        /// array to newSection.Element, replacing whatever it held. An empty collection yields an
        /// empty array rather than null.
        /// </summary>
        internal void extractElements(CrystalDecisions.ReportAppServer.Controllers.DataDefController datadef, ReportGroupAreaSection newSection, CrystalDecisions.ReportAppServer.ReportDefModel.ReportObjects reportObjects)
        {
            List<Element> elements = new List<Element>();
            List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject> sortedObjects = new List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject>();
            // Fills sortedObjects with boxes first, then lines, then the rest, so the output array
            // follows that order and not the collection's own order.
            fillSortedList(sortedObjects, reportObjects);
            foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject repObj in sortedObjects)
            {
                Element element = new Element();

                // Kinds without a name in getType, such as flash objects, are stored with the type
                // "Unknown".
                element.type = getType(repObj.Kind);
                // Position and size are stored as the text form of the object's own values, with
                // no unit conversion.
                element.x_position = repObj.Left.ToString();
                element.y_position = repObj.Top.ToString();
                element.height = repObj.Height.ToString();
                element.width = repObj.Width.ToString();

                // The Element is new, so TextProperties is null here. extractCommonProperties
                // therefore creates the single text-properties entry and sets rotation on it, and
                // any filler that runs afterwards finds that entry already present.
                extractCommonProperties(element, repObj);
                // Line objects skip border and hyperlink extraction, so their BorderProperties and
                // HyperlinkProperties stay unset.
                if (repObj.Kind != CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindLine)
                {
                    extractBorderProperties(element, repObj);
                    extractHyperlinkProperties(element, repObj);
                }

                // Null for flash, invalid and unmapped kinds; such elements keep only the generic
                // data gathered above.
                ElementStructureFiller filler = getStructureFiller(repObj.Kind);
                if (filler != null)
                {
                    filler.fill(element, repObj);
                }

                elements.Add(element);
            }

            newSection.Element = elements.ToArray();
        }

        /// <summary>
        /// Sorts by the runtime class, not by Kind. Example: [T1, B1, L1, F1, B2] leaves [T1, F1]
        /// after the loop, becomes [L1, T1, F1] after the first insert, and [B1, B2, L1, T1, F1]
        /// after the second. Order within each group is kept.
        /// </summary>
        private static void fillSortedList(List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject> sortedList, CrystalDecisions.ReportAppServer.ReportDefModel.ReportObjects objects)
        {
            List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject> boxes
                 = new List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject>();
            List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject> lines
                = new List<CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject>();
            foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject repObj in objects)
            {
                if (repObj is CrystalDecisions.ReportAppServer.ReportDefModel.BoxObject)
                    boxes.Add(repObj);
                else if (repObj is CrystalDecisions.ReportAppServer.ReportDefModel.LineObject)
                    lines.Add(repObj);
                else
                    sortedList.Add(repObj);
            }
            // Lines are inserted at the front before boxes are, so the boxes end up ahead of the
            // lines.
            sortedList.InsertRange(0, lines);

            sortedList.InsertRange(0, boxes);
        }

        /// <summary>
        /// Each property follows one pattern: if a condition formula with text exists, it is added
        /// to the list under a readable label, and the plain value is recorded as well. Field and
        /// text objects then override or add values. Rotation differs, because it stores either a
        /// formula or an angle, never both.
        /// </summary>
        internal void extractCommonProperties(Element el, CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject obj)
        {
            List<PropertyFormula> propFormulas = new List<PropertyFormula>();
            CrystalDecisions.ReportAppServer.ReportDefModel.ObjectFormat objF = obj.Format;
            CrystalDecisions.ReportAppServer.ReportDefModel.ObjectFormatConditionFormulas formulas = obj.Format.ConditionFormulas;
            ElementCommonProperties commonProps = new ElementCommonProperties();
            // The condition-formula indexer may return null, or a formula with null Text; both
            // count as "no formula".
            CrystalDecisions.ReportAppServer.ReportDefModel.ConditionFormula f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeEnableCanGrow];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("can grow", f));
            commonProps.CanGrow = Utils.createValueHolderBoolean(objF.EnableCanGrow);

            f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeEnableCloseAtPageBreak];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("close border on page break", f));
            commonProps.CloseBorderOnPageBreak = Utils.createValueHolderBoolean(objF.EnableCloseAtPageBreak);

            f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeEnableKeepTogether];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("keep together", f));
            commonProps.KeepTogether = Utils.createValueHolderBoolean(objF.EnableKeepTogether);

            f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeEnableSuppress];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("suppress", f));
            commonProps.Suppress = Utils.createValueHolderBoolean(objF.EnableSuppress);

            f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeHorizontalAlignment];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("horizontal align", f));
            // The alignment enum is converted through Utils.getHorizontalAlignment before being
            // stored as an integer.
            commonProps.HorizontalAlign = Utils.createValueHolderInt(Utils.getHorizontalAlignment(objF.HorizontalAlignment));

            f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeToolTipText];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("quick info text", f));
            commonProps.QuickInfoText = Utils.createValueHolderString(objF.ToolTipText);

            // Field objects take suppress-if-duplicated, with its formula, and the maximum line
            // count from the field's own format, not from the object format.
            if (obj is CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject)
            {
                f = ((CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject)obj).FieldFormat.CommonFormat.ConditionFormulas[
                    CrystalDecisions.ReportAppServer.ReportDefModel.CrCommonFieldFormatConditionFormulaTypeEnum.crCommonFieldFormatConditionFormulaTypeSuppressIfDuplicated];
                if (f != null && f.Text != null)
                    propFormulas.Add(Utils.createPropertyFormula("suppress if duplicated", f));
        
                commonProps.SuppressIfDuplicated = Utils.createValueHolderBoolean(((CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject)obj).FieldFormat.CommonFormat.EnableSuppressIfDuplicated);
          

                commonProps.CanGrowCount = Utils.createValueHolderInt(((CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject)obj).FieldFormat.StringFormat.MaxNumberOfLines);
            }
            else if (obj is CrystalDecisions.ReportAppServer.ReportDefModel.TextObject)
            {
                // Text objects get two values from the older print engine. It locates the object
                // by section code and element index, and that result identifies the object in the
                // later getObjectInfo and getObjectFormat calls.
                short nthTextObject = CRPrintEngine.PrintEngine.getNthObjectInSection(context.oldApiID, (short)obj.SectionCode, Utils.getElementIndex(obj, context));
                CRPrintEngine.PrintEngine.ObjectInfo objInfo = CRPrintEngine.PrintEngine.createObjectInfo();
                CRPrintEngine.PrintEngine.getObjectInfo(context.oldApiID, nthTextObject, ref objInfo);
                CRPrintEngine.PrintEngine.ObjectFormatData objData = CRPrintEngine.PrintEngine.createObjectFormatData();
                // objData is reused for both reads, and each getObjectFormat call overwrites
                // viBoolean, so each value has to be copied out right after its read.
                CRPrintEngine.PrintEngine.getObjectFormat(context.oldApiID, nthTextObject, (short)CRPrintEngine.PrintEngine.ObjectFormatReadSortEnum.crCommonFieldFormatTypeReadSuppressIfDuplicated, ref objData);
                commonProps.SuppressIfDuplicated = Utils.createValueHolderBoolean(objData.viBoolean);

                // This replaces the CanGrow value set from objF.EnableCanGrow earlier. Any
                // can-grow formula added earlier stays in the list.
                CRPrintEngine.PrintEngine.getObjectFormat(context.oldApiID, nthTextObject, (short)CRPrintEngine.PrintEngine.ObjectFormatReadSortEnum.crObjectFormatTypeReadEnableCanGrow, ref objData);
                commonProps.CanGrow = Utils.createValueHolderBoolean(objData.viBoolean);

                // Text objects take the line limit from the TextObject itself. No
                // suppress-if-duplicated formula is recorded for them.
                commonProps.CanGrowCount = Utils.createValueHolderInt(((CrystalDecisions.ReportAppServer.ReportDefModel.TextObject)obj).MaxNumberOfLines);
            }


            // Reuses the first existing text-properties entry if one is present; otherwise it
            // creates a one-entry array. Later code then always works on index 0.
            ElementTextProperties textProps;
            if (el.TextProperties == null)
            {
                textProps = new ElementTextProperties();
                el.TextProperties = new ElementTextProperties[] { textProps };
            }
            else
            {
                textProps = el.TextProperties[0];
            }
            // With a rotation formula, only the formula is kept and TextRotation stays unset;
            // without one, the fixed angle from getRotationAngle is stored.
            f = formulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeRotation];
            if (f != null && f.Text != null)
            {
                // Assigns a new one-entry array, so any formulas already on this text-properties
                // entry are replaced, not added to.
                textProps.PropertyFormula = new PropertyFormula[] { Utils.createPropertyFormula("text rotation", f) };
            }
            else
            {
                textProps.TextRotation = Utils.createValueHolderInt(getRotationAngle(objF));
            }
            // Formulas are attached after every branch has run, so this array includes the
            // field-only suppress-if-duplicated formula.
            commonProps.PropertyFormula = propFormulas.ToArray();
            el.CommonProperties = new ElementCommonProperties[] { commonProps };

        }

        /// <summary>
        /// Uses the same formula-plus-value pattern for the four edge line styles, the two colours,
        /// tight horizontal and drop shadow. Line styles go through
        /// LineElementStructureCreator.getLineStyle, and the result replaces any BorderProperties
        /// with a single entry.
        /// </summary>
        internal void extractBorderProperties(Element el, CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject obj)
        {
            List<PropertyFormula> propFormulas = new List<PropertyFormula>();
            ElementBorderProperties borderProperties = new ElementBorderProperties();
            CrystalDecisions.ReportAppServer.ReportDefModel.ConditionFormula f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeLeftLineStyle];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "left border");
            borderProperties.LeftBorder = Utils.createValueHolderInt(LineElementStructureCreator.getLineStyle(obj.Border.LeftLineStyle));

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeRightLineStyle];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "right border");
            borderProperties.RightBorder = Utils.createValueHolderInt(LineElementStructureCreator.getLineStyle(obj.Border.RightLineStyle));

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeTopLineStyle];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "top border");
            borderProperties.TopBorder = Utils.createValueHolderInt(LineElementStructureCreator.getLineStyle(obj.Border.TopLineStyle));

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeBottomLineStyle];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "bottom border");
            borderProperties.BottomBorder = Utils.createValueHolderInt(LineElementStructureCreator.getLineStyle(obj.Border.BottomLineStyle));

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeBackgroundColor];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "background color");
            // Colours are cast to int and stored as is, with no split into components.
            borderProperties.BackgroundColor = Utils.createValueHolderInt((int)obj.Border.BackgroundColor);

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeBorderColor];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "border color");
            borderProperties.BorderColor = Utils.createValueHolderInt((int)obj.Border.BorderColor);

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeTightHorizontal];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "tight horizontal");
            borderProperties.TightHorizontal = Utils.createValueHolderBoolean(obj.Border.EnableTightHorizontal);

            f = obj.Border.ConditionFormulas[
                CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum.crBorderConditionFormulaTypeHasDropShadow];
            if (f != null && f.Text != null)
                addFormula(propFormulas, f, "drop shadow");
            borderProperties.DropShadow = Utils.createValueHolderBoolean(obj.Border.HasDropShadow);

            borderProperties.PropertyFormula = propFormulas.ToArray();
            el.BorderProperties = new ElementBorderProperties[] { borderProperties };

        }

        /// <summary>
        /// Adds the formula under the given label; the property-extraction methods rely on this
        /// shared step to build their lists.
        /// </summary>
        private static void addFormula(List<PropertyFormula> propFormulas, CrystalDecisions.ReportAppServer.ReportDefModel.ConditionFormula f, string property)
        {
            propFormulas.Add(Utils.createPropertyFormula(property, f));
        }

        /// <summary>
        /// The URL is either the static hyperlink text or a "target" formula, never both. The
        /// display-string formula is stored here under "manual format" and has no plain value.
        /// </summary>
        internal void extractHyperlinkProperties(Element el, CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject obj)
        {
            List<PropertyFormula> propFormulas = new List<PropertyFormula>();
            ElementHyperlinkProperties hyperlinkProps = new ElementHyperlinkProperties();
            CrystalDecisions.ReportAppServer.ReportDefModel.ConditionFormula f = obj.Format.ConditionFormulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeHyperlink];
            // The static hyperlink text is read only when there is no hyperlink formula with text.
            if (f == null || f.Text == null)
                hyperlinkProps.Url = Utils.createValueHolderString(obj.Format.HyperlinkText);
            else
                propFormulas.Add(Utils.createPropertyFormula("target", f));

            f = obj.Format.ConditionFormulas[CrystalDecisions.ReportAppServer.ReportDefModel.CrObjectFormatConditionFormulaTypeEnum.crObjectFormatConditionFormulaTypeDisplayString];
            if (f != null && f.Text != null)
                propFormulas.Add(Utils.createPropertyFormula("manual format", f));

            hyperlinkProps.PropertyFormula = propFormulas.ToArray();
            el.HyperlinkProperties = new ElementHyperlinkProperties[] { hyperlinkProps };
        }

        /// <summary>
        /// Maps the rotation enum to degrees. Rotate90 gives 90, Rotate270 gives 270, and every
        /// other value, including no rotation, gives 0.
        /// </summary>
        private static int getRotationAngle(CrystalDecisions.ReportAppServer.ReportDefModel.ObjectFormat format)
        {
            int rotAngle = 0;
            if (format.TextRotationAngle == CrystalDecisions.ReportAppServer.ReportDefModel.CrTextRotationAngleEnum.crRotationAngleRotate90)
                rotAngle = 90;
            else if (format.TextRotationAngle == CrystalDecisions.ReportAppServer.ReportDefModel.CrTextRotationAngleEnum.crRotationAngleRotate270)
                rotAngle = 270;
            return rotAngle;
        }

        /// <summary>
        /// Returns a new filler on each call. Text and field-heading objects share the text
        /// creator. Pictures and blob fields share the picture creator, which receives the kind so
        /// it can tell them apart.
        /// </summary>
        private ElementStructureFiller getStructureFiller(CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum type)
        {
            switch (type)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindText:
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindFieldHeading:
                    return new TextElementStructureCreator(context, xmlReport);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindField:
                    return new FieldElementStructureCreator(context);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindLine:
                    return new LineElementStructureCreator(context);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindBox:
                    return new BoxElementStructureCreator(context);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindChart:
                    return new ChartElementStructureCreator(context);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindPicture:
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindBlobField:
                    return new PictureElementStructureCreator(context, type);
                // Flash objects get no filler, so the switch breaks out to the final null return.
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindFlash:
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindSubreport:
                    return new SubreportStructureCreator(context);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindCrosstab:
                    return new CrossTabStructureCreator(context);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindInvalid:
                default:
                    break;
            }
            return null;
        }


        /// <summary>
        /// Blob fields get their own type name even though they share a filler with pictures. Field
        /// headings are named the same as text objects.
        /// </summary>
        private static string getType(CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum type)
        {

            switch (type)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindText:
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindFieldHeading:
                    return TYPE_TEXT;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindField:
                    return TYPE_FIELD;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindLine:
                    return TYPE_LINE;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindBox:
                    return TYPE_BOX;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindChart:
                    return TYPE_CHART;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindPicture:
                    return TYPE_PICTURE;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindFlash:
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindSubreport:
                    return TYPE_SUBREPORT;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindBlobField:
                    return TYPE_BLOB_FIELD;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindCrosstab:
                    return TYPE_CROSSTAB;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrReportObjectKindEnum.crReportObjectKindInvalid:
                default:
                    break;
            }
            // Reached for flash, invalid and any kind without a case, giving the stored type
            // "Unknown".
            return "Unknown";
        }

    }
}
