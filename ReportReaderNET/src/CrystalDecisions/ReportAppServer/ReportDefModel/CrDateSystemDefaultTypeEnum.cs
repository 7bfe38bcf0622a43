using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available options for using the system defined settings for date field format.
	/// </summary>
	[Guid("137f57b3-5a82-4668-b603-73216e30f38d")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateSystemDefaultTypeEnum")]
	public enum CrDateSystemDefaultTypeEnum
	{
		/// <summary>
		/// this enumeration value defines using the system setting of long date format.
		/// </summary>
		crDateSystemDefaultTypeUseLongDate,
		/// <summary>
		/// this enumeration value defines using the system setting of short date format.
		/// </summary>
		crDateSystemDefaultTypeUseShortDate,
		/// <summary>
		/// this enumeration value defines not using the system date format setting, but user defined value.
		/// </summary>
		crDateSystemDefaultTypeNotUsingDefaults,
	}	
}
