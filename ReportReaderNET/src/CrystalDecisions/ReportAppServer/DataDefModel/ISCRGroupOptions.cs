/*
 * Gives a group's options as a COM interface. Its one member gets or sets the condition formulas
 * as a COM interface reference.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("FD51A73A-3F89-11D3-A682-000000000000"), TypeIdentifier]
    [ComImport]
    public interface ISCRGroupOptions
    {
        [DispId(0x33)]
        GroupOptionsConditionFormulas ConditionFormulas { [DispId(0x33)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x33)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
    }
}
