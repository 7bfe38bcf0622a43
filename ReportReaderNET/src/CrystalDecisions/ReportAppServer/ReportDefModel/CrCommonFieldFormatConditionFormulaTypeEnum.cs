using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the different value type for common field format formula.
	/// </summary>
	[Guid("0a19f689-15da-41a6-87df-c9260fe320e8")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrCommonFieldFormatConditionFormulaTypeEnum")]
	public enum CrCommonFieldFormatConditionFormulaTypeEnum
	{
		/// <summary>
		/// the enumeration value defines whether to suppress the object if it's duplicated.
		/// </summary>
		crCommonFieldFormatConditionFormulaTypeSuppressIfDuplicated,
		/// <summary>
		///the enumeration value defines whether to use system default to format this object.
		/// </summary>
		crCommonFieldFormatConditionFormulaTypeUseSystemDefault,
	}	
}
