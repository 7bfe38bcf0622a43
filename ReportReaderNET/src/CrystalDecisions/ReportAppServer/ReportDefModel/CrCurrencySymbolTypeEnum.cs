using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for a currency symbol.
	/// </summary>
	[Guid("2478b9d9-4173-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrCurrencySymbolTypeEnum")]
	public enum CrCurrencySymbolTypeEnum
	{
		/// <summary>
		/// No currency symbol is displayed.
		/// </summary>
		crCurrencySymbolTypeNoSymbol,
		/// <summary>
		/// Indicates the position where the symbol will be displayed. For example, currency symbols are displayed to the left of the first digit.
		/// </summary>
		crCurrencySymbolTypeFixedSymbol,
		/// <summary>
		/// Indicates the position where the symbol will be displayed. For example, currency symbols are displayed to the right of the last digit.
		/// </summary>
		crCurrencySymbolTypeFloatingSymbol
	}
}
