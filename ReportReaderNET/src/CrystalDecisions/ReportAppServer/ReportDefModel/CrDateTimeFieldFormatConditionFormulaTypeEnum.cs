using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the date time field format condition formula type.
	/// </summary>
	[Guid("4bfdafc7-db9e-4d8a-9e38-36505ba61706")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateTimeFieldFormatConditionFormulaTypeEnum")]
	public enum CrDateTimeFieldFormatConditionFormulaTypeEnum
	{
		/// <summary>
		/// the enumeration value defines the order of date and time portion.
		/// </summary>
		crDateTimeFieldFormatConditionFormulaTypeDateTimeOrder,
		/// <summary>
		/// the enumeration value defines the separator between date and time portion.
		/// </summary>
		crDateTimeFieldFormatConditionFormulaTypeDateTimeSeparator
	}	
}
