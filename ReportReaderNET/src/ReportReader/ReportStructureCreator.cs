/*
 * Builds the XML Report model from a loaded Crystal Reports document by reading two object models
 * at once: the report application server controllers held by the client document, and the older
 * engine objects and print engine calls reached through the context. runExtraction hands the
 * client document's controllers to extractInto, which fills xmlReport one part at a time:
 * datasources and joins, formula, user function, prompt, SQL expression, summary, sort and group
 * name fields, page and label properties, areas and sections, and finally selection formulas. All
 * steps share the context, whose oldApiID addresses the print engine job. Several steps walk
 * tables, parameters or groups by position in one API and use the same index in another, so they
 * rely on both listing items in the same order.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.Shared;
using CRPrintEngine;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Text;
using ReportReader;

namespace ReportReader
{
    /// <summary>
    /// Holds the client document, the context and the target Report for one extraction; the
    /// instance methods read print engine data through context.oldApiID, while the static helpers
    /// only map enum or string values to the numbers and codes written into the XML model.
    /// </summary>
    class ReportStructureCreator
    {
        /// <summary>
        /// Prefix removed by mapToCC when a database DLL name has no entry in DLL_MAP.
        /// </summary>
        private const string CRDB_PREFIX = "crdb_";
        /// <summary>
        /// Built once when the type is initialised and only read afterwards, by mapToCC.
        /// </summary>
        private static Dictionary<string, string> DLL_MAP = generateDllMap();

        /// <summary>
        /// Captured from context.NewReportClientDocument in the constructor; runExtraction and
        /// extractUserDefinedFunctions read their controllers from this field.
        /// </summary>
        private CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument originalDoc;

        private ReportReaderContext context;

        private Report xmlReport;

        /// <summary>
        /// The client document is read from the context once, here, so the instance keeps using
        /// that document even if the context later holds another one.
        /// </summary>
        public ReportStructureCreator(ReportReaderContext context, Report xmlReport)
        {
            this.context = context;
            this.originalDoc = context.NewReportClientDocument;
            this.xmlReport = xmlReport;
        }


        /// <summary>
        /// Dictionary.Add throws on a repeated key, so every key in this table must be distinct;
        /// two different source names lead to the same target DLL.
        /// </summary>
        private static Dictionary<string, string> generateDllMap()
        {
            var map = new Dictionary<string, string>();
            map.Add("crdb_pdsora7.dll", "pdsora7.dll");
            map.Add("crdb_oracle.dll", "pdsora7.dll");
            map.Add("crdb_odbc.dll", "pdsodbc.dll");
            map.Add("crdb_ado.dll", "pdsmon.dll");
            return map;
        }

        /// <summary>
        /// Entry point: the controllers, report options, print options and summary info all come
        /// from the same client document, and PrintOutputController.GetPrintOptions is called once
        /// here, so every later step sees the same print options.
        /// </summary>
        internal void runExtraction()
        {
            extractInto(this.xmlReport, context, 
                originalDoc.DatabaseController,
                originalDoc.DataDefController,
                originalDoc.ReportOptions, originalDoc.PrintOutputController.GetPrintOptions(),
                originalDoc.ReportDocument.SummaryInfo);
        }

        /// <summary>
        /// This method will create the whole valid ReportReader report, using the CR-objmodels
        /// </summary>
        internal void extractInto(Report xmlReport,
            ReportReaderContext context, DatabaseController dbController,
                DataDefController datadefController,
                CrystalDecisions.ReportAppServer.ReportDefModel.ReportOptions reportOptions,
                CrystalDecisions.ReportAppServer.ReportDefModel.PrintOptions printOptions,
                                        CrystalDecisions.ReportAppServer.DataDefModel.SummaryInfo summaryInfo)
        {
            //hardcode given easiness
            xmlReport.major_version = context.NewReportClientDocument.MajorVersion.ToString();
            xmlReport.minor_version = context.NewReportClientDocument.MinorVersion.ToString();
            // The generator value is a fixed string and does not depend on the loaded document,
            // unlike the two version fields above it.
            xmlReport.generator = "12.0.1.0";

            // Datasources pair the old engine table list with the data definition controller's
            // tables by index, so both must list tables in the same order and the controller must
            // have at least as many tables.
            extractDatasources(context.OldReportDocument.Database.Tables, dbController, datadefController, xmlReport);
            extractFormulaFields(datadefController.DataDefinition, xmlReport);
            extractUserDefinedFunctions(xmlReport);
            extractPromptFields(datadefController, xmlReport);
            extractSQLFields(datadefController.DataDefinition, xmlReport);
            // Summary fields take both the new and the old data definition, because the old API
            // and the print engine can report summaries that the new model does not, and these are
            // merged by name.
            extractSummaryFields(datadefController.DataDefinition, context.OldReportDocument.DataDefinition, xmlReport);
            extractSortFields(datadefController.DataDefinition, xmlReport);
            extractGroupNameFields(datadefController.DataDefinition, xmlReport);
            extractReportProperties(reportOptions, printOptions, summaryInfo, xmlReport);
            // Areas and sections come after all the field arrays and report properties have been
            // written, and the AreaStructureCreator is given xmlReport itself.
            extractAreasAndSections(context, datadefController.DataDefinition, xmlReport);
            // Selection formulas are read from the old engine document rather than from the
            // controllers passed in, and they are written to xmlReport.Field only when at least
            // one is non-empty.
            extractSelectionFormulas(context.OldReportDocument.DataDefinition.RecordSelectionFormula,
                context.OldReportDocument.DataDefinition.GroupSelectionFormula, xmlReport);
        }

        /// <summary>
        /// Copies every custom function whose syntax is not SQL into UserFunctions, with the same
        /// name used for both Name and ShortName.
        /// </summary>
        private void extractUserDefinedFunctions(Report xmlReport)
        {
            CustomFunctionController customFunController = originalDoc.CustomFunctionController;
            // With no custom function controller the method returns early and UserFunctions keeps
            // whatever value it had before.
            if (customFunController == null)
            {
                return;
            }
            CustomFunctions functions = customFunController.GetCustomFunctions();
            List<Field> fields = new List<Field>();
            foreach (CustomFunction function in functions)
            {
                // The Field is created before the syntax test, so an SQL-syntax function only
                // costs a discarded object and is never added.
                Field xmlField = new Field();
                if (function.Syntax == CrFormulaSyntaxEnum.crFormulaSyntaxSQL)
                {
                    continue;
                }
                xmlField.type = "UserFunction";
                // getFormulaSyntax turns Basic into 1002 and everything else into 1001.
                xmlField.BasicSyntax = Utils.createValueHolderInt(getFormulaSyntax(function.Syntax));
                xmlField.Name = Utils.createValueHolderString(function.Name);
                xmlField.ShortName = Utils.createValueHolderString(function.Name);
                xmlField.TextData = Utils.createTextData(function.Text);
                fields.Add(xmlField);
            }
            // With no non-SQL functions this writes an empty array, not null.
            xmlReport.UserFunctions = fields.ToArray();


        }

        /// <summary>
        /// Builds the ordered area pair list: an optional page pair, then the report pair, then one
        /// pair per group in data definition order, then the detail area. With a page pair and two
        /// groups the array has five entries: page, report, group 0, group 1, detail.
        /// </summary>
        internal static void extractAreasAndSections(ReportReaderContext context,
            CrystalDecisions.ReportAppServer.DataDefModel.DataDefinition datadef, Report xmlReport)
        {
            
            List<ReportGroup> sections = new List<ReportGroup>();
            AreaStructureCreator areaCreator = new AreaStructureCreator(context, xmlReport);

            //page header
            ReportGroup group = areaCreator.extractPageAreaPair();
            // extractPageAreaPair may return null, and then no page entry is written and the
            // report pair becomes the first element.
            if (group != null)
            {
                sections.Add(group);
            }
            sections.Add(areaCreator.extractReportAreaPair());//report header

            // The loop index is passed as the group number, so group pairs follow the order of
            // datadef.Groups.
            for (int i = 0; i < datadef.Groups.Count; i++)
            {
                sections.Add(areaCreator.extractGroupAreaPair(i, xmlReport));
            }
            sections.Add(areaCreator.extractDetailArea());
            xmlReport.AreaPair = sections.ToArray();
            
        }

        /// <summary>
        /// Fills ReportProperties from the print options, the report options and the print engine's
        /// report options and report kind, and as a side effect writes the document summary info to
        /// a meta file in the context directory.
        /// </summary>
        internal void extractReportProperties(CrystalDecisions.ReportAppServer.ReportDefModel.ReportOptions options,
                                        CrystalDecisions.ReportAppServer.ReportDefModel.PrintOptions printOptions,
                                        CrystalDecisions.ReportAppServer.DataDefModel.SummaryInfo info, Report xmlReport)
        {
            ReportProperties properties = new ReportProperties();            
            
            // The fixed page below is used only when all four tests hold: no margins, zero content
            // height and width, and the default paper size. If any one fails the measured values
            // are used, even when they add up to zero.
            if (getPaperHeight(printOptions) == 0 && getPaperWidth(printOptions) == 0 && printOptions.PageMargins == null &&
                printOptions.PaperSize == CrPaperSizeEnum.crPaperSizeDefault)
            {
                // In this branch PageOrientation stays unset, while the else branch always sets
                // it.
                properties.PageHeight = Utils.createValueHolderInt(15840);
                properties.PageWidth = Utils.createValueHolderInt(12240);

                properties.PageMarginBottom = Utils.createValueHolderInt(360);
                properties.PageMarginRight = Utils.createValueHolderInt(360);
                properties.PageMarginLeft = Utils.createValueHolderInt(360) ;
                properties.PageMarginTop = Utils.createValueHolderInt(360) ;
                
            }
            else
            {
                // getPaperHeight adds the top and bottom margins to the content height when
                // margins exist; for example margins of 360 and 360 around a content height of
                // 15120 give 15840.
                properties.PageHeight = Utils.createValueHolderInt(getPaperHeight(printOptions) );
                properties.PageWidth = Utils.createValueHolderInt(getPaperWidth(printOptions) );
                properties.PageOrientation = Utils.createValueHolderInt(getPageOrientation(printOptions.PaperOrientation) );
                
                // When margins are null the four margin properties stay unset, and the page size
                // equals the content size alone.
                if (printOptions.PageMargins != null)
                {
                    properties.PageMarginBottom = Utils.createValueHolderInt(printOptions.PageMargins.Bottom);
                    properties.PageMarginRight = Utils.createValueHolderInt(printOptions.PageMargins.Right);
                    properties.PageMarginLeft = Utils.createValueHolderInt(printOptions.PageMargins.Left);
                    properties.PageMarginTop = Utils.createValueHolderInt(printOptions.PageMargins.Top);
                }
            }
            // The meta file is written on every call, whatever the print options, using the
            // Author, Comments, Keywords, Subject and Title of the summary info.
            ReportReader.writeMetaFile(context.getDirPath(), info.Author, info.Comments,
                info.Keywords, info.Subject, info.Title);
            // getConvertDateTime writes 1 for convert to date, 0 for convert to string, and 2 for
            // keep and any other value.
            properties.ConvertDateTime = Utils.createValueHolderInt(getConvertDateTime(options.ConvertDateTimeType));
            properties.Distinct = Utils.createValueHolderBoolean(options.EnableSelectDistinctRecords);

            //use this struct as proxy, cos has the needed export props, 
            //also CREU new props with setters seem broken
            CRPrintEngine.PrintEngine.ReportOptions oldOptions = new CRPrintEngine.PrintEngine.ReportOptions();
            // fetchReportOptions fills oldOptions through ref; when it returns false the three
            // properties set in the block below stay unset.
            bool hasOldOptions = CRPrintEngine.PrintEngine.fetchReportOptions(context.oldApiID, ref oldOptions);
            if (hasOldOptions)
            {
                // Either of the two engine flags being nonzero is enough to make
                // ConvertNullValuesToDefault true.
                properties.ConvertNullValuesToDefault = Utils.createValueHolderBoolean(
                                    oldOptions.convertNullFieldToDefault != 0
                                    || oldOptions.convertAllNullsToDefault != 0);

                properties.GroupTreeVisible = Utils.createValueHolderBoolean(oldOptions.hasGroupTree != 0);
                // Set to true whenever old options were fetched; it does not come from any engine
                // value.
                properties.HidePageFooterInsideReportHeader = Utils.createValueHolderBoolean(true);
            }

            CRPrintEngine.PrintEngine.ReportKind reportKind = new CRPrintEngine.PrintEngine.ReportKind();
            // reportType starts at 0, so if fetchReportKind leaves it untouched none of the
            // multi-column properties are written.
            short reportType = 0;
            bool hasReportKind = CRPrintEngine.PrintEngine.fetchReportKind(context.oldApiID, ref reportType, ref reportKind);

            // Any positive report type counts as multi-column; only type 2 also fills the two
            // mailing label type fields.
            if (reportType > 0)
            {
                properties.FormatWithMultipleColumns = Utils.createValueHolderBoolean(true);
                if (hasReportKind)
                {
                    if (reportType == 2)
                    {
                        // Both label type fields receive the same reportKind.werte value.
                        properties.MailingLabelType1 = Utils.createValueHolderString(reportKind.werte);
                        properties.MailingLabelType2 = Utils.createValueHolderString(reportKind.werte);
                    }

                    // The engine dimensions are cast to int before they are stored, dropping any
                    // fractional part.
                    properties.MailingLabelWidth = Utils.createValueHolderInt((int)reportKind.detailWidth);
                    properties.MailingLabelHeight = Utils.createValueHolderInt((int)reportKind.detailHeight);
                    properties.MailingLabelDistanceHorizontal = Utils.createValueHolderInt((int)reportKind.gapHorizontal);
                    properties.MailingLabelDistanceVertical = Utils.createValueHolderInt((int)reportKind.gapVertical);
                    properties.FormatGroupsWithMultipleColumns = Utils.createValueHolderBoolean(reportKind.groupWithMultiColumn > 0);
                    // AcrossThenDown is true for a printing direction of zero or below and false
                    // for any positive value.
                    properties.AcrossThenDown = Utils.createValueHolderBoolean(reportKind.printingDirection <= 0);

                }
                else
                {
                    // Without report kind data the label type fields for type 2 get empty strings
                    // rather than staying unset.
                    if (reportType == 2)
                    {
                        properties.MailingLabelType1 = Utils.createValueHolderString("");
                        properties.MailingLabelType2 = Utils.createValueHolderString("");
                    }
                    // Fallback label width 2268 with zero gaps; MailingLabelHeight,
                    // FormatGroupsWithMultipleColumns and AcrossThenDown stay unset on this path.
                    properties.MailingLabelWidth = Utils.createValueHolderInt(2268);
                    properties.MailingLabelDistanceHorizontal = Utils.createValueHolderInt(0);
                    properties.MailingLabelDistanceVertical = Utils.createValueHolderInt(0);
                }
            }
            xmlReport.ReportProperties = properties;
        }

        /// <summary>
        /// Maps the date time conversion enum to the XML code; keep and any value not listed both
        /// give 2.
        /// </summary>
        internal static int getConvertDateTime(CrystalDecisions.ReportAppServer.ReportDefModel.CrConvertDateTimeTypeEnum crConvertDateTimeTypeEnum)
        {
            switch (crConvertDateTimeTypeEnum)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrConvertDateTimeTypeEnum.crConvertDateTimeTypeToDate:
                    return 1;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrConvertDateTimeTypeEnum.crConvertDateTimeTypeToString:
                    return 0;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrConvertDateTimeTypeEnum.crConvertDateTimeTypeKeepDateTimeType:
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Maps paper orientation to the XML code: landscape 2, default 0, portrait and any value
        /// not listed 1.
        /// </summary>
        internal static int getPageOrientation(CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperOrientationEnum crPaperOrientationEnum)
        {
            switch (crPaperOrientationEnum)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperOrientationEnum.crPaperOrientationLandscape:
                    return 2;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperOrientationEnum.crPaperOrientationDefault:
                    return 0;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperOrientationEnum.crPaperOrientationPortrait:
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Full paper height is the content height plus the top and bottom margins, or the content
        /// height alone when there are no margins.
        /// </summary>
        internal static int getPaperHeight(CrystalDecisions.ReportAppServer.ReportDefModel.PrintOptions printOptions)
        {
            if ( printOptions.PageMargins == null )
                return printOptions.PageContentHeight;
            return (printOptions.PageMargins.Top + printOptions.PageMargins.Bottom + printOptions.PageContentHeight) ;
        }

        /// <summary>
        /// Full paper width is the content width plus the left and right margins, or the content
        /// width alone when there are no margins.
        /// </summary>
        internal static int getPaperWidth(CrystalDecisions.ReportAppServer.ReportDefModel.PrintOptions printOptions)
        {
            if ( printOptions.PageMargins == null )
                return printOptions.PageContentWidth;
            return (printOptions.PageMargins.Left + printOptions.PageMargins.Right + printOptions.PageContentWidth );
        }

        /// <summary>
        /// Writes one GroupNameField per group in def.Groups order; the zero-based groupIndex
        /// becomes GroupNumber and is also the group index passed to the print engine.
        /// </summary>
        internal void extractGroupNameFields(CrystalDecisions.ReportAppServer.DataDefModel.DataDefinition def, Report xmlReport)
        {
            List<Field> groupFields = new List<Field>();

            int groupIndex = 0;
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.Group group in def.Groups)
            {
                Field groupField = new Field();
                groupField.type = "GroupNameField";
                groupField.valueType = Utils.getValueType(group.ConditionField.Type).ToString();
                groupField.GroupNumber = Utils.createValueHolderInt(groupIndex) ;
                groupField.GroupNumberType = Utils.createValueHolderInt(0) ; //==Outer
                // The single reference points at the group's condition field by its formula form;
                // printSection is added to it below for date and Boolean groups.
                groupField.Reference = new Reference[] { Utils.createFieldReference("id", "GroupNameField", 
                                                                    group.ConditionField.FormulaForm) };
                // Date groups get printSection from their DateCondition through the enum overload
                // of getPrintSection, for example weekly gives 1 and monthly gives 4.
                if (group.Options is DateGroupOptions)
                {
                    groupField.Reference[0].printSection = getPrintSection(((DateGroupOptions)group.Options).DateCondition);
                    groupField.Reference[0].printSectionSpecified = true;
                }
                try
                {
                    // getGroupOptions is called for every group, but its result is used only when
                    // the condition field is Boolean.
                    CRPrintEngine.PrintEngine.GroupOptions options = CRPrintEngine.PrintEngine.getGroupOptions
                                (context.oldApiID, groupIndex);
                    if (group.ConditionField.Type == CrFieldValueTypeEnum.crFieldValueTypeBooleanField)
                    {
                        // For Boolean condition fields the print engine's condition value is
                        // stored as printSection as it is, with no mapping.
                        groupField.Reference[0].printSection = options.condition;
                        groupField.Reference[0].printSectionSpecified = true;
                    }
                    
                } catch (InvalidOperationException)
                {
                    //when no group options...
                }
                // A group whose getGroupOptions call throws InvalidOperationException is still
                // added, keeping any date printSection set above.
                groupFields.Add(groupField);
                groupIndex++;
            }

            xmlReport.GroupNameFields = groupFields.ToArray();
        }

        /// <summary>
        /// Matches a quoted condition name, double quotes included, by exact case-sensitive
        /// comparison. Date and Boolean names share the same numbers, so "\"weekly\"" and "\"change
        /// to Yes\"" both give 1, and any unknown name gives 0, the same as "\"daily\"".
        /// </summary>
        internal static int getPrintSection(string name)
        {
            if (name.Equals("\"by AMPM\"")) return 11;
            if (name.Equals("\"annually\"")) return 7;
            if (name.Equals("\"biweekly\"")) return 2;
            if (name.Equals("\"daily\"")) return 0;
            if (name.Equals("\"by hour\"")) return 10;
            if (name.Equals("\"by minute\"")) return 9;
            if (name.Equals("\"monthly\"")) return 4;
            if (name.Equals("\"quarterly\"")) return 5;
            if (name.Equals("\"by second\"")) return 8;
            if (name.Equals("\"semiannually\"")) return 6;
            if (name.Equals("\"semimonthly\"")) return 3;
            if (name.Equals("\"weekly\"")) return 1;

            if (name.Equals("\"change to Yes\"")) return 1;
            if (name.Equals("\"change to No\"")) return 2;
            if (name.Equals("\"every Yes\"")) return 3;
            if (name.Equals("\"every No\"")) return 4;
            if (name.Equals("\"next is Yes\"")) return 5;
            if (name.Equals("\"next is No\"")) return 6;
            return 0;

        }
        /// <summary>
        /// Same numbering as the date names of the string overload: daily 0, weekly 1, biweekly 2,
        /// up to AM/PM 11; unknown conditions give 0.
        /// </summary>
        internal static int getPrintSection(CrystalDecisions.ReportAppServer.DataDefModel.CrDateConditionEnum crDateConditionEnum)
        {
            switch (crDateConditionEnum)
            {
                case CrDateConditionEnum.crDateConditionAmPm:
                    return 11;
                case CrDateConditionEnum.crDateConditionAnnually:
                    return 7;
                case CrDateConditionEnum.crDateConditionBiweekly:
                    return 2;
                case CrDateConditionEnum.crDateConditionDaily:
                    return 0;
                case CrDateConditionEnum.crDateConditionHour:
                    return 10;
                case CrDateConditionEnum.crDateConditionMinute:
                    return 9;
                case CrDateConditionEnum.crDateConditionMonthly:
                    return 4;
                case CrDateConditionEnum.crDateConditionQuarterly:
                    return 5;
                case CrDateConditionEnum.crDateConditionSecond:
                    return 8;
                case CrDateConditionEnum.crDateConditionSemiannually:
                    return 6;
                case CrDateConditionEnum.crDateConditionSemimonthly:
                    return 3;
                case CrDateConditionEnum.crDateConditionWeekly:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Same numbering as the Boolean names of the string overload: change to Yes 1 through next
        /// is No 6; unknown conditions give 0.
        /// </summary>
        internal static int getPrintSection(CrystalDecisions.ReportAppServer.DataDefModel.CrBooleanConditionEnum crBooleanConditionEnum)
        {
            switch (crBooleanConditionEnum)
            {
                case CrBooleanConditionEnum.crBooleanConditionEveryNo:
                    return 4;
                case CrBooleanConditionEnum.crBooleanConditionEveryYes:
                    return 3;
                case CrBooleanConditionEnum.crBooleanConditionNextIsNo:
                    return 6;
                case CrBooleanConditionEnum.crBooleanConditionNextIsYes:
                    return 5;
                case CrBooleanConditionEnum.crBooleanConditionToNo:
                    return 2;
                case CrBooleanConditionEnum.crBooleanConditionToYes:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Writes a SortField for each sort that is neither on a group's condition field nor on a
        /// summary field, keeping the order of def.Sorts.
        /// </summary>
        internal static void extractSortFields(CrystalDecisions.ReportAppServer.DataDefModel.DataDefinition def, Report xmlReport)
        {
            List<Field> sortFields = new List<Field>();
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.Sort sort in def.Sorts) 
            {
                bool isAGroup = false;
                foreach (CrystalDecisions.ReportAppServer.DataDefModel.Group group in def.Groups)
                {
                    // A sort counts as a group sort when it sorts on the group's condition field,
                    // compared by formula form, since the data model may return distinct objects.
                    if (group.ConditionField.FormulaForm.Equals(sort.SortField.FormulaForm))
                    {
                        // One matching group is enough, so the scan stops at the first match.
                        isAGroup = true;
                        break;
                    }
                }
                
                //skip group sort fields
                if (isAGroup || sort.SortField is CrystalDecisions.ReportAppServer.DataDefModel.SummaryField)
                {
                    continue;
                }

                Field sortField = new Field();
                List<Reference> references = new List<Reference>();

                sortField.type = "SortField";
                sortField.valueType = Utils.getValueType(sort.SortField.Type).ToString();
                // getSortDirection writes 0 for ascending, 1 for descending and 5 for any top or
                // bottom N order or percentage.
                sortField.Operation = Utils.createValueHolderInt(getSortDirection(sort.Direction));
                // Name is passed through Utils.trimAwayBrackets, while the reference below keeps
                // the formula form exactly as the data model returns it.
                sortField.Name = Utils.createValueHolderString(Utils.trimAwayBrackets(sort.SortField.FormulaForm));
                
                references.Add(Utils.createFieldReference("id", Utils.getReferenceFieldType(sort.SortField), sort.SortField.FormulaForm));
                sortField.Reference = references.ToArray();
                sortFields.Add(sortField);
            }
            // With no remaining sorts this writes an empty array.
            xmlReport.SortFields = sortFields.ToArray();
        }

        /// <summary>
        /// All four top and bottom N variants share code 5; ascending and any value not listed give
        /// 0.
        /// </summary>
        internal static int getSortDirection(CrSortDirectionEnum crSortDirectionEnum)
        {
            switch (crSortDirectionEnum)
            {
                case CrSortDirectionEnum.crSortDirectionBottomNOrder:
                case CrSortDirectionEnum.crSortDirectionBottomNPercentage:
                case CrSortDirectionEnum.crSortDirectionTopNOrder:
                case CrSortDirectionEnum.crSortDirectionTopNPercentage:
                    return 5;
                case CrSortDirectionEnum.crSortDirectionDescendingOrder:
                    return 1;
                case CrSortDirectionEnum.crSortDirectionAscendingOrder:
                default:
                    return 0;

            }
        }

        /// <summary>
        /// Merges summaries from three sources in a fixed order: the new model's running totals and
        /// summary fields are always added, then the old engine's running totals and summaries,
        /// then the print engine's list, each added only when no field with the same first Name
        /// value is already present. The first field seen under a name is the one kept.
        /// </summary>
        internal void extractSummaryFields(CrystalDecisions.ReportAppServer.DataDefModel.DataDefinition def,
                                    CrystalDecisions.CrystalReports.Engine.DataDefinition oldDef, Report xmlReport)
        {

            List<Field> summaryFields = new List<Field>();
            // === new API ==
            //iterate runningTotals and summaryFields - SynType = both!
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.RunningTotalField runningtotal in def.RunningTotalFields)
            {
                // Running totals use the overload that also receives xmlReport; summary fields use
                // the one without it.
                Field field = Utils.extractSummaryFieldsField(context, xmlReport, runningtotal);
                summaryFields.Add(field);
            }
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.SummaryField summ in def.SummaryFields)
            {
                // These new-model entries are added without a name check, so two of them may share
                // a name.
                Field field = Utils.extractSummaryFieldsField(context, summ);
                summaryFields.Add(field);               
            }

            // ==== old API ====
            //only if not already there...
            foreach (CrystalDecisions.CrystalReports.Engine.RunningTotalFieldDefinition total in oldDef.RunningTotalFields) 
            {
                Field field = Utils.extractSummaryFieldsField(context, total);
                if (!isAlreadyInList(summaryFields, field))
                {
                    summaryFields.Add(field);
                }
            }
            foreach (CrystalDecisions.CrystalReports.Engine.SummaryFieldDefinition summ in oldDef.SummaryFields)
            {
                Field field = Utils.extractSummaryFieldsField(context, summ);
                if (!isAlreadyInList(summaryFields, field))
                {
                    summaryFields.Add(field);
                }
            }

            //we iterate through the chained API functionality...
            Field[] viaOldApiFields = Utils.extractSummaryFieldsViaOldAPI(context);
            foreach (Field f in viaOldApiFields)
            {
                if (!isAlreadyInList(summaryFields, f)) {
                    summaryFields.Add(f);
                }
            }

            xmlReport.SummaryFields = summaryFields.ToArray();
        }

        /// <summary>
        /// Linear scan comparing the first Name value of each listed field with the new field's
        /// first Name value; both must have a Name array with at least one entry holding a value,
        /// and the cost grows with the list length on every call.
        /// </summary>
        private static bool isAlreadyInList(List<Field> fields, Field field)
        {
            foreach (Field f in fields)
            {
                if (f.Name[0].value.Equals(field.Name[0].value)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects only formulas with SQL syntax as SqlExprField entries, the exact opposite of
        /// the filter in extractFormulaFields, so every formula ends up in one of the two lists.
        /// </summary>
        internal static void extractSQLFields(CrystalDecisions.ReportAppServer.DataDefModel.DataDefinition dataDefinition, Report xmlReport)
        {
            List<Field> sqlFields = new List<Field>();
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.FormulaField formula in dataDefinition.FormulaFields)
            {
                if (formula.Syntax != CrFormulaSyntaxEnum.crFormulaSyntaxSQL)
                {
                    continue;
                }
                Field field = new Field();
                field.type = "SqlExprField";
                field.valueType = Utils.getValueType(formula.Type).ToString();
                field.Name = Utils.createValueHolderString(formula.Name);
                field.ShortName = Utils.createValueHolderString(formula.Name);
                field.TextData = Utils.createTextData(formula.Text);
                sqlFields.Add(field);
            }
            xmlReport.SQLFields = sqlFields.ToArray();
        }

        internal void extractPromptFields(DataDefController dataDefController, Report xmlReport)
        {
            // The parameter controller is cast to ISCRParameterFieldController and asked for its
            // prompt fields with an empty PropertyBag.
            ISCRFields fields = 
                (dataDefController.ParameterFieldController as ISCRParameterFieldController)
                    .GetPromptParameterFields(new PropertyBag());


            List<Field> parameters = new List<Field>();
            // parameterIndex counts every prompt field returned, matching the print engine's
            // parameter index; storedProcedureIndex counts only the stored procedure parameters
            // that were found, matching the print engine's stored procedure parameter index.
            short parameterIndex = 0;
            short storedProcedureIndex = 0;
      
            foreach (ISCRParameterField param in fields)
            {
                Field parameter = new Field();

                parameter.type = "PromptVarField";
                parameter.valueType = Utils.getValueType(param.Type).ToString();
                parameter.Name = Utils.createValueHolderString(param.Name);
                parameter.EditMask = Utils.createValueHolderString(param.EditMask);
                parameter.PromptText = Utils.createValueHolderString(param.Description);
                parameter.AllowMultipleValues = Utils.createValueHolderBoolean(param.AllowMultiValue);
                parameter.AllowEditing = Utils.createValueHolderBoolean(param.AllowCustomCurrentValues);
                parameter.DescriptionOnly = Utils.createValueHolderBoolean( 
                                    param.DefaultValueDisplayType ==
                                        CrParameterDefaultValueDisplayTypeEnum.crParameterDefaultValueDisplayTypeDescriptionOnly);
                // UseRange is true when either bound exists, so a field with only a minimum still
                // counts as ranged.
                parameter.UseRange = Utils.createValueHolderBoolean(param.MaximumValue != null || param.MinimumValue != null);
                // getDiscreteOrRange writes 0 for discrete, 1 for range and 2 for discrete and
                // range.
                parameter.DiscreteOrRange = Utils.createValueHolderInt(getDiscreteOrRange(param.ValueRangeKind));
                if (param.MinimumValue != null)
                {
                    parameter.MinRange = Utils.createValueHolderString(
                        Utils.valueToFormulaForm(param.MinimumValue.Value));
                }
                if (param.MaximumValue != null)
                {
                    parameter.MaxRange = Utils.createValueHolderString(
                        Utils.valueToFormulaForm(param.MaximumValue.Value));

                }

                List<FieldDefaultPromptValuesDefaultValue> defaultValues = 
                    new List<FieldDefaultPromptValuesDefaultValue>();
                // Each default value is stored as its computed text plus its description; with no
                // defaults the holder wraps an empty array.
                foreach ( ParameterFieldValue pValue in param.DefaultValues)
                {
                    FieldDefaultPromptValuesDefaultValue xmlValue = new FieldDefaultPromptValuesDefaultValue();
                    xmlValue.value = pValue.ComputeText();
                    xmlValue.description = pValue.Description;
                    defaultValues.Add(xmlValue);
                }
                FieldDefaultPromptValues defaultPromptValues = new FieldDefaultPromptValues();
                defaultPromptValues.DefaultValue = defaultValues.ToArray();
                parameter.DefaultPromptValues = new FieldDefaultPromptValues[] { defaultPromptValues };
                
                PrintEngine.ParameterInfo paraminfo = new CRPrintEngine.PrintEngine.ParameterInfo();
                // StructSize is set to the marshalled size of the struct before the interop call
                // fills it.
                paraminfo.StructSize = (short)Marshal.SizeOf(paraminfo);
                // Only a parameter of type 1 in the print engine is looked up as a stored
                // procedure parameter; the other types keep SprocParameterName and TablesourceName
                // unset.
                if (CRPrintEngine.PrintEngine.getNthParameterType(context.oldApiID, parameterIndex) == 1)
                {
                    if (CRPrintEngine.PrintEngine.getNthParameterField(context.oldApiID, parameterIndex, ref paraminfo)) {
                        CRPrintEngine.PrintEngine.StoredProcedure storedProcedure = new CRPrintEngine.PrintEngine.StoredProcedure();
                        storedProcedure.StructSize = (short)Marshal.SizeOf(storedProcedure);
                        // The post-increment advances storedProcedureIndex even when
                        // getNthParamInfo then fails, so that slot is used up.
                        if (CRPrintEngine.PrintEngine.getNthParamInfo(context.oldApiID,
                                    storedProcedureIndex++, ref storedProcedure))
                        {

                            // The name is read as single-byte characters here, while
                            // getTablesourceName reads its table parameter names as double-byte,
                            // and the two strings must be equal for the table to be found.
                            String value = readFromByteArray(storedProcedure.name, false);
                            parameter.SprocParameterName = Utils.createValueHolderString(value);
                            parameter.TablesourceName = getTablesourceName(dataDefController, value);
                        }
                    }
                }
                // The index advances before the duplicate check, so it stays aligned with the
                // print engine even when a field is dropped below.
                parameterIndex++;

                // Prompt fields are deduplicated by first Name value, and the first one seen is
                // kept.
                if (!isAlreadyInList(parameters, parameter))
                {
                    parameters.Add(parameter);
                }
            }
            xmlReport.PromptFields = parameters.ToArray();
        }

        /// <summary>
        /// Builds a string from a zero-terminated byte buffer, turning each byte read into one
        /// char. With doubleByte only even positions are read: bytes 41 00 42 00 00 00 give "AB",
        /// while single-byte reading of the same buffer stops at index 1 and gives "A". Without a
        /// zero byte the whole buffer is read.
        /// </summary>
        private string readFromByteArray(byte[] data, bool doubleByte)
        {
            int maxlen = data.Length;
            String message = "";
            short step = 1;
            if (doubleByte)
            {
                step = 2;
            }
            for (short i = 0; i < maxlen; i += step)
            {
                byte byteCharacter = data[i];
                if (byteCharacter == 0) { break; }
                message += (Char)byteCharacter;
            
            }
            
            return message;
        }

        /// <summary>
        /// Finds the stored procedure table whose parameter list holds a parameter named param and
        /// returns its alias with brackets trimmed, or a holder with an empty string when nothing
        /// matches.
        /// </summary>
        private ValueHolderString[] getTablesourceName(CrystalDecisions.ReportAppServer.Controllers.DataDefController dataDefController, string param)
        {
            short tableIndex = 0;
            // tableIndex counts every table, not only procedures, so it follows the print engine
            // table index.
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.Table table in dataDefController.Database.Tables)
            {
                if (table is Procedure) 
                {
                    CRPrintEngine.PrintEngine.StoredProcedure storedProcedure = new CRPrintEngine.PrintEngine.StoredProcedure();
                    storedProcedure.StructSize = (short)Marshal.SizeOf(storedProcedure);
                    
                    // Each parameter of the procedure table is read by table index and parameter
                    // index into the same struct, reused on every pass.
                    short params_n = CRPrintEngine.PrintEngine.getNthTableNParams(context.oldApiID, tableIndex);
                    for (short j = 0; j < params_n; j++)
                    {
                        if (CRPrintEngine.PrintEngine.getNthTableNthParamInfo(
                                    context.oldApiID, tableIndex, j, ref storedProcedure))
                        {
                            String value = readFromByteArray(storedProcedure.name,true);
                            // Exact, case-sensitive comparison with the name read in
                            // extractPromptFields; the first matching table wins.
                            if (value.Equals(param))
                            {
                                // source found, lets query it
                                IntPtr aliasHandle = new IntPtr(0);

                                StringBuilder aliasName = new StringBuilder();
                                // The alias is read in two steps: the first call returns a handle
                                // and the needed size, the builder is grown to that size, and the
                                // second call copies the wide string from the handle.
                                short size = 1;
                                CRPrintEngine.PrintEngine.getNthTableAliasName(context.oldApiID, tableIndex, ref aliasHandle, ref size);
                                aliasName.EnsureCapacity(size);
                                CRPrintEngine.PrintEngine.getHandleStringW(aliasHandle, aliasName, size);
                                return Utils.createValueHolderString(Utils.trimAwayBrackets(aliasName.ToString()));
                            }
                        }
                    }                    
                }
                // The index also advances for tables that are not procedures, keeping it equal to
                // the print engine's table index.
                tableIndex++;
            }
            return Utils.createValueHolderString("");
            
        }

        /// <summary>
        /// Maps the parameter range kind to the XML code: discrete and range 2, range 1, discrete
        /// and any value not listed 0.
        /// </summary>
        internal static int getDiscreteOrRange(CrParameterValueRangeKindEnum crParameterValueRangeKindEnum)
        {
            switch (crParameterValueRangeKindEnum)
            {
                case CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscreteAndRange:
                    return 2;
                case CrParameterValueRangeKindEnum.crParameterValueRangeKindRange:
                    return 1;
                case CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscrete:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Builds one Datasource per distinct connection and appends each table as a tablesource
        /// under it, then converts the table links into joins. Old engine tables and new model
        /// tables are paired by the same index.
        /// </summary>
        internal void extractDatasources(CrystalDecisions.CrystalReports.Engine.Tables tables, DatabaseController controller, 
                                        DataDefController datadefController, Report xmlReport)
        {
            List<Datasource> datasources = new List<Datasource>();
            for ( short tableIndex = 0; tableIndex < tables.Count; tableIndex++)
            {
                CrystalDecisions.CrystalReports.Engine.Table table = tables[tableIndex];
                CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable scrTable = datadefController.Database.Tables[tableIndex];
                Datasource xmlDs = new Datasource();
                CrystalDecisions.Shared.ConnectionInfo info = table.LogOnInfo.ConnectionInfo;
                xmlDs.host = info.ServerName;
                xmlDs.user = info.UserID;
                xmlDs.catalog = info.DatabaseName;

                // When the Database DLL attribute is present it is mapped by mapToCC, for example
                // "crdb_odbc.dll" becomes "pdsodbc.dll"; otherwise dll stays unset.
                Object attributeObj = info.Attributes.Collection.Lookup("Database DLL");
                if (attributeObj != null)
                {
                    xmlDs.dll = mapToCC(attributeObj.ToString());
                }
                // Attributes then logon properties are joined as name=value pairs each followed by
                // ";;", and the trailing ";;" is removed, so A=1 and B=2 give "A=1;;B=2". With no
                // pairs properties stays unset.
                string str = "";
                foreach (NameValuePair2 nameValuePair in ((ArrayList)info.Attributes.Collection))
                {
                    str = str + nameValuePair.Name + "=" + nameValuePair.Value + ";;";
                }
                foreach (NameValuePair2 nameValuePair in ((ArrayList)info.LogonProperties))
                {
                    str = str + nameValuePair.Name + "=" + nameValuePair.Value + ";;";
                }
                if (str.Length > 2) {
                    str = str.Substring(0, str.Length - 2);
                    xmlDs.properties = str;
                    
                }
                // A datasource with the same host, user, catalog and dll as one already collected
                // replaces the new object, so tables on one connection collect under a single
                // datasource; the new object's properties string is then dropped.
                foreach (Datasource ds in datasources) {
                    if (string.Equals(xmlDs.host, ds.host) && string.Equals(xmlDs.user, ds.user)
                        && string.Equals(xmlDs.catalog, ds.catalog) && string.Equals(xmlDs.dll, ds.dll)) {
                        xmlDs = ds;
                    }
                }
                extractTablesources(xmlDs, table, scrTable, tableIndex);
                // A reused datasource is already in the list and is not added twice; a new one is
                // appended after its first tablesource is attached.
                if (!datasources.Contains(xmlDs)) {datasources.Add(xmlDs);}

            }
            xmlReport.Datasource = datasources.ToArray();

            // Joins come from the new model's table links through the database controller, and
            // xmlReport.Database is set only when at least one link exists.
            CrystalDecisions.ReportAppServer.DataDefModel.TableLinks links = controller.Database.TableLinks;
            if (links.Count > 0) { 
                List<DatabaseJoin> joins = new List<DatabaseJoin>();

                foreach (CrystalDecisions.ReportAppServer.DataDefModel.TableLink link in links)
                {
                    DatabaseJoin xmlJoin = new DatabaseJoin();
                    xmlJoin.from = link.SourceTableAlias;
                    xmlJoin.to = link.TargetTableAlias;
                    // The join type and the link type come from the same enum value: a left outer
                    // join gives the join type "loj", and each of its links "eq", because
                    // getLinkTypeText only knows the comparison kinds.
                    xmlJoin.type = getJoinTypeText(link.JoinType);
                    CrystalDecisions.ReportAppServer.DataDefModel.Strings sourcesAsStrs = link.SourceFieldNames;
                    List<DatabaseJoinLink> joinlinks = new List<DatabaseJoinLink>();
                    foreach (String sourceFieldName in sourcesAsStrs)
                    {
                        DatabaseJoinLink joinlink = new DatabaseJoinLink();
                        joinlink.from = sourceFieldName;
                        joinlink.type = getLinkTypeText(link.JoinType);
                        joinlinks.Add(joinlink);
                    }
                    CrystalDecisions.ReportAppServer.DataDefModel.Strings targetsAsStrs = link.TargetFieldNames;
                    // Target field names are paired with source field names by position, so a link
                    // needs at least as many source names as target names.
                    short counting = 0;
                    foreach (String targetFieldName in targetsAsStrs)
                    {
                        joinlinks[counting++].to = targetFieldName;
                    }
                    xmlJoin.Link = joinlinks.ToArray();
                    joins.Add(xmlJoin);
                }

                xmlReport.Database = new Database();
                xmlReport.Database.Join = joins.ToArray();
            }
        }

        
        /// <summary>
        /// Returns the mapped DLL name when the exact, case-sensitive key is in DLL_MAP; otherwise
        /// drops a leading crdb_ prefix, so "crdb_foo.dll" becomes "foo.dll", and returns any other
        /// name unchanged.
        /// </summary>
        private string mapToCC(string dll)
        {
            string mapped = null;
            if (DLL_MAP.ContainsKey(dll) && (mapped = DLL_MAP[dll]) != null)
            {
                return mapped;
            }
            else
            {
                // try to infer
                if (dll.StartsWith(CRDB_PREFIX))
                {
                    dll = dll.Substring(CRDB_PREFIX.Length);
                }
                return dll;
            }
        }
   
        
        /// <summary>
        /// Maps the join type to the XML join code; equal joins and every comparison type not
        /// listed give "inn".
        /// </summary>
        private static String getJoinTypeText(CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum crOperator)
        {
            switch (crOperator)
            {
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeOuterJoin:
                    return "foj";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin:
                    return "roj";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin:
                    return "loj";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeEqualJoin:
                default:
                    return "inn";
            }
        }
        
         /// <summary>
         /// Maps comparison joins to the link operator code; outer joins and any value not listed
         /// give "eq".
         /// </summary>
         private static String getLinkTypeText(
            CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum crOperator)
        {
            switch (crOperator)
            {
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeEqualJoin:
                    return "eq";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeGreaterOrEqualJoin:
                    return "ge";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeGreaterThanJoin:
                    return "gt";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeLessThanJoin:
                    return "lt";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeLessOrEqualJoin:
                    return "le";
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeNotEqualJoin:
                    return "ne";
                default:
                    return "eq";
            }
        }
        /// <summary>
        /// Appends one tablesource for the given table to ds, copying the existing tablesources
        /// into a new array that then replaces ds.Tablesource.
        /// </summary>
        internal void extractTablesources(Datasource ds, CrystalDecisions.CrystalReports.Engine.Table table, 
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable scrTable, short index)
        {
            DatasourceTablesource[] tablesources = ds.Tablesource;
            if (tablesources == null) { tablesources = new DatasourceTablesource[0]; }
            List<DatasourceTablesource> sources = new List<DatasourceTablesource>();
            sources.AddRange(tablesources);

            DatasourceTablesource source = new DatasourceTablesource();
            source.alias = scrTable.Alias;
            source.databaseIdentifier = scrTable.QualifiedName;
            // The test looks at scrTable.Name but the split works on the qualified name: a
            // three-part identifier such as "a.b.c" becomes "b.a.c", and any other number of parts
            // is kept as it is.
            if (scrTable.Name.IndexOf(".") > 0)
            {
                string[] properDBid = source.databaseIdentifier.Split('.');
                if (properDBid.Length == 3)
                {
                    source.databaseIdentifier = properDBid[1]+ '.'+ properDBid[0] + '.' + properDBid[2] ;
                }
            }
            List<DatasourceTablesourceColumn> cols = new List<DatasourceTablesourceColumn>();
            // Columns come from the old engine table's field definitions, each with its name and
            // mapped value type.
            foreach ( CrystalDecisions.CrystalReports.Engine.DatabaseFieldDefinition col in table.Fields )
            {
                DatasourceTablesourceColumn xmlCol = new DatasourceTablesourceColumn();

                xmlCol.name = col.Name;
                xmlCol.type = Utils.getValueType(col.ValueType).ToString();
                cols.Add(xmlCol);
                
            }
            source.Column = cols.ToArray();
            
            // The SQL text is fetched by the table index from the print engine; when it returns
            // null no Sql element is written.
            String sqlQuery = CRPrintEngine.PrintEngine.getSQLQuery(context.oldApiID, index);
            if (sqlQuery != null)
            {
                source.Sql = new DatasourceTablesourceSql();
                source.Sql.TextData = new TextData();
                source.Sql.TextData.Text = new string[] { sqlQuery };
            }
            
            sources.Add(source);
            ds.Tablesource = sources.ToArray();
        }

        /// <summary>
        /// Immutable pair of two values; both fields are readonly and set only by the constructor.
        /// </summary>
        public struct Pair<T, U>
        {
            public readonly T left;
            public readonly U right;
            public Pair(T left, U right)
            {
                this.left = left;
                this.right = right;
            }
        }

        /// <summary>
        /// This method will add the formula fields of the report to the ReportReader fields,
        /// skipping SQL expression formulas
        /// </summary>
        internal static void extractFormulaFields(CrystalDecisions.ReportAppServer.DataDefModel.DataDefinition def, Report xmlReport)
        {
            List<Field> formulaFields = new List<Field>();
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.FormulaField formula in def.FormulaFields)
            {
                // The Field is created before the syntax test, so an SQL formula only costs a
                // discarded object; those are handled by extractSQLFields.
                Field field = new Field();
                if (formula.Syntax == CrFormulaSyntaxEnum.crFormulaSyntaxSQL) {
                    continue;
                }
                field.type = "FormulaField";
                field.BasicSyntax = Utils.createValueHolderInt(getFormulaSyntax(formula.Syntax));
                field.Name = Utils.createValueHolderString(formula.Name);
                field.ShortName = Utils.createValueHolderString(formula.Name);
                // getNullBehavior writes 2 when nulls are treated as an exception and 1 for
                // default value and any other treatment.
                field.NullBehavior = Utils.createValueHolderInt(getNullBehavior(formula.FormulaNullTreatment));
                field.valueType = Utils.getValueType(formula.Type).ToString();
                field.TextData = Utils.createTextData(formula.Text);
                formulaFields.Add(field);                
            }
            xmlReport.FormulaFields = formulaFields.ToArray();
        }

        /// <summary>
        /// Treat as exception gives 2; default value and any value not listed give 1.
        /// </summary>
        private static int getNullBehavior(CrystalDecisions.ReportAppServer.DataDefModel.CrFormulaNullTreatmentEnum crFormulaNullTreatmentEnum)
        {
            switch (crFormulaNullTreatmentEnum)
            {
                case CrFormulaNullTreatmentEnum.crTreatNullAsException:
                    return 2;
                case CrFormulaNullTreatmentEnum.crTreatNullAsDefaultValue:
                default:
                    return 1;

            }
        }

        /// <summary>
        /// Basic syntax gives 1002; Crystal, SQL and any value not listed give 1001.
        /// </summary>
        private static int getFormulaSyntax(CrystalDecisions.ReportAppServer.DataDefModel.CrFormulaSyntaxEnum crFormulaSyntaxEnum)
        {
            switch (crFormulaSyntaxEnum)
            {
                case CrFormulaSyntaxEnum.crFormulaSyntaxBasic:
                    return 1002;
                case CrFormulaSyntaxEnum.crFormulaSyntaxCrystal:
                    return 1001;
                case CrFormulaSyntaxEnum.crFormulaSyntaxSQL:
                default:
                    return 1001;
            }
        }

        /// <summary>
        /// Adds Boolean formula fields for the record selection and then the group selection
        /// formula, skipping any that is null or empty, and sets xmlReport.Field only when at least
        /// one was added, otherwise leaving it as it was.
        /// </summary>
        internal static void extractSelectionFormulas(String rsf, String gsf , Report xmlReport)
        {
            List<Field> selectionField = new List<Field>();
            if (rsf != null && rsf.Length > 0)
            {
                String recordSelectionName = "RecordSelection";
                // The same fixed name is passed for the three name arguments, and the value type
                // is always the Boolean field type.
                selectionField.Add(Utils.createFormulaField(recordSelectionName, false, recordSelectionName,
                    recordSelectionName, Utils.getValueType(CrFieldValueTypeEnum.crFieldValueTypeBooleanField).ToString(), rsf));
            }
            if (gsf != null && gsf.Length > 0)
            {
                String groupSelectionName = "GroupSelection";
                selectionField.Add(Utils.createFormulaField(groupSelectionName, false, groupSelectionName,
                    groupSelectionName, Utils.getValueType(CrFieldValueTypeEnum.crFieldValueTypeBooleanField).ToString(), gsf));
            }
            if (selectionField.Count > 0) { xmlReport.Field = selectionField.ToArray(); }

        }
    }
}
