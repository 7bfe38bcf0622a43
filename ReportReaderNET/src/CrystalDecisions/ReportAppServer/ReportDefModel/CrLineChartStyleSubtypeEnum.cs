using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the style subTypes for Report Chart of Line type.
	/// </summary>
	[Guid("ed338182-7ea3-11d4-9e22-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrLineChartStyleSubtypeEnum")]
	public enum CrLineChartStyleSubtypeEnum
	{
		/// <summary>
		/// Obsolete.
		/// </summary>
		crLineChartStyleSubtypeFirst = 10,
		/// <summary>
		/// Obsolete.
		/// </summary>
		crLineChartStyleSubtypeLast = 19,
		/// <summary>
		/// Regular line graph.
		/// </summary>
		crLineChartStyleSubtypeRegular = 10,
		/// <summary>
		/// Stacked line graph.
		/// </summary>
		crLineChartStyleSubtypeStacked = 11,
		/// <summary>
		/// percentages of the lines graph.
		/// </summary>
		crLineChartStyleSubtypePercentage = 12,
		/// <summary>
		/// Line graph with data markers.
		/// </summary>
		crLineChartStyleSubtypeWithMarkers = 13,
		/// <summary>
		/// Stacked line graph with data markers.
		/// </summary>
		crLineChartStyleSubtypeStackedWithMarkers = 14,
		/// <summary>
		/// Percentage line graph with data markers.
		/// </summary>
		crLineChartStyleSubtypePercentageWithMarkers = 15
	}
}
