using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available methods for displaying the minute portion of a time value.
	/// </summary>
	[Guid("da3677dd-9687-4318-8914-b512e4ef5815")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrMinuteFormatEnum")]
	public enum CrMinuteFormatEnum
	{
		/// <summary>
		/// Uses a numeric method for displaying the minute, and includes a leading 0 when necessary.
		/// </summary>
		crMinuteFormatNumericMinute,
		/// <summary>
		/// Uses a numeric method for displaying the minute, and excludes a leading 0.
		/// </summary>
		crMinuteFormatNoLeadingZeroNumericMinute,
		/// <summary>
		/// No Minute allowed.
		/// </summary>
		crMinuteFormatNoMinute
	}	
}
