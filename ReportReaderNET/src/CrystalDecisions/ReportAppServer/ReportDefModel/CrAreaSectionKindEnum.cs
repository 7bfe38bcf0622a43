using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the report section kinds.
	/// </summary>
	[Guid("982a0633-415d-11d3-9d7e-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum")]
	public enum CrAreaSectionKindEnum
	{
		/// <summary>
		/// This enumeration value is invalid.
		/// </summary>
		crAreaSectionKindInvalid,
		/// <summary>
		/// This enumeration value represents the report header section.
		/// </summary>
		crAreaSectionKindReportHeader,
		/// <summary>
		/// This enumeration value represents the page header section.
		/// </summary>
		crAreaSectionKindPageHeader,
		/// <summary>
		/// This enumeration value represents the group header section.
		/// </summary>
		crAreaSectionKindGroupHeader,
		/// <summary>
		/// This enumeration value represents the detail section.
		/// </summary>
		crAreaSectionKindDetail,
		/// <summary>
		/// This enumeration value represents the group footer section.
		/// </summary>
		crAreaSectionKindGroupFooter,
		/// <summary>
		/// This enumeration value represents the page footer section.
		/// </summary>
		crAreaSectionKindPageFooter = 7,
		/// <summary>
		/// This enumeration value represents the report footer section.
		/// </summary>
		crAreaSectionKindReportFooter = 8,
		/// <summary>
		/// This enumeration value represents the entire report..
		/// </summary>
		crAreaSectionKindWholeReport = 0xff,
	}
}
