using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the boolean field format condition formula type.
	/// </summary>
	[Guid("cd6b3543-a122-4650-aaaa-6ea4e769176a")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrBooleanFieldFormatConditionFormulaTypeEnum")]
	public enum CrBooleanFieldFormatConditionFormulaTypeEnum
	{
		/// <summary>
		/// this enumeration value defines the boolean output format.
		/// </summary>
		crBooleanFieldFormatConditionFormulaTypeOutputFormat,
	}
}
