/*
 * Turns report line objects, and the borders of box objects, into LineProperties entries on an
 * Element. The entries hold width, a numeric style code, color, the extend-to-bottom flag and the
 * section where the line ends. fill and getLineProperties build the same shape and share
 * getLineStyle and getEndSection. The end section is looked up by name in the report definition
 * held by the shared context, then described by area name, position within its area and, for group
 * sections, which group area holds it.
 */
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace ReportReader
{
    class LineElementStructureCreator : ElementStructureFiller
    {
        private ReportReaderContext context;
        internal LineElementStructureCreator(ReportReaderContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// The object passed in is expected to be a LineObject; its Right and Bottom become the
        /// element's second endpoint as strings, and a single LineProperties entry is attached.
        /// </summary>
        public void fill(Element el, ReportObject obj)
        {
            LineObject lineObject = obj as LineObject;
            el.x2_position = "" + lineObject.Right;
            el.y2_position = "" + lineObject.Bottom;

            LineProperties lineProperties = new LineProperties();
            int lineWidth = lineObject.LineThickness;
            lineProperties.LineWidth = Utils.createValueHolderInt(lineWidth);

            // The style enum is turned into a small integer code through getLineStyle rather than
            // stored as the enum.
            int lineStyle = getLineStyle(lineObject.LineStyle);
            lineProperties.Style = Utils.createValueHolderInt(lineStyle);

            int color = (int)lineObject.LineColor;
            lineProperties.Color = Utils.createValueHolderInt(color);
            lineProperties.ExpandToBottomOfPageWhenPrinting = Utils.createValueHolderBoolean(lineObject.EnableExtendToBottomOfSection);
            lineProperties.EndSection = getEndSection(lineObject.EndSectionName);

            el.LineProperties = new LineProperties[] { lineProperties };
        }

        /// <summary>
        /// Builds the same LineProperties as fill but from a box's border settings, and returns it
        /// instead of attaching it, so the caller decides where it goes.
        /// </summary>
        internal LineProperties getLineProperties(BoxObject box)
        {

            LineProperties lineProperties = new LineProperties();
            lineProperties.LineWidth = Utils.createValueHolderInt(box.LineThickness);
            lineProperties.Style = Utils.createValueHolderInt(getLineStyle(box.LineStyle));
            lineProperties.Color = Utils.createValueHolderInt((int)box.LineColor);
            lineProperties.ExpandToBottomOfPageWhenPrinting = Utils.createValueHolderBoolean(box.EnableExtendToBottomOfSection);
            lineProperties.EndSection = getEndSection(box.EndSectionName);

            return lineProperties;
        }
        internal static int getLineStyle(CrLineStyleEnum crLineStyleEnum)
        {
            switch (crLineStyleEnum)
            {
                case CrLineStyleEnum.crLineStyleDashed:
                    return 3;
                case CrLineStyleEnum.crLineStyleDotted:
                    return 4;
                case CrLineStyleEnum.crLineStyleDouble:
                    return 2;
                case CrLineStyleEnum.crLineStyleNoLine:
                    return 0;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Always returns a one-element array; groupIndex is filled in only for group header or
        /// footer sections and is left unspecified otherwise.
        /// </summary>
        private LinePropertiesEndSection[] getEndSection(string crSectionName)
        {
            ReportDefinition reportDefinition = context.NewReportClientDocument.ReportDefinition;
            Section endSection = reportDefinition.FindSectionByName(crSectionName);
            LinePropertiesEndSection lpes = new LinePropertiesEndSection();
            lpes.area = getSectionName(endSection);
            lpes.sectionIndex = getSectionIndex(endSection);

            int groupDirection;
            // The direction sets where the area scan starts: +1 walks group headers from the first
            // area forward, -1 walks group footers from the last area backward, and 0 skips the
            // scan.
            if (endSection.Kind == CrAreaSectionKindEnum.crAreaSectionKindGroupFooter)
                groupDirection = -1;
            else if (endSection.Kind == CrAreaSectionKindEnum.crAreaSectionKindGroupHeader)
                groupDirection = 1;
            else
                groupDirection = 0;
            if (groupDirection != 0)
            {
                int count = 0;
                // count is bumped for each area of the same kind met before and including the one
                // holding the section, so it is 1-based. For example, if the section sits in the
                // second group-header area reached from the front, groupIndex is 2.
                int start = groupDirection > 0 ? 0 : reportDefinition.Areas.Count - 1;
                for (int i = start; i >= 0 || i < reportDefinition.Areas.Count; i += groupDirection)
                {

                    ISCRArea area = reportDefinition.Areas[i];
                    if (area.Kind == endSection.Kind)
                    {
                        bool found = false;
                        count++;
                        foreach (Section sect in area.Sections)
                        {
                            if (sect == endSection)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                            break;
                    }
                }
                lpes.groupIndex = count;
                lpes.groupIndexSpecified = true;
            }
            return new LinePropertiesEndSection[] { lpes };
        }

        /// <summary>
        /// The name comes from the section's kind alone, through SectionStructureCreator, so
        /// sections of the same kind get the same area name.
        /// </summary>
        internal string getSectionName(Section s)
        {
            ReportDefinition reportDefinition = context.NewReportClientDocument.ReportDefinition;
            return SectionStructureCreator.getSectionName(s.Kind);
        }

        /// <summary>
        /// Returns the zero-based position of the section within an area of the same kind, checking
        /// each such area in turn.
        /// </summary>
        internal int getSectionIndex(Section s)
        {
            ReportDefinition reportDefinition = context.NewReportClientDocument.ReportDefinition;
            foreach (Area area in reportDefinition.Areas)
                if (area.Kind == s.Kind)
                {
                    int count = 0;
                    foreach (Section s2 in area.Sections)
                    {
                        if (s2 == s)
                            return count;
                        count++;
                    }
                }
            // A section that is not found also yields 0, which cannot be told apart from the first
            // section of an area.
            return 0;
        }
    }
}
