using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	///This enumeration defines the legend position for a chart. 
	///A chart can support legends in five fixed positions or in a user specified screen position.
	/// </summary>
	[Guid("f66c3c22-45de-11d3-9333-00a0c9b82a37")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrLegendPositionEnum")]
	public enum CrLegendPositionEnum
	{
		/// <summary>
		/// The legend is displayed in the upper right corner of the chart.
		/// </summary>
		crLegendPositionUpperRight,
		/// <summary>
		/// The legend is displayed in the centered below the chart.
		/// </summary>
		crLegendPositionBottomCenter,
		/// <summary>
		/// The legend is displayed in the centered above the chart.
		/// </summary>
		crLegendPositionTopCenter,
		/// <summary>
		/// The legend is displayed on the right edge of the chart.
		/// </summary>
		crLegendPositionRight,
		/// <summary>
		/// The legend is displayed on the left edge of the chart.
		/// </summary>
		crLegendPositionLeft,
		/// <summary>
		/// The legend is displayed in a custom location.
		/// </summary>
		crLegendPositionCustom
	}
}
