using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for a line style.
	/// </summary>
	[Guid("2478b9d5-4173-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum")]
	public enum CrLineStyleEnum
	{
		/// <summary>
		/// No line.
		/// </summary>
		crLineStyleNoLine,
		/// <summary>
		/// Single line.
		/// </summary>
		crLineStyleSingle,
		/// <summary>
		/// Double line.
		/// </summary>
		crLineStyleDouble,
		/// <summary>
		/// Dashed line.
		/// </summary>
		crLineStyleDashed,
		/// <summary>
		/// Dotted line.
		/// </summary>
		crLineStyleDotted
	}
}
