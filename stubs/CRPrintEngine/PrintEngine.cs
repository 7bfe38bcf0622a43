// Stand-in for Crystal's native print engine (CRPrintEngine.PrintEngine), the part of the Crystal
// runtime that these machines lack. It answers from the same report description that the SDK
// stand-in (stubs/CrystalDecisions) loaded: a print job is a report or subreport, a section code
// is the section's place among the report's sections (Section.Code), an object is found by its
// place in its section. What the description lacks gets the engine's failure answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CrystalDecisions.ReportAppServer;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CRPrintEngine
{
    public static class PrintEngine
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct ReportOptions
        {
            public short StructSize;
            public short convertNullFieldToDefault;
            public short convertAllNullsToDefault;
            public short hasGroupTree;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ReportKind
        {
            public short StructSize;
            public string werte;
            public int detailWidth;
            public int detailHeight;
            public int gapHorizontal;
            public int gapVertical;
            public short groupWithMultiColumn;
            public short printingDirection;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GroupOptions
        {
            public short StructSize;
            public short condition;
            public short sortDirection;
            public short repeatGroupHeader;
            public short keepGroupTogether;
            public short topOrBottomNGroups;
            public int nTopOrBottomGroups;
            public int discardOtherGroups;
            public string notInTopOrBottomNName;
            public short hierarchicalSorting;
            public int groupIndent;
            public string parentIDField;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SortField
        {
            public short StructSize;
            public string name;
            public short sortDirection;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ParameterInfo
        {
            public short StructSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct StoredProcedure
        {
            public short StructSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] name;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SumFieldInfo
        {
            public short StructSize;
            public string fieldName;
            public short operationTyp;
            public short nth;
            public short startAreaCode;
            public string secundaerFeld;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ObjectInfo
        {
            public short StructSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ObjectFormatData
        {
            public short StructSize;
            public bool viBoolean;
        }

        public enum ObjectFormatReadSortEnum { crObjectFormatTypeReadEnableCanGrow, crCommonFieldFormatTypeReadSuppressIfDuplicated }

        [StructLayout(LayoutKind.Sequential)]
        public struct FormulaSyntax
        {
            public short StructSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public short[] formulaSyntax;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SubreportInfo
        {
            public short StructSize;
            public string name;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GraphDataInfo
        {
            public short StructSize;
            public short chartFieldSelect;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GraphSummaryFieldInfo
        {
            public short StructSize;
            public string dbReferenzFeld;
            public short operationTyp;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CrossTabInfo
        {
            public short StructSize;
            public short showGrid;
            public short suppressTotalsRow;
            public short suppressTotalsCol;
            public short suppressEmptyRow;
            public short suppressEmptyColumn;
            public short repeatRowLabels;
            public int colorTotalsRow;
            public int colorTotalsColumn;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CrossTabSumInfo
        {
            public short StructSize;
            public string refname;
            public string refname2;
            public int operationType;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CrossTabGroupOptions
        {
            public short StructSize;
            public string name;
            public short suppressSubTotal;
            public short suppressLabel;
            public int color;
            public int printSection;
        }

        // Print jobs (job n is jobs[n - 1]), object handles and string handles.
        private static readonly List<ReportClientDocument> jobs = new List<ReportClientDocument>();
        private static readonly List<ReportObject> objects = new List<ReportObject>();
        private static readonly List<string> strings = new List<string>();
        private static CrFormulaSyntaxEnum lastSyntax;

        private static short Job(ReportClientDocument doc)
        {
            if (doc == null) return -1;
            jobs.Add(doc);
            return (short)jobs.Count;
        }

        private static ReportClientDocument Doc(short job) => job > 0 && job <= jobs.Count ? jobs[job - 1] : null;

        private static short Handle(ReportObject o)
        {
            if (o == null) return -1;
            if (!objects.Contains(o)) objects.Add(o);
            return (short)objects.IndexOf(o);
        }

        private static ReportObject Object(int handle) => handle >= 0 && handle < objects.Count ? objects[handle] : null;

        private static IntPtr Handle(string text)
        {
            strings.Add(text);
            return new IntPtr(strings.Count);
        }

        private static short Flag(bool value) => (short)(value ? 1 : 0);

        /// <summary>Opens the print job of the report at this path, which the SDK stand-in has loaded.</summary>
        public static short openPrintJob(string path)
        {
            ReportDescription.Loaded.TryGetValue(Path.GetFullPath(path), out ReportClientDocument doc);
            return Job(doc);
        }

        public static short openSubreport(short job, string name) => Job(Doc(job)?.Subreports.FirstOrDefault(s => s.Name == name));

        public static void getHandleStringW(IntPtr handle, StringBuilder text, short size)
        {
            string s = strings[(int)handle - 1];
            text.Append(s, 0, Math.Min(s.Length, size - 1));
        }

        public static bool fetchReportOptions(short job, ref ReportOptions options)
        {
            CrystalDecisions.ReportAppServer.ReportDefModel.ReportOptions o = Doc(job)?.ReportOptions;
            if (o == null) return false;
            options.convertNullFieldToDefault = Flag(o.ConvertNullFieldToDefault);
            options.convertAllNullsToDefault = Flag(o.ConvertOtherNullsToDefault);
            options.hasGroupTree = Flag(o.ShowGroupTree);
            return true;
        }

        public static bool fetchReportKind(short job, ref short reportType, ref ReportKind kind)
        {
            CrystalDecisions.ReportAppServer.ReportDefModel.ReportOptions o = Doc(job)?.ReportOptions;
            if (o == null || o.ReportType == 0) return false;
            reportType = o.ReportType;
            kind.werte = o.LabelName;
            kind.detailWidth = o.DetailWidth;
            kind.detailHeight = o.DetailHeight;
            kind.gapHorizontal = o.GapHorizontal;
            kind.gapVertical = o.GapVertical;
            kind.groupWithMultiColumn = Flag(o.FormatGroupsWithMultipleColumns);
            kind.printingDirection = Flag(o.DownThenAcross);
            return true;
        }

        private static Group Group(short job, int i)
        {
            Groups groups = Doc(job)?.DataDefinition.Groups;
            if (groups == null || i < 0 || i >= groups.Count) throw new InvalidOperationException("no group " + i);
            return groups[i];
        }

        /// <summary>The sort of a group by a summary of it (top or bottom N, or all by the summary).</summary>
        private static Sort SummarySort(short job, Group g) =>
            Doc(job).DataDefinition.Sorts.FirstOrDefault(s => (s.SortField as SummaryField)?.Group == g);

        public static GroupOptions getGroupOptions(short job, int i)
        {
            Group g = Group(job, i);
            Sort bySummary = SummarySort(job, g);
            Sort sort = bySummary ?? Doc(job).DataDefinition.Sorts.FirstOrDefault(s => s.SortField == g.ConditionField);
            GroupOptions options = new GroupOptions();
            options.condition = (short)(g.Options is DateGroupOptions date ? (int)date.DateCondition
                : g.Options is BooleanGroupOptions boolean ? (int)boolean.BooleanCondition : 0);
            options.sortDirection = (short)(sort?.Direction ?? CrSortDirectionEnum.crSortDirectionAscendingOrder);
            options.repeatGroupHeader = Flag(g.RepeatGroupHeader);
            options.keepGroupTogether = Flag(g.KeepGroupTogether);
            options.hierarchicalSorting = Flag(g.ParentIDField != null);
            options.groupIndent = g.GroupIndent;
            options.parentIDField = g.ParentIDField;
            if (bySummary != null)
            {
                options.topOrBottomNGroups = (short)bySummary.Direction;
                options.nTopOrBottomGroups = bySummary.NIndividualGroups;
                options.discardOtherGroups = Flag(bySummary.DiscardOthers);
                options.notInTopOrBottomNName = bySummary.OthersName;
            }
            return options;
        }

        public static string getNthGroupNameFormula(short job, int i) =>
            Group(job, i).Options.ConditionFormulas[CrGroupOptionsConditionFormulaTypeEnum.crGroupName].Text;

        public static SortField getNthGroupSortField(short job, short i)
        {
            Sort sort = SummarySort(job, Group(job, i));
            return sort == null ? new SortField() : new SortField { name = sort.SortField.FormulaForm, sortDirection = (short)sort.Direction };
        }

        public static short getNthParameterType(short job, short i)
        {
            ParameterFields parameters = Doc(job)?.DataDefinition.ParameterFields;
            if (parameters == null || i >= parameters.Count) return -1;
            return Flag(parameters[i].ParameterType == CrParameterFieldTypeEnum.crParameterFieldTypeStoredProcedureParameter);
        }

        /// <summary>
        /// Fills nothing into info and only reports whether the index is in range. The native print
        /// engine fills the parameter's details into the structure it is given.
        /// </summary>
        public static bool getNthParameterField(short job, short i, ref ParameterInfo info) =>
            Doc(job) != null && i < Doc(job).DataDefinition.ParameterFields.Count;

        /// <summary>The name of the report's i-th stored-procedure parameter, one byte a character.</summary>
        public static bool getNthParamInfo(short job, short i, ref StoredProcedure procedure)
        {
            ParameterField parameter = Doc(job)?.DataDefinition.ParameterFields
                .Where(p => p.ParameterType == CrParameterFieldTypeEnum.crParameterFieldTypeStoredProcedureParameter).ElementAtOrDefault(i);
            return parameter != null && Name(ref procedure, Encoding.GetEncoding("iso-8859-1").GetBytes(parameter.Name));
        }

        private static Table Table(short job, short i) => Doc(job)?.Database.Tables.ElementAtOrDefault(i);

        public static short getNthTableNParams(short job, short table) => (short)((Table(job, table) as Procedure)?.Parameters.Count ?? 0);

        /// <summary>The name of a procedure table's j-th parameter, two bytes a character.</summary>
        public static bool getNthTableNthParamInfo(short job, short table, short j, ref StoredProcedure procedure)
        {
            string name = (Table(job, table) as Procedure)?.Parameters.ElementAtOrDefault(j);
            return name != null && Name(ref procedure, Encoding.Unicode.GetBytes(name));
        }

        private static bool Name(ref StoredProcedure procedure, byte[] name)
        {
            procedure.name = new byte[256];
            Array.Copy(name, procedure.name, Math.Min(name.Length, 254));
            return true;
        }

        public static bool getNthTableAliasName(short job, short table, ref IntPtr handle, ref short size)
        {
            string alias = Table(job, table)?.Alias;
            if (alias == null) return false;
            handle = Handle(alias);
            size = (short)(alias.Length + 1);
            return true;
        }

        /// <summary>The SELECT of the table's columns.</summary>
        public static string getSQLQuery(short job, short table)
        {
            Table t = Table(job, table);
            if (t == null || t.DataFields.Count == 0) return null;
            return "SELECT " + string.Join(", ", t.DataFields.Select(f => t.Alias + "." + ((DatabaseField)f).Name))
                + " FROM " + t.QualifiedName + " " + t.Alias;
        }

        /// <summary>Every summary of the report, those that stand only in charts and cross-tabs too.</summary>
        private static List<SummaryField> Summaries(short job) => Doc(job)?.Fields.OfType<SummaryField>().ToList() ?? new List<SummaryField>();

        public static short getSummaryFieldCount(short job) => (short)Summaries(job).Count;

        public static bool getNthSummaryField(short job, short i, ref SumFieldInfo info)
        {
            SummaryField summary = Summaries(job).ElementAtOrDefault(i);
            if (summary == null) return false;
            info.fieldName = summary.FormulaForm;
            info.operationTyp = (short)summary.Operation;
            info.nth = (short)summary.OperationParameter;
            // Area codes: a group's area is 3000 + the group's index.
            info.startAreaCode = (short)(summary.Group == null ? 0 : 3000 + Doc(job).DataDefinition.Groups.IndexOf(summary.Group));
            info.secundaerFeld = summary.SecondGroup?.ConditionField?.FormulaForm;
            return true;
        }

        /// <summary>
        /// Finds a section by its position in ReportDefinition.Sections. In the native print engine
        /// a section code is not a position; it encodes the area type together with group and
        /// section numbers.
        /// </summary>
        private static Section Section(short job, short sectionCode) => Doc(job)?.ReportDefinition.Sections.ElementAtOrDefault(sectionCode);

        private static ReportObject ObjectInSection(short job, short sectionCode, short index) => Section(job, sectionCode)?.ReportObjects.ElementAtOrDefault(index);

        public static short getNthObjectInSection(short job, short sectionCode, short index) => Handle(ObjectInSection(job, sectionCode, index));

        public static ObjectInfo createObjectInfo() => new ObjectInfo { StructSize = (short)Marshal.SizeOf(typeof(ObjectInfo)) };

        /// <summary>
        /// Fills nothing into info and only reports whether the handle is known. The native print
        /// engine fills the object's type, position and size into the structure.
        /// </summary>
        public static bool getObjectInfo(short job, short handle, ref ObjectInfo info) => Object(handle) != null;

        public static ObjectFormatData createObjectFormatData() => new ObjectFormatData { StructSize = (short)Marshal.SizeOf(typeof(ObjectFormatData)) };

        public static bool getObjectFormat(short job, short handle, short format, ref ObjectFormatData data)
        {
            ReportObject o = Object(handle);
            if (o == null) return false;
            if (format == (short)ObjectFormatReadSortEnum.crObjectFormatTypeReadEnableCanGrow)
                data.viBoolean = o.Format.EnableCanGrow;
            else if (o is TextObject text)
                data.viBoolean = text.EnableSuppressIfDuplicated;
            else if (o is FieldObject field)
                data.viBoolean = field.FieldFormat.CommonFormat.EnableSuppressIfDuplicated;
            else
                return false;
            return true;
        }

        private static bool Formula(IEnumerable<FormatFormula> formulas, short code, ref IntPtr handle, ref int size)
        {
            FormatFormula formula = formulas?.FirstOrDefault(f => f.Code == code);
            if (formula == null) return false;
            handle = Handle(formula.Text);
            size = formula.Text.Length + 1;
            lastSyntax = formula.Syntax;
            return true;
        }

        public static bool getObjectFormatFormula(short job, short handle, short code, ref IntPtr formula, ref int size) =>
            Formula(Object(handle)?.FormatFormulas, code, ref formula, ref size);

        /// <summary>A formula of a field embedded in a text object, the fields counted over all its paragraphs.</summary>
        public static bool getNthEmbeddedFieldFormatFormula(short job, short handle, short field, short code, ref IntPtr formula, ref int size) =>
            Formula((Object(handle) as TextObject)?.Paragraphs.SelectMany(p => p.ParagraphElements).OfType<ParagraphFieldElement>()
                .ElementAtOrDefault(field)?.FormatFormulas, code, ref formula, ref size);

        /// <summary>The syntax of the formula handed out last: 1 for Basic, 0 for Crystal.</summary>
        public static bool getFormulaSyntax(short job, ref FormulaSyntax syntax)
        {
            syntax.formulaSyntax[0] = Flag(lastSyntax == CrFormulaSyntaxEnum.crFormulaSyntaxBasic);
            return Doc(job) != null;
        }

        /// <summary>The index-th subreport of the section.</summary>
        public static short getSubreportHandle(short job, short sectionCode, short index) =>
            Handle(Section(job, sectionCode)?.ReportObjects.OfType<SubreportObject>().ElementAtOrDefault(index));

        public static bool getSubreportInfo(short job, short handle, ref SubreportInfo info)
        {
            info.name = (Object(handle) as SubreportObject)?.SubreportName;
            return info.name != null;
        }

        public static byte[] getPictureData(short job, short sectionCode, short index) =>
            (ObjectInSection(job, sectionCode, index) as PictureObject)?.PictureData?.ByteArray;

        private static ChartObject Chart(short job, short sectionCode, short index) => ObjectInSection(job, sectionCode, index) as ChartObject;

        public static bool getGraphData(short job, short sectionCode, short index, ref GraphDataInfo info)
        {
            ChartObject chart = Chart(job, sectionCode, index);
            if (chart == null) return false;
            info.chartFieldSelect = (short)(chart.ChartDefinition.ForAllRecords ? 0 : 1);
            return true;
        }

        /// <summary>Whether the chart makes up a title itself: 0 title, 1 subtitle, 2 footnote, 3 series, 4 group and 6 data axis.</summary>
        public static bool getGraphTextDefaultOption(short job, short sectionCode, short index, short title, ref bool automatic)
        {
            ChartTextOptions o = Chart(job, sectionCode, index)?.ChartStyle.TextOptions;
            if (o == null || title < 0 || title > 6 || title == 5) return false;
            automatic = new[] { o.AutoTitle, o.AutoSubtitle, o.AutoFootnote, o.AutoSeriesTitle, o.AutoGroupTitle, false, o.AutoDataTitle }[title];
            return true;
        }

        public static short getNGraphSummaryFields(short job, short sectionCode, short index) =>
            (short)(Chart(job, sectionCode, index)?.ChartDefinition.DataFields.Count ?? -1);

        public static bool getNthGraphSummaryFieldInfo(short job, short sectionCode, short index, short i, ref GraphSummaryFieldInfo info)
        {
            SummaryField summary = Chart(job, sectionCode, index)?.ChartDefinition.DataFields.ElementAtOrDefault(i) as SummaryField;
            if (summary == null) return false;
            info.dbReferenzFeld = summary.SummarizedField.FormulaForm;
            info.operationTyp = (short)summary.Operation;
            return true;
        }

        private static CrossTabObject CrossTab(int handle) => Object(handle) as CrossTabObject;

        private static List<CrossTabGroup> Axis(CrossTabObject crossTab, int axis) => axis == 0 ? crossTab?.RowGroups : crossTab?.ColumnGroups;

        /// <summary>The row (axis 0) or column (axis 1) groups.</summary>
        public static int getNumberOfGroupsInCrossTabObject(short job, int handle, int axis) => Axis(CrossTab(handle), axis)?.Count ?? -1;

        public static int getNumberOfSummariesInCrossTab(short job, int handle) => CrossTab(handle)?.SummaryFields.Count ?? -1;

        public static bool getCrossTabSumInfo(short job, int handle, short i, ref CrossTabSumInfo info)
        {
            SummaryField summary = CrossTab(handle)?.SummaryFields.ElementAtOrDefault(i) as SummaryField;
            if (summary == null) return false;
            info.refname = summary.SummarizedField.FormulaForm;
            info.refname2 = summary.SecondGroup?.ConditionField?.FormulaForm;
            info.operationType = (int)summary.Operation;
            return true;
        }

        public static bool getCrossTabInfo(short job, int handle, ref CrossTabInfo info)
        {
            CrossTabGridFormat grid = CrossTab(handle)?.GridFormat;
            if (grid == null) return false;
            info.showGrid = Flag(grid.ShowGrid);
            info.suppressTotalsRow = Flag(grid.SuppressRowGrandTotals);
            info.suppressTotalsCol = Flag(grid.SuppressColumnGrandTotals);
            info.suppressEmptyRow = Flag(grid.SuppressEmptyRows);
            info.suppressEmptyColumn = Flag(grid.SuppressEmptyColumns);
            info.repeatRowLabels = Flag(grid.RepeatRowLabels);
            info.colorTotalsRow = grid.RowTotalsColor;
            info.colorTotalsColumn = grid.ColumnTotalsColor;
            return true;
        }

        /// <summary>The i-th (from 1) row (axis 0) or column (axis 1) group.</summary>
        public static bool getCrossTabGroupOptions(short job, int handle, int axis, int i, ref CrossTabGroupOptions options)
        {
            CrossTabGroup group = Axis(CrossTab(handle), axis)?.ElementAtOrDefault(i - 1);
            if (group == null) return false;
            options.name = group.ConditionField.FormulaForm;
            options.suppressSubTotal = Flag(group.SuppressSubtotal);
            options.suppressLabel = Flag(group.SuppressLabel);
            options.color = group.BackgroundColor;
            options.printSection = (group.Options as DateGroupOptions)?.DateCondition is CrDateConditionEnum c ? (int)c : 0;
            return true;
        }
    }
}
