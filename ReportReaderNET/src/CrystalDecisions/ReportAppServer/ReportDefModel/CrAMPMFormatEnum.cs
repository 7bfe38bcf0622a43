using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the available methods for displaying AM/PM.
	/// </summary>
	[Guid("a2d6dcdd-ec22-4983-944b-0cd13251b73f")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrAMPMFormatEnum")]
	public enum CrAMPMFormatEnum
	{
		/// <summary>
		/// AM/PM appears in front of the time.
		/// </summary>
		crAMPMFormatBefore,
		/// <summary>
		/// AM/PM appears after the time.
		/// </summary>
		crAMPMFormatAfter
	}	
}
