// Stand-in for the Crystal Reports SDK (CrystalDecisions.ReportAppServer.ClientDoc and
// .Controllers): the client document of a report and of its subreports, and the controllers
// that hand out their parts. A report description's root element is a ReportClientDocument.
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    /// <summary>
    /// Holds a report and each of its subreports as in-memory parts filled from a report
    /// description, and hands those parts out through controllers. Each controller property builds
    /// a new controller over whatever part the document holds at that moment, so a part replaced
    /// later shows up only in controllers built afterwards. A formula-form lookup searches the
    /// collected Fields list first and only then the groups. GetSubreport throws
    /// InvalidOperationException when no subreport has the given name.
    /// </summary>
    public interface ISCDClientDocument
    {
        object EnterpriseSession { get; }
    }

    public interface ISCDReportClientDocument
    {
        int MajorVersion { get; }
        int MinorVersion { get; }
        DataDefController DataDefController { get; }
        DatabaseController DatabaseController { get; }
        DataDefinition DataDefinition { get; }
        ReportDefController2 ReportDefController { get; }
        ReportDefinition ReportDefinition { get; }
        SubreportController SubreportController { get; }
        CustomFunctionController CustomFunctionController { get; }
        PrintOutputController PrintOutputController { get; }
        ReportOptions ReportOptions { get; }
        ReportDefModel.ReportDocument ReportDocument { get; }
        object EnterpriseSession { get; }
        object UndoManager { get; }
        object get_SavedExportOptions(CrReportExportFormatEnum exportFormatType);
    }

    public class ReportClientDocument : ISCDReportClientDocument
    {
        public ReportDefModel.ReportDocument ReportDocument { get; set; } = new ReportDefModel.ReportDocument();
        public DataDefinition DataDefinition { get; set; } = new DataDefinition();
        public DataDefModel.Database Database { get; set; } = new DataDefModel.Database();
        public ReportDefinition ReportDefinition { get; set; } = new ReportDefinition();
        public ReportOptions ReportOptions { get; set; } = new ReportOptions();
        internal CustomFunctions CustomFunctions { get; set; } = new CustomFunctions();
        internal List<SubreportClientDocument> Subreports { get; set; } = new List<SubreportClientDocument>();

        /// <summary>Every field the description defines in this report, wherever it stands.</summary>
        internal List<ISCRField> Fields { get; } = new List<ISCRField>();

        public int MajorVersion => ReportDocument.MajorVersion;
        public int MinorVersion => ReportDocument.MinorVersion;
        public DataDefController DataDefController => new DataDefController(this);
        public DatabaseController DatabaseController => new DatabaseController(Database);
        public ReportDefController2 ReportDefController => new ReportDefController2(ReportDefinition);
        public SubreportController SubreportController => new SubreportController(Subreports);
        public CustomFunctionController CustomFunctionController => new CustomFunctionController(CustomFunctions);
        public PrintOutputController PrintOutputController => new PrintOutputController(ReportDocument.PrintOptions);
        public object EnterpriseSession => null;
        public object UndoManager => null;
        public object get_SavedExportOptions(CrReportExportFormatEnum exportFormatType) => null;

        /// <summary>The field, or the group as GroupName ({field}), that a formula form names.</summary>
        internal object Find(string formulaForm) =>
            (object)Fields.FirstOrDefault(f => f.FormulaForm == formulaForm)
            ?? DataDefinition.Groups.FirstOrDefault(g => "GroupName (" + g.ConditionField?.FormulaForm + ")" == formulaForm);
    }
}

namespace CrystalDecisions.ReportAppServer.Controllers
{
    /// <summary>A subreport: a report of its own inside the main report's description.</summary>
    public class SubreportClientDocument : ReportClientDocument
    {
        public string Name { get; set; }
        public ReportDefModel.ReportDocument Document => ReportDocument;
        public RowsetController RowsetController => null;
        public SearchController SearchController => null;
        public void ModifyReportOptions(ReportOptions options) => ReportOptions = options;
    }

    public class DataDefController
    {
        private readonly ReportClientDocument doc;
        internal DataDefController(ReportClientDocument doc) { this.doc = doc; }
        public DataDefinition DataDefinition => doc.DataDefinition;
        public DataDefModel.Database Database => doc.Database;
        public object ParameterFieldController => new ParameterFieldController(doc.DataDefinition);
        public ISCRField FindFieldByFormulaForm(string formulaForm) => doc.Find(formulaForm) as ISCRField;
    }

    public interface ISCRParameterFieldController
    {
        ISCRFields GetPromptParameterFields(PropertyBag options);
    }

    public class ParameterFieldController : ISCRParameterFieldController
    {
        private readonly DataDefinition dataDefinition;
        internal ParameterFieldController(DataDefinition dataDefinition) { this.dataDefinition = dataDefinition; }

        public ISCRFields GetPromptParameterFields(PropertyBag options)
        {
            Fields fields = new Fields();
            fields.AddRange(dataDefinition.ParameterFields);
            return fields;
        }
    }

    public class DatabaseController
    {
        internal DatabaseController(DataDefModel.Database database) { Database = database; }
        public DataDefModel.Database Database { get; }
    }

    public class ReportDefController2
    {
        internal ReportDefController2(ReportDefinition reportDefinition) { ReportDefinition = reportDefinition; }
        public ReportDefinition ReportDefinition { get; }
    }

    public class SubreportController
    {
        private readonly List<SubreportClientDocument> subreports;
        internal SubreportController(List<SubreportClientDocument> subreports) { this.subreports = subreports; }
        public SubreportClientDocument GetSubreport(string name) => subreports.First(s => s.Name == name);
    }

    public class CustomFunctionController
    {
        private readonly CustomFunctions functions;
        internal CustomFunctionController(CustomFunctions functions) { this.functions = functions; }
        public CustomFunctions GetCustomFunctions() => functions;
    }

    public class PrintOutputController
    {
        private readonly PrintOptions printOptions;
        internal PrintOutputController(PrintOptions printOptions) { this.printOptions = printOptions; }
        public PrintOptions GetPrintOptions() => printOptions;
    }

    public class RowsetController { }
    public class SearchController { }
}
