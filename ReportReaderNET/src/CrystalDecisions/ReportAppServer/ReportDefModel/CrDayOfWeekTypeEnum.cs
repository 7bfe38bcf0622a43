using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available methods for displaying the day of the week portion of a date value.
	/// </summary>
	[Guid("df08a94c-f047-4066-96d5-0e079e97942a")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDayOfWeekTypeEnum")]
	public enum CrDayOfWeekTypeEnum
	{
		/// <summary>
		/// Uses a shortened method for displaying the day.
		/// </summary>
		crDayOfWeekTypeShort,
		/// <summary>
		/// Uses the long display method for results.
		/// </summary>
		crDayOfWeekTypeLong,
		/// <summary>
		/// No day of week allowed.
		/// </summary>
		crDayOfWeekTypeNoDayOfWeek
	}	
}
