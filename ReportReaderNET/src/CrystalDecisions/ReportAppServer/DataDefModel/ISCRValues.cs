/*
 * Declares a COM-imported value collection that .NET code can walk with foreach; its only member
 * turns the COM enumerator into an IEnumerator.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
	#region Interfaces

#pragma warning disable 1591

	[ComImport, Guid("C64E46EC-405D-11D3-9169-00902741EE7C"), DefaultMember("Item"), TypeIdentifier]
	public interface ISCRValues : IEnumerable
	{

		/// <summary>
		/// -4 is the standard COM DISPID_NEWENUM; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

	}

#pragma warning restore 1591

	#endregion Interfaces
}
