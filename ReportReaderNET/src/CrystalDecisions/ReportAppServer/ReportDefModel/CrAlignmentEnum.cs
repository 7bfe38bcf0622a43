using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the horizontal alignment of an object's data.
	/// </summary>
	[Guid("2478b9d6-4173-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum")]
	public enum CrAlignmentEnum
	{
		/// <summary>
		/// Uses the default horizontal alignment for the data type.
		/// </summary>
		crAlignmentDefault,
		/// <summary>
		/// Aligns data with the left side of the object.
		/// </summary>
		crAlignmentLeft,
		/// <summary>
		/// Aligns data with the horizontal center of the object.
		/// </summary>
		crAlignmentHorizontalCenter,
		/// <summary>
		/// Aligns data with the right side of the object.
		/// </summary>
		crAlignmentRight,
		/// <summary>
		/// Justifies the data within the object.
		/// </summary>
		crAlignmentJustified,
		/// <summary>
		/// Aligns data numerically using a decimal alignment.
		/// </summary>
		crAlignmentDecimal
	}
}
