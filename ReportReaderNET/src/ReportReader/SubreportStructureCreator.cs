/*
 * Converts a subreport object into an XML element and writes the subreport itself out as a
 * separate XML report. fill first calls extractSubreport. That method finds the subreport through
 * the print engine by section code and element index, builds a child ReportReaderContext and runs
 * ReportStructureCreator on it. It then serializes the resulting Report to content.xml in the
 * child's directory and returns the child's report id. fill then records that id, the subreport
 * name, the on-demand flag, the label formulas and the parameter links on the element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CRPrintEngine;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace ReportReader
{
    internal class SubreportStructureCreator: ElementStructureFiller
    {
        private ReportReaderContext context;
        internal SubreportStructureCreator(ReportReaderContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// obj must be a SubreportObject; with any other type the as-cast yields null and reading
        /// SubreportName throws.
        /// </summary>
        public void fill(Element el, ReportObject obj)
        {
            SubreportObject subRep = obj as SubreportObject;
            SubreportClientDocument subRCD = context.NewReportClientDocument.SubreportController.GetSubreport(subRep.SubreportName);
            // Runs before the element is built, so the subreport's own content.xml is already
            // written by the time its parent element is filled.
            int subDocId = extractSubreport(subRCD, context.OldReportDocument.OpenSubreport(subRep.SubreportName), obj.SectionCode, obj.SectionName, Utils.getSubreportIndex(obj, context));

            
            el.TextData = Utils.createTextData(subRep.SubreportName);

            // Set to an empty font array, not null.
            el.FontProperties = new FontProperties[] { };
            ElementSubreportProperties subProps = new ElementSubreportProperties();
            subProps.OnDemand = Utils.createValueHolderBoolean(subRep.EnableOnDemand);
            subProps.Id = Utils.createValueHolderInt(subDocId);
            // Each label formula is included only when createPropFormula returns a non-null value,
            // so the element can end up with zero, one or two formulas.
            PropertyFormula dLink = Utils.createPropFormula(context, (short)obj.SectionCode, Utils.getElementIndex(obj, context), -1, 75, "on demand link label");
            PropertyFormula dTab = Utils.createPropFormula(context, (short)obj.SectionCode, Utils.getElementIndex(obj, context), -1, 76, "on demand tab label");
            List<PropertyFormula> props = new List<PropertyFormula>();
            if (dLink != null)
            {
                props.Add(dLink);
            }
            if (dTab != null)
            {
                props.Add(dTab);
            }
            subProps.PropertyFormula = props.ToArray();

            el.SubreportProperties = new ElementSubreportProperties[] { subProps };
            List<ElementSubreportLinksSubreportLink> subreportlinks = new List<ElementSubreportLinksSubreportLink>();
            // Builds one link entry per subreport link, and each entry carries at most two
            // references.
            foreach (SubreportLink link in subRep.SubreportLinks)
            {
                ElementSubreportLinksSubreportLink newLink = new ElementSubreportLinksSubreportLink();
                string mainField = link.MainReportFieldName;
                List<Reference> refs = new List<Reference>();
                // The main report field is looked up by its formula form; if no field matches, the
                // "id" reference is left out but the link is still kept.
                ISCRField field = context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(mainField);
                if (field != null)
                {
                    refs.Add(Utils.createFieldReference("id", Utils.getReferenceFieldType(field), mainField));
                }
                string param = link.LinkedParameterName;
                if (param != null)
                {
                    refs.Add(Utils.createFieldReference("SubreportParam", "PromptVarField", param));
                }
                newLink.Reference = refs.ToArray();
                string subField = link.SubreportFieldName;
                // A null or empty subreport field name leaves both SubreportField and
                // SubreportFieldType unset.
                if (subField != null && subField.Length > 0)
                {
                    newLink.SubreportField = Utils.createValueHolderString(subField);
                    ISCRField subf = context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(subField);
                    if (subf != null)
                    {
                        newLink.SubreportFieldType = Utils.createValueHolderInt(Utils.getValueType(subf.Type));
                    }
                }
                subreportlinks.Add(newLink);
            }
            ElementSubreportLinks linksWrapper = new ElementSubreportLinks();
            linksWrapper.SubreportLink = subreportlinks.ToArray();
            el.SubreportLinks = new ElementSubreportLinks[] { linksWrapper };
        }


        /// <summary>
        /// Returns the child report id. subDoc stays -1 when the print engine gives no handle or no
        /// subreport info, and in that case extraction still goes on with -1 after a warning rather
        /// than stopping.
        /// </summary>
        private int extractSubreport(SubreportClientDocument clientDoc, CrystalDecisions.CrystalReports.Engine.ReportDocument oldDoc, int sectionCode, string sectionName, int indexInSection)
        {
            Report xmlReport = new Report();
            short subHandle = PrintEngine.getSubreportHandle(context.oldApiID, (short)sectionCode, (short)indexInSection);
            short subDoc = -1;
            if (subHandle >= 0)
            {
                PrintEngine.SubreportInfo info = new PrintEngine.SubreportInfo();
                // StructSize is set to the marshalled size of the struct before info is passed by
                // reference to getSubreportInfo.
                info.StructSize = (short)System.Runtime.InteropServices.Marshal.SizeOf(info);
                if (PrintEngine.getSubreportInfo(context.oldApiID, subHandle, ref info))
                {
                    subDoc = PrintEngine.openSubreport(context.oldApiID, info.name);
                }
                else
                {
                    // The section is looked up only so that the warning text can name its kind.
                    CrystalDecisions.ReportAppServer.ReportDefModel.Section section = context.NewReportClientDocument.ReportDefinition.FindSectionByName(sectionName);
                    context.addWarning("[Report Reader] Possible errors in subreport " + clientDoc.Name + " in section " + SectionStructureCreator.getSectionName(section.Kind) + " (getSubreportInfo) with element index " + indexInSection);
                }
            }
            else
            {
                CrystalDecisions.ReportAppServer.ReportDefModel.Section section = context.NewReportClientDocument.ReportDefinition.FindSectionByName(sectionName);
                context.addWarning("[Report Reader] Possible errors in subreport " + clientDoc.Name + " in section " + SectionStructureCreator.getSectionName(section.Kind) + " (getSubreportHandle) with element index " + indexInSection);
            }
            ReportReaderContext subContext = new ReportReaderContext(oldDoc, clientDoc, subDoc, context);
            new ReportStructureCreator(subContext, xmlReport).extractInto(xmlReport, subContext, clientDoc.DatabaseController, clientDoc.DataDefController, clientDoc.ReportOptions, clientDoc.Document.PrintOptions, clientDoc.Document.SummaryInfo);
            // Copies the child's image counter back, so later reads of imageID on the parent
            // context see the value the subreport extraction ended with.
            context.imageID = subContext.imageID;
            
            MemoryStream stream = new MemoryStream();
            TextWriter xmlWriter = new StreamWriter(stream);
            
            XmlSerializer serializer = new XmlSerializer(typeof(Report), "http://www.sytavel.de");
            serializer.Serialize(xmlWriter, xmlReport);
            // Closing the writer flushes its buffered text into the memory stream; without this,
            // stream.ToArray() could miss the end of the XML.
            xmlWriter.Close();
            // The serialized bytes are written as content.xml under the directory returned by the
            // child context's getDirPath.
            ReportReader.writeFile("text/xml", subContext.getDirPath(), "content.xml", stream.ToArray());
            return subContext.ReportID;
        }
    }
}
