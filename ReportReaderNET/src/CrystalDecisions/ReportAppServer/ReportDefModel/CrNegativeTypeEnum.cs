using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the negative type.
	/// </summary>
	[Guid("2478b9d7-4173-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrNegativeTypeEnum")]
	public enum CrNegativeTypeEnum
	{
		/// <summary>
		/// Negative numbers are indistinguishable from positive numbers.
		/// </summary>
		crNegativeTypeNotNegative,
		/// <summary>
		/// Negative numbers are indicated by a leading minus sign.
		/// </summary>
		crNegativeTypeLeadingMinus,
		/// <summary>
		/// Negative numbers are indicated by a trailing minus sign.
		/// </summary>
		crNegativeTypeTrailingMinus,
		/// <summary>
		/// Negative numbers are indicated by brackets.
		/// </summary>
		crNegativeTypeBracketed
	}
}
