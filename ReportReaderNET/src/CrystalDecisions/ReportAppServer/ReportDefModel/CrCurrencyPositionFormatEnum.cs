using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the currency position format.
	/// </summary>
	[Guid("2478B9DA-4173-11D3-9D7E-00902741EE80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrCurrencyPositionFormatEnum")]
	public enum CrCurrencyPositionFormatEnum
	{
		/// <summary>
		/// $123
		/// $(345)
		/// $234-
		/// (Depending on where the currency sign is, and whether or not there is a minus sign or brackets around the negative.)
		/// </summary>
		crCurrencyPositionFormatLeadingCurrencyInsideNegative,
		/// <summary>
		/// $123 
		/// ($345) 
		/// $234- 
		/// (Depending on where the currency sign is, and whether or not there is a minus sign or brackets around the negative) 
		/// </summary>
		crCurrencyPositionFormatLeadingCurrencyOutsideNegative,
		/// <summary>
		/// 123$
		/// (345$)
		/// 234-$
		/// (Depending on where the currency sign is, and whether or not there is a minus sign or brackets around the negative)
		/// </summary>
		crCurrencyPositionFormatTrailingCurrencyInsideNegative,
		/// <summary>
		/// 123$
		/// (345$)
		/// 234-$
		/// (Depending on where the currency sign is, and whether or not there is a minus sign or brackets around the negative)
		/// </summary>
		crCurrencyPositionFormatTrailingCurrencyOutsideNegative
	}	
}
