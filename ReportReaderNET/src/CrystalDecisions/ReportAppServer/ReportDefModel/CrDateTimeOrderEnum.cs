using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible ways to order the date and time portions of a date/time value.
	///	</summary>
	[Guid("2478B9DE-4173-11D3-9D7E-00902741EE80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateTimeOrderEnum")]
	public enum CrDateTimeOrderEnum
	{
		/// <summary>
		/// Date and time values are ordered as: Date Time.
		/// </summary>
		crDateTimeOrderDateThenTime,
		/// <summary>
		/// Date and time values are ordered as: Time Date.
		/// </summary>
		crDateTimeOrderTimeThenDate,
		/// <summary>
		/// The date and time display only the date.
		/// </summary>
		crDateTimeOrderDateOnly,
		/// <summary>
		/// The date and time display only the time.
		/// </summary>
		crDateTimeOrderTimeOnly,
	}	
}
