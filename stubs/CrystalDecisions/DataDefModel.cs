// Stand-in for the Crystal Reports SDK (CrystalDecisions.ReportAppServer.DataDefModel): the data
// definition of a report as a report description gives it. The interfaces and enums that
// ReportReaderNET/src/CrystalDecisions already holds are implemented here, not repeated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public enum CrFieldValueTypeEnum
    {
        crFieldValueTypeUnknownField, crFieldValueTypeInt8sField, crFieldValueTypeInt8uField,
        crFieldValueTypeInt16sField, crFieldValueTypeInt16uField, crFieldValueTypeInt32sField,
        crFieldValueTypeInt32uField, crFieldValueTypeNumberField, crFieldValueTypeCurrencyField,
        crFieldValueTypeBooleanField, crFieldValueTypeDateField, crFieldValueTypeTimeField,
        crFieldValueTypeStringField, crFieldValueTypeTransientMemoField, crFieldValueTypePersistentMemoField,
        crFieldValueTypeBlobField, crFieldValueTypeDateTimeField, crFieldValueTypeBitmapField,
        crFieldValueTypeIconField, crFieldValueTypePictureField, crFieldValueTypeInt64sField,
        crFieldValueTypeInt64uField, crFieldValueTypeDecimalField
    }

    public class Fields : List<ISCRField>, ISCRFields
    {
        IEnumerator ISCRFields.GetEnumerator() => GetEnumerator();
    }

    public class Strings : List<string> { }

    /// <summary>A field's text in a formula: its FormulaForm, e.g. {Orders.Amount}.</summary>
    public abstract class FieldBase : ISCRField
    {
        public string Name { get; set; }
        public CrFieldValueTypeEnum Type { get; set; }
        public abstract string FormulaForm { get; }
        public abstract CrFieldKindEnum Kind { get; }
    }

    public class DatabaseField : FieldBase
    {
        internal Table Table { get; set; }
        public override string FormulaForm => "{" + Table.Alias + "." + Name + "}";
        public override CrFieldKindEnum Kind => CrFieldKindEnum.crFieldKindDBField;
    }

    public class FormulaField : FieldBase
    {
        public string Text { get; set; }
        public CrFormulaSyntaxEnum Syntax { get; set; } = CrFormulaSyntaxEnum.crFormulaSyntaxCrystal;
        public CrFormulaNullTreatmentEnum FormulaNullTreatment { get; set; }
        public override string FormulaForm => (Syntax == CrFormulaSyntaxEnum.crFormulaSyntaxSQL ? "{%" : "{@") + Name + "}";
        public override CrFieldKindEnum Kind => CrFieldKindEnum.crFieldKindFormulaField;
    }

    public class SummaryField : FieldBase
    {
        public CrSummaryOperationEnum Operation { get; set; }
        public int OperationParameter { get; set; }
        public ISCRField SummarizedField { get; set; }
        public Group Group { get; set; }
        public Group SecondGroup { get; set; }

        /// <summary>The operation's name and its fields, e.g. Sum ({Orders.Amount}, {Orders.Region}).</summary>
        public override string FormulaForm => Operation.ToString().Substring("crSummaryOperation".Length) + " ("
            + SummarizedField?.FormulaForm + (Group == null ? "" : ", " + Group.ConditionField?.FormulaForm) + ")";
        public override CrFieldKindEnum Kind => CrFieldKindEnum.crFieldKindSummaryField;
    }

    public class RunningTotalField : FieldBase
    {
        public CrSummaryOperationEnum Operation { get; set; }
        public int OperationParameter { get; set; }
        public ISCRField SummarizedField { get; set; }
        public ISCRField SecondarySummarizedField { get; set; }
        public CrRunningTotalConditionEnum EvaluateConditionType { get; set; }
        public object EvaluateCondition { get; set; }
        public CrRunningTotalConditionEnum ResetConditionType { get; set; }
        public object ResetCondition { get; set; }
        public override string FormulaForm => "{#" + Name + "}";
        public override CrFieldKindEnum Kind => CrFieldKindEnum.crFieldKindRunningTotalField;
    }

    public interface ISCRParameterField
    {
        string Name { get; }
        CrFieldValueTypeEnum Type { get; }
        string EditMask { get; }
        string Description { get; }
        bool AllowMultiValue { get; }
        bool AllowCustomCurrentValues { get; }
        CrParameterDefaultValueDisplayTypeEnum DefaultValueDisplayType { get; }
        CrParameterValueRangeKindEnum ValueRangeKind { get; }
        ParameterFieldDiscreteValue MinimumValue { get; }
        ParameterFieldDiscreteValue MaximumValue { get; }
        Values DefaultValues { get; }
        ISCRValues CurrentValues { get; }
    }

    public class ParameterField : FieldBase, ISCRParameterField
    {
        public string EditMask { get; set; }
        public string Description { get; set; }
        public bool AllowMultiValue { get; set; }
        public bool AllowCustomCurrentValues { get; set; }
        public CrParameterDefaultValueDisplayTypeEnum DefaultValueDisplayType { get; set; }
        public CrParameterValueRangeKindEnum ValueRangeKind { get; set; } = CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscrete;
        public ParameterFieldDiscreteValue MinimumValue { get; set; }
        public ParameterFieldDiscreteValue MaximumValue { get; set; }
        public Values DefaultValues { get; set; } = new Values();
        public ISCRValues CurrentValues { get; set; } = new Values();
        public CrParameterFieldTypeEnum ParameterType { get; set; }
        public override string FormulaForm => "{?" + Name + "}";
        public override CrFieldKindEnum Kind => CrFieldKindEnum.crFieldKindParameterField;
    }

    public class ParameterFieldValue
    {
        public string Description { get; set; }
        public object Value { get; set; }

        /// <summary>The value as formula text.</summary>
        public string ComputeText() => Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public class ParameterFieldDiscreteValue : ParameterFieldValue { }

    public class Values : List<ParameterFieldValue>, ISCRValues
    {
        IEnumerator ISCRValues.GetEnumerator() => GetEnumerator();
    }

    public class Group : ISCRGroup
    {
        public ISCRField ConditionField { get; set; }
        public ISCRGroupOptions Options { get; set; } = new GroupOptions();

        // What only the print engine tells of a group.
        internal bool RepeatGroupHeader { get; set; }
        internal bool KeepGroupTogether { get; set; }
        internal string ParentIDField { get; set; }
        internal short GroupIndent { get; set; }
    }

    public class Groups : List<Group> { }

    public class DataConditionFormula
    {
        /// <summary>The member of the formula kind's enum that this formula is for.</summary>
        public string For { get; set; }
        public string Text { get; set; }
        public CrFormulaSyntaxEnum Syntax { get; set; } = CrFormulaSyntaxEnum.crFormulaSyntaxCrystal;
    }

    /// <summary>A report's condition formulas of one kind, found by the kind's enum; one that the
    /// report lacks comes back empty (Text null).</summary>
    public class ConditionFormulas<TKey, TFormula> : List<TFormula> where TFormula : DataConditionFormula, new()
    {
        public TFormula this[TKey key] => Find(f => f.For == key.ToString()) ?? new TFormula();
    }

    public class GroupOptionsConditionFormulas : ConditionFormulas<CrGroupOptionsConditionFormulaTypeEnum, DataConditionFormula> { }

    public class GroupOptions : ISCRGroupOptions
    {
        public GroupOptionsConditionFormulas ConditionFormulas { get; set; } = new GroupOptionsConditionFormulas();
    }

    public class DateGroupOptions : GroupOptions
    {
        public CrDateConditionEnum DateCondition { get; set; }
    }

    public class BooleanGroupOptions : GroupOptions
    {
        internal CrBooleanConditionEnum BooleanCondition { get; set; }
    }

    public class SpecifiedGroupOptions : GroupOptions
    {
        public Filters SpecifiedValueFilters { get; set; } = new Filters();
        public CrUnspecifiedValuesTypeEnum UnspecifiedValuesType { get; set; }
        public string UnspecifiedValuesName { get; set; }
    }

    public class Filter
    {
        public string Name { get; set; }
        public string ClassName { get; set; }
        public FilterItems FilterItems { get; set; } = new FilterItems();
    }

    public class Filters : List<Filter> { }

    public class FilterItem
    {
        public string Text { get; set; }
        public string ComputeText() => Text;
    }

    public class FilterItems : List<FilterItem> { }

    public class Sort : ISCRSort
    {
        public ISCRField SortField { get; set; }
        public CrSortDirectionEnum Direction { get; set; }

        // What only the print engine tells of a top/bottom-N sort of groups.
        internal short NIndividualGroups { get; set; }
        internal bool DiscardOthers { get; set; }
        internal string OthersName { get; set; }
    }

    public class Sorts : List<Sort> { }

    public class DataDefinition
    {
        public FormulaFields FormulaFields { get; set; } = new FormulaFields();
        public ParameterFields ParameterFields { get; set; } = new ParameterFields();
        public SummaryFields SummaryFields { get; set; } = new SummaryFields();
        public RunningTotalFields RunningTotalFields { get; set; } = new RunningTotalFields();
        public Groups Groups { get; set; } = new Groups();
        public Sorts Sorts { get; set; } = new Sorts();
        internal string RecordSelectionFormula { get; set; }
        internal string GroupSelectionFormula { get; set; }
    }

    public class FormulaFields : List<FormulaField> { }
    public class ParameterFields : List<ParameterField> { }
    public class SummaryFields : List<SummaryField> { }
    public class RunningTotalFields : List<RunningTotalField> { }

    public class Table : ISCRTable
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string QualifiedName { get; set; }
        internal CrystalDecisions.Shared.ConnectionInfo ConnectionInfo { get; set; } = new CrystalDecisions.Shared.ConnectionInfo();
        internal Fields DataFields { get; set; } = new Fields();
    }

    public class Procedure : Table
    {
        internal Strings Parameters { get; set; } = new Strings();
    }

    public class Tables : List<Table> { }

    public class TableLink
    {
        public string SourceTableAlias { get; set; }
        public string TargetTableAlias { get; set; }
        public CrTableJoinTypeEnum JoinType { get; set; }
        public Strings SourceFieldNames { get; set; } = new Strings();
        public Strings TargetFieldNames { get; set; } = new Strings();
    }

    public class TableLinks : List<TableLink> { }

    public class Database
    {
        public Tables Tables { get; set; } = new Tables();
        public TableLinks TableLinks { get; set; } = new TableLinks();
    }

    public class SummaryInfo
    {
        public string Author { get; set; }
        public string Comments { get; set; }
        public string Keywords { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
    }

    public class CustomFunction
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public CrFormulaSyntaxEnum Syntax { get; set; } = CrFormulaSyntaxEnum.crFormulaSyntaxCrystal;
    }

    public class CustomFunctions : List<CustomFunction> { }

    public class PropertyBag : Dictionary<string, object> { }
}
