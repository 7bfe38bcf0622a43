/*
 * Declares a COM-imported table interface with three read-write string properties: name, alias and
 * qualified name. Each value crosses the COM boundary as a BSTR, and TypeIdentifier lets this
 * embedded type stand in for the library's own.
 */
using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
	#region Interfaces

#pragma warning disable 1591

	[ComImport, Guid("FD51A71F-3F89-11D3-A682-000000000000"), TypeIdentifier]
	public interface ISCRTable
	{


		/// <summary>
		/// Late-bound callers find each property by its dispatch ID (2, 5 and 6 here), so these
		/// numbers must match the COM server.
		/// </summary>
		[DispId(2)]
		string Name
		{

			[return: MarshalAs(UnmanagedType.BStr)]
			get;

			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(5)]
		string Alias
		{

			[return: MarshalAs(UnmanagedType.BStr)]
			get;

			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(6)]
		string QualifiedName
		{

			[return: MarshalAs(UnmanagedType.BStr)]
			get;

			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	};

#pragma warning restore 1591

	#endregion Interfaces

}
