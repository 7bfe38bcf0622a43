using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available methods for displaying the hour portion of a date/time value.
	/// </summary>
	[Guid("5D8199D6-F88C-4749-8A6A-10953FD89946")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrHourFormatEnum")]
	public enum CrHourFormatEnum
	{
		/// <summary>
		/// Uses a numeric method for displaying the hour, and includes a leading 0 when necessary.
		/// </summary>
		crHourFormatNumericHour,
		/// <summary>
		/// Uses a numeric method for displaying the hour, and excludes a leading 0.
		/// </summary>
		crHourFormatNoLeadingZeroNumericHour,
		/// <summary>
		/// No hour allowed.
		/// </summary>
		crHourFormatNoHour
	}	
}
