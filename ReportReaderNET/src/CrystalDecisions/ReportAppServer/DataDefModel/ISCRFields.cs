/*
 * Wraps a COM collection of ISCRField objects that can be read by index, by Count or with foreach.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("FD51A72E-3F89-11D3-A682-000000000000"), TypeIdentifier]
    [ComImport]
    public interface ISCRFields : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator ID. The custom marshaler converts the COM
        /// IEnumVARIANT it returns into an IEnumerator, so foreach works over the fields.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        ISCRField this[[In] int Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x3f2)]
        int Count { [DispId(0x3f2)] get; }
    }
}
