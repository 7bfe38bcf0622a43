using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines how dates that use an era system will be formatted.
	/// </summary>
	[Guid("85a33913-18e0-4cff-b5db-de5352579f12")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateEraTypeEnum")]
	public enum CrDateEraTypeEnum
	{
		/// <summary>
		/// Shortens the string value of the era.
		/// </summary>
		crDateEraTypeShortEra,
		/// <summary>
		/// Displays the entire era string.
		/// </summary>
		crDateEraTypeLongEra,
		/// <summary>
		/// No era is displayed.
		/// </summary>
		crDateEraTypeNoEra		
	}	
}
