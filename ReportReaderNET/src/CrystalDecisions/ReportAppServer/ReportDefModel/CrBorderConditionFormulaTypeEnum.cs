using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{

	/// <summary>
	/// This enumeration defines the possible values for border condition formula type.
	/// </summary>
	[Guid("5661a16c-2128-4c24-9876-0b36173d5477")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrBorderConditionFormulaTypeEnum")]
	public enum CrBorderConditionFormulaTypeEnum
	{
		/// <summary>
		/// This enumeration value defines the border line style for left border.
		/// </summary>
		crBorderConditionFormulaTypeLeftLineStyle,
		/// <summary>
		/// This enumeration value defines the border line style for right border.
		/// </summary>
		crBorderConditionFormulaTypeRightLineStyle,
		/// <summary>
		/// This enumeration value defines the border line style for top border.
		/// </summary>
		crBorderConditionFormulaTypeTopLineStyle,
		/// <summary>
		/// This enumeration value defines the border line style for bottom border.
		/// </summary>
		crBorderConditionFormulaTypeBottomLineStyle,
		/// <summary>
		/// This enumeration value defines whether the item has drop shadow or not.
		/// </summary>
		crBorderConditionFormulaTypeHasDropShadow,
		/// <summary>
		/// This enumeration value defines the background color for the object. This type is not currently supported by designer.
		/// </summary>
		crBorderConditionFormulaTypeBackgroundColor,
		/// <summary>
		/// This enumeration value defines the border color for the object. This type is not currently supported by designer.
		/// </summary>
		crBorderConditionFormulaTypeBorderColor,
		/// <summary>
		/// This enumeration value defines whether the object has tight horizontal border or not.
		/// </summary>
		crBorderConditionFormulaTypeTightHorizontal,
		/// <summary>
		/// This enumeration value defines whether the object has tight vertical border or not.
		/// </summary>
		crBorderConditionFormulaTypeTightVertical	
	}
}
