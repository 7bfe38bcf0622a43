using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the types of axis gridlines shown in a chart.
	///	</summary>
	[Guid("f66c3c28-45de-11d3-9333-00a0c9b82a37")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrGridTypeEnum")]
	public enum CrGridTypeEnum
	{
		/// <summary>
		/// There are no axis gridlines in the chart.
		/// </summary>
		crGridTypeNone = 0,
		/// <summary>
		/// There are minor axis gridlines in the chart.
		/// </summary>
		crGridTypeMinor = 1,
		/// <summary>
		/// There are major axis gridlines in the chart.
		/// </summary>
		crGridTypeMajor = 2,
		/// <summary>
		/// There are major and minor axis gridlines in the chart.
		/// </summary>
		crGridTypeBoth = 3
	}
}
