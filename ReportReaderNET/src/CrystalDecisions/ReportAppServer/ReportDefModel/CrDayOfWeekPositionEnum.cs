using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines how the day of the date is formatted.
	/// </summary>
	[Guid("b2197a9a-3725-4484-bbb3-162cc161aa4c")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDayOfWeekPositionEnum")]
	public enum CrDayOfWeekPositionEnum
	{
		/// <summary>
		/// Displays the day of the week before the date value.
		/// </summary>
		crDayOfWeekPositionLeading,
		/// <summary>
		/// Displays the day of the week after the date value.
		/// </summary>
		crDayOfWeekPositionTrailing		
	}	
}
