/*
 * Turns the sections of one report area into ReportGroupAreaSection records for the XML report
 * model. extractSections walks the area's sections in order and gives each one a zero-based id,
 * its size, the caller's type label and a fresh AreaProperties. It then fills those properties
 * from the section format and hands the section's report objects to a single shared
 * ElementStructureCreator. extractSectionProperties copies each boolean or colour setting into a
 * value holder, and for each setting whose condition formula has text it appends a named
 * PropertyFormula. getSectionName is a static helper that maps a section kind to a short label,
 * and it is also used when subreport warnings are built.
 */
using ReportReader;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using System.Collections.Generic;

namespace ReportReader
{
    internal class SectionStructureCreator
    {
        /// <summary>
        /// Client document taken from the context at construction; it is used here only to reach
        /// its DataDefController.
        /// </summary>
        private global::CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument doc;
        private ReportReaderContext context;
        /// <summary>
        /// Cached once in the constructor and passed to ElementStructureCreator.extractElements for
        /// every section, so all elements of every area are resolved against the same data
        /// definition.
        /// </summary>
        private DataDefController datadef;
        /// <summary>
        /// Target report, passed on to the ElementStructureCreator together with the context.
        /// </summary>
        private Report xmlReport;
        /// <summary>
        /// The context must already hold its NewReportClientDocument, because the constructor reads
        /// its DataDefController at once.
        /// </summary>
        public SectionStructureCreator(ReportReaderContext context, Report xmlReport)
        {
            this.context = context;
            doc = context.NewReportClientDocument;
            datadef = doc.DataDefController;
            this.xmlReport = xmlReport;
        }


        /// <summary>
        /// Replaces area.Section with a new array built from sections, and copies the type string
        /// unchanged onto every section. An empty sections collection leaves area.Section as an
        /// empty array, not null.
        /// </summary>
        internal void extractSections(ReportGroupArea area, Sections sections, string type)
        {
            // One element creator serves every section of the area rather than one per section.
            ElementStructureCreator elCreator = new ElementStructureCreator(context, xmlReport);
            List<ReportGroupAreaSection> areaSections = new List<ReportGroupAreaSection>();

            int count = 0;
            foreach (ISCRSection sec in sections)
            {
                // Caps the area at 120 sections. Ids 0 to 119 are read, and only when a 121st
                // section exists (count is then 120) is the warning added and the loop left, so an
                // area with up to 120 sections gives no warning.
                if (count > 119)
                {
                    context.addWarning("only a maximum of 120 sections in an area can be read! The rest have been truncated!");
                    break;
                }
                ReportGroupAreaSection section = new ReportGroupAreaSection();
                section.width = sec.Width;
                section.widthSpecified = true;
                section.height = sec.Height;
                section.heightSpecified = true;
                section.type = type;
                section.SectionProperties = new AreaProperties();
                // Post-increment: the first section gets id 0 and count becomes 1, so ids follow
                // the order of the sections collection.
                section.id = count++;
                section.idSpecified = true;

                // Properties are filled before the elements are extracted; the two steps write to
                // different parts of the same section.
                extractSectionProperties(section.SectionProperties, sec.Format);
                elCreator.extractElements(datadef, section, sec.ReportObjects);



                areaSections.Add(section);
            }

            // Only the sections read before any truncation end up in the area.
            area.Section = areaSections.ToArray();
        }

 

        /// <summary>
        /// Keeps any formulas already on props and appends the new ones after them, then writes the
        /// combined list back at the end. Each flag is set from the format whether or not a
        /// condition formula exists, and a formula entry is added only when that formula's Text is
        /// non-null.
        /// </summary>
        private void extractSectionProperties(AreaProperties props, ISCRSectionFormat format)
        {
            // Indexer over condition formula kinds; each check below reads it once for the Text
            // test and again for the formula handed to createPropertyFormula.
            SectionAreaFormatConditionFormulas f = format.ConditionFormulas;
            List<PropertyFormula> propFormulas = new List<PropertyFormula>();
            if (props.PropertyFormula != null)
                foreach (PropertyFormula formula in props.PropertyFormula)
                    propFormulas.Add(formula);
            props.Suppress = Utils.createValueHolderBoolean(format.EnableSuppress);
            props.DrillDown = Utils.createValueHolderBoolean(format.EnableSuppress);
            if(f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppress].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("suppress", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppress]));
                propFormulas.Add(Utils.createPropertyFormula("drill down", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppress]));
            }
            props.PrintAtBottomOfPage= Utils.createValueHolderBoolean(format.EnablePrintAtBottomOfPage);
            // The same pattern repeats for each setting that follows: a value holder from the
            // format flag, then a formula named in lowercase words when the condition text is set.
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnablePrintAtBottomOfPage].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("print at bottom of page", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnablePrintAtBottomOfPage]));
            }
            props.NewPageBefore = Utils.createValueHolderBoolean(format.EnableNewPageBefore);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageBefore].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("new page before", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageBefore]));

            }
            props.NewPageAfter= Utils.createValueHolderBoolean(format.EnableNewPageAfter);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageAfter].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("new page after", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableNewPageAfter]));
            }
            props.ResetPageNumberAfter = Utils.createValueHolderBoolean(format.EnableResetPageNumberAfter);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableResetPageNumberAfter].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("reset pagenumber after", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableResetPageNumberAfter]));
            }
            props.SuppressEmptySection = Utils.createValueHolderBoolean(format.EnableSuppressIfBlank);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppressIfBlank].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("suppress empty section", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableSuppressIfBlank]));
            }
            props.UnderlayFollowingSection = Utils.createValueHolderBoolean(format.EnableUnderlaySection);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableUnderlaySection].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("underlay following section", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableUnderlaySection]));
            }
            props.KeepTogether = Utils.createValueHolderBoolean(format.EnableKeepTogether);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableKeepTogether].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("keep together", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeEnableKeepTogether]));
            }
            // The colour, a uint, is stored as an int.
            props.BackgroundColor = Utils.createValueHolderInt((int)format.BackgroundColor);
            if (f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeBackgroundColor].Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula("background color", f[CrSectionAreaFormatConditionFormulaTypeEnum.crSectionAreaConditionFormulaTypeBackgroundColor]));
            }
            // Assigning a new array replaces the previous PropertyFormula array, but its entries
            // were copied into propFormulas at the start, so none are dropped.
            props.PropertyFormula = propFormulas.ToArray();
        }

        /// <summary>
        /// Gives the short label for a section kind; for example crAreaSectionKindGroupHeader
        /// becomes "GH". Any kind not listed yields "Unknown" instead of throwing.
        /// </summary>
        internal static string getSectionName(CrAreaSectionKindEnum crAreaSectionKindEnum)
        {
            switch(crAreaSectionKindEnum)
            {
                case CrAreaSectionKindEnum.crAreaSectionKindDetail:
                    return "D";
                case CrAreaSectionKindEnum.crAreaSectionKindGroupFooter:
                    return "GF";
                case CrAreaSectionKindEnum.crAreaSectionKindGroupHeader:
                    return "GH";
                case CrAreaSectionKindEnum.crAreaSectionKindPageFooter:
                    return "PF";
                case CrAreaSectionKindEnum.crAreaSectionKindPageHeader:
                    return "PH";
                case CrAreaSectionKindEnum.crAreaSectionKindReportFooter:
                    return "RF";
                case CrAreaSectionKindEnum.crAreaSectionKindReportHeader:
                    return "RH";
                default:
                    return "Unknown";
            }
        }
    }
}
