using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the style subTypes for Report Chart, Area type.
	/// </summary>
	[Guid("ed338183-7ea3-11d4-9e22-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaChartStyleSubtypeEnum")]
	public enum CrAreaChartStyleSubtypeEnum
	{
		/// <summary>
		/// Obsolete.
		/// </summary>
		crAreaChartStyleSubtypeFirst = 20,
		/// <summary>
		/// Obsolete.
		/// </summary>
		crAreaChartStyleSubtypeLast = 29,
		/// <summary>
		/// A regular area chart.
		/// </summary>
		crAreaChartStyleSubtypeAbsolute = 20,
		/// <summary>
		/// A stacked area chart.
		/// </summary>
		crAreaChartStyleSubtypeStacked = 21,
		/// <summary>
		/// A percentage area chart.
		/// </summary>
		crAreaChartStyleSubtypePercent = 22,
		/// <summary>
		/// A 3-D area chart.
		/// </summary>
		crAreaChartStyleSubtypeFaked3DAbsolute = 23,
		/// <summary>
		/// A 3-D stacked area chart.
		/// </summary>
		crAreaChartStyleSubtypeFaked3DStacked = 24,
		/// <summary>
		/// A 3-D percentage area chart.
		/// </summary>
		crAreaChartStyleSubtypeFaked3DPercent = 25
	}
}
