/*
 * Describes one report group as a COM interface: the field whose values form the groups, and the
 * group's options. Both are settable COM interface references.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("FD51A73C-3F89-11D3-A682-000000000000"), TypeIdentifier]
    [ComImport]
    public interface ISCRGroup
    {
        [DispId(1)]
        ISCRField ConditionField { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        ISCRGroupOptions Options { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(2)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
    }
}
