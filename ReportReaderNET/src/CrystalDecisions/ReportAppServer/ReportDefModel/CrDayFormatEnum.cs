using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available methods for displaying the day portion of a date value.
	///	</summary>
	[Guid("2478b9dd-4173-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDayFormatEnum")]
	public enum CrDayFormatEnum
	{
		/// <summary>
		/// Uses a numeric method for displaying the day.
		/// </summary>
		crDayFormatNumericDay,
		/// <summary>
		/// Uses a numeric method, along with a leading 0 for the day.
		/// </summary>
		crDayFormatLeadingZeroNumericDay,
		/// <summary>
		/// No day allowed.
		/// </summary>
		crDayFormatNoDay
	}
}
