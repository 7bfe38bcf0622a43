using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the date field format condition formula type.
	/// </summary>
	[Guid("0468c7cb-e8bd-4001-8e82-57b594ee3ec0")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateFieldFormatConditionFormulaTypeEnum")]
	public enum CrDateFieldFormatConditionFormulaTypeEnum
	{
		/// <summary>
		/// the enumeration value defines the format type for year portion of the date.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeYearFormat,
		/// <summary>
		/// the enumeration value defines the format type for month portion of the date.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeMonthFormat,
		/// <summary>
		/// the enumeration value defines the format type for day portion of the date.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDayFormat,
		/// <summary>
		/// the enumeration value defines the system default date type.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeSystemDefaultType,
		/// <summary>
		/// the enumeration value defines the order of the year, month and date.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDateOrder,
		/// <summary>
		/// the enumeration value defines the format type for day of week.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDayOfWeekType,
		/// <summary>
		/// the enumeration value defines the separator to show after day of week.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDayOfWeekSeparator,
		/// <summary>
		/// the enumeration value defines the position to place the day of week.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDayOfWeekPosition,
		/// <summary>
		/// the enumeration value defines the separator to display after year.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDateFirstSeparator,
		/// <summary>
		/// the enumeration value defines the separator to display after month.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDateSecondSeparator,
		/// <summary>
		/// the enumeration value defines the era type.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeEraType,
		/// <summary>
		/// the enumeration value defines the calendar type.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeCalendarType,
		/// <summary>
		/// the enumeration value defines the prefix separator of date.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDatePrefixSeparator,
		/// <summary>
		/// the enumeration value defines the suffix separator of date.
		/// </summary>
		crDateFieldFormatConditionFormulaTypeDateSuffixSeparator
	}
}
