/*
 * Describes one sort as a COM interface: the field to sort on and its CrSortDirectionEnum
 * direction, both readable and settable.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("86ACA0B5-3E06-11D3-9169-00902741EE7C"), TypeIdentifier]
    [ComImport]
    public interface ISCRSort
    {
        [DispId(1)]
        ISCRField SortField { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        CrSortDirectionEnum Direction { [DispId(2)] get; [DispId(2)] [param: In] set; }
    }
}
