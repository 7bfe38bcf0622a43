using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible ways to order the date portions of a date value.
	/// </summary>
	[Guid("266ec93c-6516-47a4-89fe-d2e883ac981d")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateOrderEnum")]
	public enum CrDateOrderEnum
	{
		/// <summary>
		/// Displays date as: year, month, day.
		/// </summary>
		crDateOrderYearMonthDay,
		/// <summary>
		/// Displays date as: day, month, year.
		/// </summary>
		crDateOrderDayMonthYear,
		/// <summary>
		/// Displays date as: month, day, year.
		/// </summary>
		crDateOrderMonthDayYear
	}
}
