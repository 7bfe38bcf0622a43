using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the style subTypes for Report Chart of Bar type.
	/// </summary>
	[Guid("ed338181-7ea3-11d4-9e22-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrBarChartStyleSubtypeEnum")]
	public enum CrBarChartStyleSubtypeEnum
	{
		/// <summary>
		/// Obsolete.
		/// </summary>
		crBarChartStyleSubtypeFirst,
		/// <summary>
		/// Obsolete.
		/// </summary>
		crBarChartStyleSubtypeLast = 9,
		/// <summary>
		/// Side-by-side bars (absolute axis).
		/// </summary>
		crBarChartStyleSubtypeSideBySide = 0,
		/// <summary>
		/// Stacked bars.
		/// </summary>
		crBarChartStyleSubtypeStacked = 1,
		/// <summary>
		/// Stacked bars (percent axis).
		/// </summary>
		crBarChartStyleSubtypePercent = 2,
		/// <summary>
		/// 3-D side-by-side bars.
		/// </summary>
		crBarChartStyleSubtypeFaked3DSideBySide = 3,
		/// <summary>
		/// 3-D stacked bars.
		/// </summary>
		crBarChartStyleSubtypeFaked3DStacked = 4,
		/// <summary>
		/// 3-D stacked bars (percentage axis).
		/// </summary>
		crBarChartStyleSubtypeFaked3DPercent = 5
	}
}
