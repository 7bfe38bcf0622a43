using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// Provides an enumerated list of all automatic charts. 
	/// These are charts styles that conform to a standard graph type. 
	/// All charts styles yield visually different results. 
	/// To determine which chart style works best for the data you're graphing, experiment with the different available styles. 
	/// </summary>
	[Guid("88471aea-7782-11d4-9e20-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrChartStyleTypeEnum")]
	public enum CrChartStyleTypeEnum
	{
		/// <summary>
		/// Bar Chart.
		/// </summary>
		crChartStyleTypeBar,
		/// <summary>
		/// Line Chart.
		/// </summary>
		crChartStyleTypeLine,
		/// <summary>
		/// Area Chart.
		/// </summary>
		crChartStyleTypeArea,
		/// <summary>
		/// Pie Chart.
		/// </summary>
		crChartStyleTypePie,
		/// <summary>
		/// Donut Chart.
		/// </summary>
		crChartStyleTypeDoughnut,
		/// <summary>
		/// 3D Riser chart.
		/// </summary>
		crChartStyleType3DRiser,
		/// <summary>
		/// 3D Surface Chart.
		/// </summary>
		crChartStyleType3DSurface,
		/// <summary>
		/// XY Scatter Chart.
		/// </summary>
		crChartStyleTypeXYScatter,
		/// <summary>
		/// Radar Chart.
		/// </summary>
		crChartStyleTypeRadar,
		/// <summary>
		/// Bubble Chart.
		/// </summary>
		crChartStyleTypeBubble,
		/// <summary>
		/// Stock Chart.
		/// </summary>
		crChartStyleTypeStocked,
		/// <summary>
		/// Numeric Chart.
		/// </summary>
		crChartStyleTypeNumeric,
		/// <summary>
		/// Gauge Chart.
		/// </summary>
		crChartStyleTypeGauge,
		/// <summary>
		/// Gantt Chart.
		/// </summary>
		crChartStyleTypeGantt,
		/// <summary>
		/// Funnel Chart.
		/// </summary>
		crChartStyleTypeFunnel,
		/// <summary>
		/// Histogram Chart.
		/// </summary>
		crChartStyleTypeHistogram,
		/// <summary>
		/// Organizational Chart.
		/// </summary>
		crChartStyleTypeOrganizational,
		/// <summary>
		/// crChartStyleTypeUserDefined
		/// </summary>
		crChartStyleTypeUserDefined = 50,
		/// <summary>
		/// crChartStyleTypeUnknown
		/// </summary>
		crChartStyleTypeUnknown = 100
	}
}
