using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the line spacing type.
	/// </summary>
	[Guid("244c62c7-1111-4261-94a8-2d548251c6c2")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrLineSpacingTypeEnum")]
	public enum CrLineSpacingTypeEnum
	{
		/// <summary>
		/// Lines are multiple spaced.
		/// </summary>
		crLineSpacingTypeMultiple,
		/// <summary>
		/// Lines are exact which is the specified point value.
		/// </summary>
		crLineSpacingTypeExact,
	}	
}
