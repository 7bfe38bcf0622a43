/*
 * Describes one data-definition field as a COM interface: a settable value type, its formula text
 * returned as a BSTR-marshaled string, and a read-only CrFieldKindEnum kind.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("86ACA0B9-3E06-11D3-9169-00902741EE7C"), TypeIdentifier]
    [ComImport]
    public interface ISCRField
    {
        [DispId(6)]
        CrFieldValueTypeEnum Type { [DispId(6)] get; [DispId(6)] [param: In] set; }

        [DispId(11)]
        string FormulaForm { [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x10)]
        CrFieldKindEnum Kind { [DispId(0x10)] get; }
    }
}
