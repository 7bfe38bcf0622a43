using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available methods for displaying the month portion of a date value.
	/// </summary>
	[Guid("2478b9dc-4173-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrMonthFormatEnum")]
	public enum CrMonthFormatEnum
	{
		/// <summary>
		/// Uses a numeric method for displaying the month.
		/// </summary>
		crMonthFormatNumericMonth,
		/// <summary>
		/// Uses a numeric method, along with a leading 0 for the month.
		/// </summary>
		crMonthFormatLeadingZeroNumericMonth,
		/// <summary>
		/// Uses a shortened method for displaying the month.
		/// </summary>
		crMonthFormatShortMonth,
		/// <summary>
		/// Uses the long display method for results.
		/// </summary>
		crMonthFormatLongMonth,
		/// <summary>
		/// No month allowed.
		/// </summary>
		crMonthFormatNoMonth
	}
}
