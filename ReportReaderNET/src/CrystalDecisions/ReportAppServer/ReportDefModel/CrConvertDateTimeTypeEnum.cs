using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the conversion methods available for date and time values.
	/// </summary>
	[Guid("0D02C44D-4C72-11D4-9E12-00902741EE80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrConvertDateTimeTypeEnum")]
	public enum CrConvertDateTimeTypeEnum
	{
		/// <summary>
		/// Converts date values to a string value.
		/// </summary>
		crConvertDateTimeTypeToString = 1,
		/// <summary>
		/// Converts date and time values to the DateTime data type.
		/// </summary>
		crConvertDateTimeTypeToDate = 2,
		/// <summary>
		/// Does not convert the original date and time values.
		/// </summary>
		crConvertDateTimeTypeKeepDateTimeType = 3
	}	
}
