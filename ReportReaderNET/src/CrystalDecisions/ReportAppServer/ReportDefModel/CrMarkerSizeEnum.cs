using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{

	/// <summary>
	/// This enumeration defines the possible values for a marker size.
	/// </summary>
	[Guid("f66c3c26-45de-11d3-9333-00a0c9b82a37")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrMarkerSizeEnum")]
	public enum CrMarkerSizeEnum
	{
		/// <summary>
		/// The size of the marker is small.
		/// </summary>
		crMarkerSizeSmall = 0,
		/// <summary>
		/// The size of the marker is medium small.
		/// </summary>
		crMarkerSizeMediumSmall = 1,
		/// <summary>
		/// The size of the marker is medium.
		/// </summary>
		crMarkerSizeMedium = 2,
		/// <summary>
		/// The size of the marker is medium large.
		/// </summary>
		crMarkerSizeMediumLarge = 3,
		/// <summary>
		/// The size of the marker is large.
		/// </summary>
		crMarkerSizeLarge = 4
	}
}
