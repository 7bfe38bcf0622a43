using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{

	/// <summary>
	///This enumeration defines the possible values for a marker shape.
	/// </summary>
	[Guid("f66c3c27-45de-11d3-9333-00a0c9b82a37")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrMarkerShapeEnum")]
	public enum CrMarkerShapeEnum
	{
		/// <summary>
		/// The type of marker is a square.
		/// </summary>
		crMarkerShapeRectangle = 1,
		/// <summary>
		/// The type of marker is a circular marker.
		/// </summary>
		crMarkerShapeCircle = 4,
		/// <summary>
		/// The type of marker is a diamond.
		/// </summary>
		crMarkerShapeDiamond = 5,
		/// <summary>
		/// The type of marker is a triangle.
		/// </summary>
		crMarkerShapeTriangle = 8
	}
}
