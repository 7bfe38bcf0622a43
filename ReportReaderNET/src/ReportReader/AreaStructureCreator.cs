/*
 * Converts the area layout of a report's client document into the XML report model. Report, page,
 * group and detail areas each become a ReportGroup whose ReportGroupArea entries carry area
 * properties and the sections filled by one shared SectionStructureCreator. Area formatting flags
 * and their condition formulas all pass through extractAreaProperties. Group pairs also gather
 * group properties, partly from the older print engine addressed by context.oldApiID and the group
 * index, and may append a summary field to the Report passed in. A group index must be valid in
 * the group header areas, the group footer areas and the data definition groups at once.
 */
using System;
using System.Collections.Generic;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using Group = CrystalDecisions.ReportAppServer.DataDefModel.Group;
using Section = CrystalDecisions.ReportAppServer.ReportDefModel.Section;

namespace ReportReader
{
    class AreaStructureCreator
    {
        /// <summary>
        /// Client document captured once in the constructor and read by every area extractor;
        /// extractAreaPairProperties instead asks context.NewReportClientDocument directly for its
        /// field lookup.
        /// </summary>
        private ISCDReportClientDocument doc;
        /// <summary>
        /// Fills the sections of each area; it is built with the Report given to the constructor,
        /// whereas extractGroupAreaPair receives its Report as a parameter.
        /// </summary>
        private SectionStructureCreator ssc;

        /// <summary>
        /// Kept for the print engine id (oldApiID) and the summary field extraction used in
        /// extractAreaPairProperties.
        /// </summary>
        private ReportReaderContext context;

        /// <summary>
        /// The document and the section creator are fixed here, so one instance serves one
        /// document.
        /// </summary>
        public AreaStructureCreator(ReportReaderContext context, Report xmlReport)
        {
            this.context = context;
            doc = context.NewReportClientDocument;
            ssc = new SectionStructureCreator(context, xmlReport);
        }
        /// <summary>
        /// Builds the report header and footer as one pair with index 0, header first in Area; both
        /// areas are read without a null check, so the document must define them.
        /// </summary>
        internal ReportGroup extractReportAreaPair()
        {
            ReportGroup areaPair = Utils.createAreaPair("ReportAreaPair", 0);
            ReportGroupArea header = new ReportGroupArea();
            header.type = "ReportHeader";
            ISCRArea headerArea = doc.ReportDefinition.ReportHeaderArea;
            header.AreaProperties = new AreaProperties();
            extractAreaProperties(header.AreaProperties, headerArea.Format);
            ssc.extractSections(header, headerArea.Sections, "ReportHeader");

            ReportGroupArea footer = new ReportGroupArea();
            footer.type = "ReportFooter";
            ISCRArea footerArea = doc.ReportDefinition.ReportFooterArea;
            footer.AreaProperties = new AreaProperties();
            extractAreaProperties(footer.AreaProperties, footerArea.Format);
            ssc.extractSections(footer, footerArea.Sections, "ReportFooter");

            areaPair.Area = new ReportGroupArea[] { header, footer };
            return areaPair;
        }
        /// <summary>
        /// Same shape as extractReportAreaPair for the page header and footer, but returns null
        /// when the document has no page header, so callers must accept a null pair; the footer is
        /// read only once the header exists.
        /// </summary>
        internal ReportGroup extractPageAreaPair()
        {
            ReportGroup areaPair = Utils.createAreaPair("PageAreaPair", 0);

            ReportGroupArea header = new ReportGroupArea();
            header.type = "PageHeader";
            ISCRArea headerArea = doc.ReportDefinition.PageHeaderArea;
            if (headerArea == null)
                return null;

            header.AreaProperties = new AreaProperties();
            extractAreaProperties(header.AreaProperties, headerArea.Format);
            ssc.extractSections(header, headerArea.Sections, "PageHeader");

            ReportGroupArea footer = new ReportGroupArea();
            footer.type = "PageFooter";
            ISCRArea footerArea = doc.ReportDefinition.PageFooterArea;
            footer.AreaProperties = new AreaProperties();
            extractAreaProperties(footer.AreaProperties, footerArea.Format);
            ssc.extractSections(footer, footerArea.Sections, "PageFooter");

            areaPair.Area = new ReportGroupArea[] { header, footer };
            return areaPair;
        }
        /// <summary>
        /// i selects the group at the same index in three places: GroupHeaderArea, GroupFooterArea
        /// and DataDefinition.Groups.
        /// </summary>
        internal ReportGroup extractGroupAreaPair(int i, Report xmlReport)
        {
            // The pair index is i itself, while the report, page and detail pairs always use 0.
            ReportGroup areaPair = Utils.createAreaPair("GroupAreaPair", i);

            ReportGroupArea header = new ReportGroupArea();
            header.type = "GroupHeader";
            ISCRArea headerArea = doc.ReportDefinition.GroupHeaderArea[i];
            header.AreaProperties = new AreaProperties();
            extractAreaProperties(header.AreaProperties, headerArea.Format);
            ssc.extractSections(header, headerArea.Sections, "GroupHeader");

            ReportGroupArea footer = new ReportGroupArea();
            footer.type = "GroupFooter";
            ISCRArea footerArea = doc.ReportDefinition.GroupFooterArea[i];
            footer.AreaProperties = new AreaProperties();
            extractAreaProperties(footer.AreaProperties, footerArea.Format);
            ssc.extractSections(footer, footerArea.Sections, "GroupFooter");

            areaPair.Area = new ReportGroupArea[] { header, footer };

            GroupProperties areaPairProps = new GroupProperties();

            Group g = doc.DataDefController.DataDefinition.Groups[i];
            // Must run before the sort lookup: it fills GroupBySummary, which the fallback branch
            // below tests, and the SortType it sets is then replaced by whichever branch below
            // runs.
            extractAreaPairProperties(areaPairProps, g, i, xmlReport);
            ISCRField groupByField = g.ConditionField;

            Sort sort = null;
            // A sort matches when it sorts on the group's condition field, compared by formula
            // form, since the data model may return distinct objects for the same field.
            foreach (Sort s in doc.DataDefController.DataDefinition.Sorts)
            {
                if (s.SortField.FormulaForm.Equals(groupByField.FormulaForm))
                {
                    sort = s;
                    // Only the first matching sort is used.
                    break;
                }
            }
            // SortType ladder: a matching sort gives its mapped direction; otherwise
            // specified-order grouping gives 3, a group-by-summary whose sort field resolved to a
            // summary field gives 4, and anything else gives 5.
            if (sort != null)
            {
                areaPairProps.SortType = Utils.createValueHolderInt(ReportStructureCreator.getSortDirection(sort.Direction));
            }
            else
            {
                ISCRGroupOptions groupOpt = g.Options;

                if (groupOpt is CrystalDecisions.ReportAppServer.DataDefModel.SpecifiedGroupOptions)
                {
                    extractSpecifiedGroupOptions(areaPairProps, (SpecifiedGroupOptions)groupOpt);
                    areaPairProps.SortType = Utils.createValueHolderInt(3);
                }
                else
                {
                    // GroupBySummary is non-null only when the print engine returned a named group
                    // sort field, and its Reference is set only when that field is a SummaryField;
                    // for example a top-N on a summary field gives 4, while a named sort field
                    // that is not a summary gives 5.
                    if (areaPairProps.GroupBySummary != null && areaPairProps.GroupBySummary[0].Reference != null)
                    {
                        areaPairProps.SortType = Utils.createValueHolderInt(4);
                    }
                    else
                    {
                        areaPairProps.SortType = Utils.createValueHolderInt(5);
                    }
                }
            }
            areaPair.AreaPairProperties = new GroupProperties[] { areaPairProps };

            return areaPair;
        }
        /// <summary>
        /// Turns each specified-order filter into a named value range whose formula is the
        /// concatenated ComputeText of its items, with no separator, so items rendering as A and B
        /// give AB. With no filters it returns at once and leaves ValueRangeList as it was;
        /// otherwise the result is a single ValueRangeList holding every range plus how and under
        /// what name unspecified values are grouped.
        /// </summary>
        private void extractSpecifiedGroupOptions(GroupProperties areaPairProps, SpecifiedGroupOptions specGO)
        {
            Filters filters = specGO.SpecifiedValueFilters;
            if (filters.Count == 0)
            {
                return;
            }
            areaPairProps.ValueRangeList = new ValueRangeList[0];

            ValueRangeList res = new ValueRangeList();

            System.Collections.Generic.List<ValueRangeListValueRange > vr = new System.Collections.Generic.List<ValueRangeListValueRange>();
            foreach (Filter f in filters)
            {
                FilterItems filterItems = f.FilterItems;
                string formula = "";
                foreach (FilterItem item in filterItems)
                {
                    formula += item.ComputeText();
                }
                ValueRangeListValueRange v = new ValueRangeListValueRange();
                v.name = f.Name;
                v.formula = formula;
                vr.Add(v);
            }
            res.ValueRange = vr.ToArray();
            // The others group name is copied whatever the unspecified-values setting, even when
            // those values are discarded.
            res.Others = Utils.createValueHolderInt(getOthersType(specGO.UnspecifiedValuesType));
            res.OthersGroupName = Utils.createValueHolderString(specGO.UnspecifiedValuesName);

            areaPairProps.ValueRangeList = new ValueRangeList[] { res };
        }


        /// <summary>
        /// Maps the unspecified-values handling to an int: discard gives 1, merge gives 2, and
        /// separate values or any other enum value gives 0.
        /// </summary>
        private int getOthersType(CrUnspecifiedValuesTypeEnum crUnspecifiedValuesTypeEnum)
        {
            switch (crUnspecifiedValuesTypeEnum)
            {
                case CrystalDecisions.ReportAppServer.DataDefModel.CrUnspecifiedValuesTypeEnum.crUnspecifiedValuesTypeDiscardValues:
                    return 1;
                case CrystalDecisions.ReportAppServer.DataDefModel.CrUnspecifiedValuesTypeEnum.crUnspecifiedValuesTypeMergeValues:
                    return 2;
                case CrystalDecisions.ReportAppServer.DataDefModel.CrUnspecifiedValuesTypeEnum.crUnspecifiedValuesTypeSeparateValues:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// The detail area stands alone, so Area holds one entry instead of a header and footer
        /// pair.
        /// </summary>
        internal ReportGroup extractDetailArea()
        {
            ReportGroup areaPair = Utils.createAreaPair("DetailArea", 0);

            ReportGroupArea detail = new ReportGroupArea();
            detail.type = "Detail";
            ISCRArea detailArea = doc.ReportDefinition.DetailArea;
            detail.AreaProperties = new AreaProperties();
            extractAreaProperties(detail.AreaProperties, detailArea.Format);
            ssc.extractSections(detail, detailArea.Sections, "Detail");

            areaPair.Area = new ReportGroupArea[] { detail };
            return areaPair;
        }

        /// <summary>
        /// Fills props from an area format: each flag becomes a boolean holder, and each flag whose
        /// condition formula has non-null text also adds a labelled PropertyFormula. Formulas
        /// already on props are kept ahead of the new ones, so the list grows with every call on
        /// the same props.
        /// </summary>
        internal void extractAreaProperties(AreaProperties props, ISCRAreaFormat format)
        {
            SectionAreaFormatConditionFormulas condForms = format.ConditionFormulas;

            System.Collections.Generic.List<PropertyFormula> forms = new System.Collections.Generic.List<PropertyFormula>();


            if (props.PropertyFormula != null)
            {

                foreach (PropertyFormula p in props.PropertyFormula)
                {
                    forms.Add(p);
                }

            }


            // Suppress is set when either suppress or hide-for-drill-down is on, while DrillDown
            // copies only EnableSuppress; for example suppress off and hide on gives Suppress true
            // and DrillDown false.
            props.Suppress = Utils.createValueHolderBoolean(format.EnableSuppress || format.EnableHideForDrillDown);
            props.DrillDown = Utils.createValueHolderBoolean(format.EnableSuppress);
            // Empty but non-null formula text still counts; the single suppress condition formula
            // is recorded twice, under the suppress and the drill down labels.
            if (condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppress].Text != null)
            {
                forms.Add(Utils.createPropertyFormula("suppress", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppress]));
                forms.Add(Utils.createPropertyFormula("drill down", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppress]));
            }

            props.PrintAtBottomOfPage = Utils.createValueHolderBoolean(format.EnablePrintAtBottomOfPage);
            if (condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnablePrintAtBottomOfPage].Text != null)
            {
                forms.Add(Utils.createPropertyFormula("print at bottom of page", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnablePrintAtBottomOfPage]));
            }

            props.NewPageBefore = Utils.createValueHolderBoolean(format.EnableNewPageBefore);
            if (condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageBefore].Text != null)
            {
                forms.Add(Utils.createPropertyFormula("new page before", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageBefore]));
            }

            props.NewPageAfter = Utils.createValueHolderBoolean(format.EnableNewPageAfter);
            if (condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageAfter].Text != null)
            {
                forms.Add(Utils.createPropertyFormula("new page after", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageAfter]));
            }

            props.ResetPageNumberAfter = Utils.createValueHolderBoolean(format.EnableResetPageNumberAfter);
            if (condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableResetPageNumberAfter].Text != null)
            {
                forms.Add(Utils.createPropertyFormula("reset pagenumber after", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableResetPageNumberAfter]));
            }

            props.KeepTogether = Utils.createValueHolderBoolean(format.EnableKeepTogether);
            if (condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableKeepTogether].Text != null)
            {
                forms.Add(Utils.createPropertyFormula("keep together", condForms[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableKeepTogether]));
            }

            props.PropertyFormula = (forms.ToArray());
        }

        /// <summary>
        /// Reads group options through the older print engine by group index i. An
        /// InvalidOperationException in the outer try is swallowed and leaves propsToFill with
        /// whatever was set before the throw and no PropertyFormula, since that is assigned last;
        /// the inner try only skips the group-by-summary part, so the sort direction formula is
        /// still read.
        /// </summary>
        private void extractAreaPairProperties(GroupProperties propsToFill, Group g, int i, Report xmlReport)
        {
            try
            {
                CRPrintEngine.PrintEngine.GroupOptions gp = CRPrintEngine.PrintEngine.getGroupOptions(context.oldApiID,i);
                // A positive hierarchicalSorting turns on hierarchical grouping, copies the indent
                // and links the parent ID field as a database field reference.
                if (gp.hierarchicalSorting > 0)
                {
                    propsToFill.HierarchicalGrouping = Utils.createValueHolderBoolean(true);
                    propsToFill.Indentation = Utils.createValueHolderInt(gp.groupIndent);
                    Reference r = Utils.createFieldReference("parent group", "DatabaseField", gp.parentIDField);
                    propsToFill.Reference = new Reference[] { r };
                }
                // Provisional: extractGroupAreaPair replaces SortType after this method returns.
                propsToFill.SortType = Utils.createValueHolderInt(gp.sortDirection);
                propsToFill.RepeatGroupHeader = Utils.createValueHolderBoolean(gp.repeatGroupHeader != 0);
                propsToFill.KeepGroupTogether = Utils.createValueHolderBoolean(gp.keepGroupTogether != 0);

                string groupNameFormulaString = CRPrintEngine.PrintEngine.getNthGroupNameFormula(context.oldApiID, i);
                List<PropertyFormula> formulas = new List<PropertyFormula>();
                // Only a non-empty group name formula is recorded; it is typed as a string field
                // with BasicSyntax fixed at 1001, and CustomizeGroupName is set to 2.
                if (groupNameFormulaString!=null && groupNameFormulaString.Length > 0)
                {
                    PropertyFormula f = new PropertyFormula();
                    f.BasicSyntax = Utils.createValueHolderInt(1001);
                    f.valueType = Utils.getValueType(CrFieldValueTypeEnum.crFieldValueTypeStringField).ToString();
                    f.TextData = Utils.createTextData(groupNameFormulaString);
                    f.Name = Utils.createValueHolderString("group name formula");
                    f.propertyType = "group name formula";
                    formulas.Add(f);
                    propsToFill.CustomizeGroupName = Utils.createValueHolderInt(2);
                }
                
                try
                {
                    // The group index is narrowed to short for this call.
                    CRPrintEngine.PrintEngine.SortField sf = CRPrintEngine.PrintEngine.getNthGroupSortField(context.oldApiID, (short)i); 
                    // A null name means the group has no sort field, so no GroupBySummary is
                    // created and the caller's SortType falls to 3 or 5.
                    if (sf.name != null)
                    {
                        GroupBySummary gbs = new GroupBySummary();
                        gbs.FirstNElements = Utils.createValueHolderInt(gp.nTopOrBottomGroups);
                        gbs.SortDirection = Utils.createValueHolderInt(sf.sortDirection);
                        gbs.BySummaryOthers = Utils.createValueHolderInt(gp.discardOtherGroups);
                        gbs.BySummaryOthersGroupName = Utils.createValueHolderString(gp.notInTopOrBottomNName);
                        // SumSortType offsets the print engine value by 50, so topOrBottomNGroups
                        // 2 gives 52.
                        gbs.SumSortType = Utils.createValueHolderInt(50 + gp.topOrBottomNGroups);

                        // The sort field name is resolved as a formula form; only a SummaryField
                        // result gets a Reference, which extractGroupAreaPair needs for SortType
                        // 4.
                        ISCRField field = context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(sf.name);

                        if (field is SummaryField)
                        {
                            Field fi = Utils.extractSummaryFieldsField(context, field as SummaryField);
                            // GroupNumber is one-based, so group index 0 is written as 1.
                            fi.GroupNumber = Utils.createValueHolderInt(i+1);
                            fi.GroupNumberType = Utils.createValueHolderInt(0);
                            fi.SummaryType = Utils.createValueHolderInt(1);
                            List<Field> tmpFields = new List<Field>();
                            // Existing summary fields are copied in order and fi is appended only
                            // when none shares the value of its first name, so several groups
                            // sorting on the same summary add it once; the reference then points
                            // at that name prefixed with #.
                            bool alreadyPresent = false;
                            foreach (Field f in xmlReport.SummaryFields)
                            {
                                if (fi.Name[0].value.Equals(f.Name[0].value))
                                {
                                    alreadyPresent = true;
                                }
                                tmpFields.Add(f);

                            }
                            if (!alreadyPresent)
                            {
                                tmpFields.Add(fi);
                            }
                            xmlReport.SummaryFields = tmpFields.ToArray();
                            gbs.Reference = new Reference[] { Utils.createFieldReference("id", "SummaryField", "#" + fi.Name[0].value) };
                        }

                        propsToFill.GroupBySummary = new GroupBySummary[] { gbs };
                    }
                }
                catch (InvalidOperationException e)
                {

                }
                // The sort direction condition formula is recorded only when its text is
                // non-empty; Basic syntax is marked 1002 and any other syntax 1001.
                DataConditionFormula cfSortDir = g.Options.ConditionFormulas[CrGroupOptionsConditionFormulaTypeEnum.crSortDirection];
                if (cfSortDir != null && cfSortDir.Text != null && cfSortDir.Text.Length > 0)
                {
                    PropertyFormula f = new PropertyFormula();
                    f.propertyType = "SortDirectionFormula";
                    f.BasicSyntax = Utils.createValueHolderInt(cfSortDir.Syntax == CrFormulaSyntaxEnum.crFormulaSyntaxBasic ? 1002 : 1001);
                    f.TextData = Utils.createTextData(cfSortDir.Text);
                    formulas.Add(f);
                }

                propsToFill.PropertyFormula = formulas.ToArray();
            }
            catch (InvalidOperationException e)
            {

            }


        }
    }
}
