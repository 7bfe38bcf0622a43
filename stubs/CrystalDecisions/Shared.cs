// Stand-in for the Crystal Reports SDK (CrystalDecisions.Shared): connection info and the
// enums of the engine's object model.
using System.Collections;
using System.Linq;

namespace CrystalDecisions.Shared
{
    /// <summary>The same order as DataDefModel.CrFieldValueTypeEnum, so that one casts to the other.</summary>
    public enum FieldValueType
    {
        UnknownField, Int8sField, Int8uField, Int16sField, Int16uField, Int32sField, Int32uField, NumberField,
        CurrencyField, BooleanField, DateField, TimeField, StringField, TransientMemoField, PersistentMemoField,
        BlobField, DateTimeField, BitmapField, IconField, PictureField, Int64sField, Int64uField, DecimalField
    }

    /// <summary>The same values as DataDefModel.CrFieldKindEnum.</summary>
    public enum FieldKind
    {
        DatabaseField = 1, FormulaField, ParameterField, SpecialVarField, SummaryField, GroupNameField, RunningTotalField
    }

    /// <summary>The same values as DataDefModel.CrSummaryOperationEnum.</summary>
    public enum SummaryOperation
    {
        Sum, Average, Variance, StandardDeviation, Maximum, Minimum, Count, PopulationVariance,
        PopulationStandardDeviation, DistinctCount, Correlation, Covariance, WeightedAverage, Median,
        Percentile, NthLargest, NthSmallest, Mode, NthMostFrequent
    }

    public class NameValuePair2
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class NameValuePairs2 : ArrayList
    {
        public object Lookup(string name) => this.OfType<NameValuePair2>().FirstOrDefault(p => p.Name == name)?.Value;
    }

    public class DbConnectionAttributes
    {
        public NameValuePairs2 Collection { get; set; } = new NameValuePairs2();
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string UserID { get; set; }
        public string DatabaseName { get; set; }
        public DbConnectionAttributes Attributes { get; set; } = new DbConnectionAttributes();
        public NameValuePairs2 LogonProperties { get; set; } = new NameValuePairs2();
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }
}
