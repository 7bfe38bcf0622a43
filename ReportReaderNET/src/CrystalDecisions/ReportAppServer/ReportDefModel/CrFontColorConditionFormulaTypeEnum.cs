using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the font color condition formula type.
	/// </summary>
	[Guid("b6ed78af-bd9a-40e7-9c6b-c7c3b2df323b")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrFontColorConditionFormulaTypeEnum")]
	public enum CrFontColorConditionFormulaTypeEnum
	{
		/// <summary>
		/// This enumeration value defines the color of the font.
		/// </summary>
		crFontColorConditionFormulaTypeColor,
		/// <summary>
		/// This enumeration value defines the name of the font.
		/// </summary>
		crFontColorConditionFormulaTypeName,
		/// <summary>
		/// This enumeration value defines the style of the font.
		/// </summary>
		crFontColorConditionFormulaTypeStyle,
		/// <summary>
		/// This enumeration value defines the size of the font.
		/// </summary>
		crFontColorConditionFormulaTypeSize,
		/// <summary>
		/// This enumeration value defines whether to strikeout the text.
		/// </summary>
		crFontColorConditionFormulaTypeStrikeout,
		/// <summary>
		/// This enumeration value defines whether to underline the text.
		/// </summary>
		crFontColorConditionFormulaTypeUnderline
	}
}
