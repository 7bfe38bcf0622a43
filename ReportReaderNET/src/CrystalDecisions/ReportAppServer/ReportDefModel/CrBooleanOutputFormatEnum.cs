using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines the possible values for the boolean output format.
	/// </summary>
	[Guid("162da0aa-7c02-4740-a6f7-0d9697382359")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrBooleanOutputFormatEnum")]
	public enum CrBooleanOutputFormatEnum
	{
		/// <summary>
		/// Display a boolean value as True or False.
		/// </summary>
		crBooleanOutputFormatTrueOrFalse,
		/// <summary>
		/// Display a boolean value as T or F.
		/// </summary>
		crBooleanOutputFormatTOrF,
		/// <summary>
		/// Display a boolean value as Yes or No.
		/// </summary>
		crBooleanOutputFormatYesOrNo,
		/// <summary>
		/// Display a boolean value as Y or N.
		/// </summary>
		crBooleanOutputFormatYOrN,
		/// <summary>
		/// Display a boolean value as 1 or 0.
		/// </summary>
		crBooleanOutputFormatOneOrZero,
	}	
}
