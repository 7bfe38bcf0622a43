// Stand-in for the Crystal Reports SDK (CrystalDecisions.CrystalReports.Engine): the engine's
// object model of a report, here a view of the same report description that the
// ReportAppServer stand-in reads, so that both models agree.
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.ReportAppServer;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.Shared;
using Ras = CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private ReportClientDocument doc;

        public ReportDocument() { }
        private ReportDocument(ReportClientDocument doc) { Open(doc); }

        /// <summary>Reads a report description (stubs/README.md) in place of a .rpt file.</summary>
        public void Load(string filename) { Open(ReportDescription.Load(filename)); }

        private void Open(ReportClientDocument doc)
        {
            this.doc = doc;
            Database = new Database { Tables = new Tables() };
            Database.Tables.AddRange(doc.Database.Tables.Select(t => new Table(t)));
            DataDefinition = new DataDefinition(doc.DataDefinition);
        }

        public ISCDReportClientDocument ReportClientDocument => doc;
        public Database Database { get; private set; }
        public DataDefinition DataDefinition { get; private set; }
        public ReportDocument OpenSubreport(string name) => new ReportDocument(doc.SubreportController.GetSubreport(name));
    }

    public class Database
    {
        public Tables Tables { get; internal set; }
    }

    public class Tables : List<Table> { }

    public class Table
    {
        internal Table(Ras.Table table)
        {
            LogOnInfo = new TableLogOnInfo { ConnectionInfo = table.ConnectionInfo };
            Fields = table.DataFields.Select(f => new DatabaseFieldDefinition(f)).ToList();
        }

        public TableLogOnInfo LogOnInfo { get; }
        public List<DatabaseFieldDefinition> Fields { get; }
    }

    public class FieldDefinition
    {
        internal FieldDefinition(Ras.ISCRField field)
        {
            FormulaName = field.FormulaForm;
            Kind = (FieldKind)field.Kind;
            ValueType = (FieldValueType)field.Type;
        }

        internal static FieldDefinition Of(Ras.ISCRField field) => field == null ? null : new FieldDefinition(field);

        public string FormulaName { get; }
        public FieldKind Kind { get; }
        public FieldValueType ValueType { get; }
    }

    public class DatabaseFieldDefinition : FieldDefinition
    {
        internal DatabaseFieldDefinition(Ras.ISCRField field) : base(field) { Name = ((Ras.DatabaseField)field).Name; }
        public string Name { get; }
    }

    public class SummaryFieldDefinition : FieldDefinition
    {
        internal SummaryFieldDefinition(Ras.ISCRField field, Ras.CrSummaryOperationEnum operation, int parameter,
            Ras.ISCRField summarized, Ras.ISCRField secondary, Group group) : base(field)
        {
            Operation = (SummaryOperation)operation;
            OperationParameter = parameter;
            SummarizedField = Of(summarized);
            SecondarySummarizedField = Of(secondary);
            Group = group;
        }

        public SummaryOperation Operation { get; }
        public int OperationParameter { get; }
        public FieldDefinition SummarizedField { get; }
        public FieldDefinition SecondarySummarizedField { get; }
        public Group Group { get; }
    }

    public class RunningTotalFieldDefinition : SummaryFieldDefinition
    {
        internal RunningTotalFieldDefinition(Ras.RunningTotalField f)
            : base(f, f.Operation, f.OperationParameter, f.SummarizedField, f.SecondarySummarizedField, null) { }
    }

    /// <summary>
    /// Has no members in this stub, while the SDK's Group gives its ConditionField and options;
    /// here a summary field's Group can only be matched by reference against DataDefinition.Groups.
    /// </summary>
    public class Group { }

    public class DataDefinition
    {
        internal DataDefinition(Ras.DataDefinition definition)
        {
            List<Ras.Group> groups = definition.Groups.ToList();
            Groups = groups.Select(g => new Group()).ToList();
            Group of(Ras.Group g) => g == null ? null : Groups[groups.IndexOf(g)];
            SummaryFields = definition.SummaryFields.Select(f => new SummaryFieldDefinition(f, f.Operation,
                f.OperationParameter, f.SummarizedField, f.SecondGroup?.ConditionField, of(f.Group))).ToList();
            RunningTotalFields = definition.RunningTotalFields.Select(f => new RunningTotalFieldDefinition(f)).ToList();
            RecordSelectionFormula = definition.RecordSelectionFormula;
            GroupSelectionFormula = definition.GroupSelectionFormula;
        }

        public List<Group> Groups { get; }
        public List<SummaryFieldDefinition> SummaryFields { get; }
        public List<RunningTotalFieldDefinition> RunningTotalFields { get; }
        public string RecordSelectionFormula { get; }
        public string GroupSelectionFormula { get; }
    }
}
