using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{

	/// <summary>
	/// This enumeration defines the chart values on each data point on a 2D chart.
	///	</summary>
	[Guid("f66c3c2b-45de-11d3-9333-00a0c9b82a37")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrChartDataPointEnum")]
	public enum CrChartDataPointEnum
	{
		/// <summary>
		/// Chart will not display any values.
		/// </summary>
		crChartDataPointNone = 0,
		/// <summary>
		/// Chart will display values in the legend.
		/// </summary>
		crChartDataPointShowLabel = 1,
		/// <summary>
		/// Chart will display values in the chart next to the plotted information.
		/// </summary>
		crChartDataPointShowValue = 2
	}
}
