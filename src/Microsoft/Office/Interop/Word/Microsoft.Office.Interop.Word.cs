namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// TypeIdentifier together with the Guid lets these local declarations stand for Word's
    /// interfaces by type equivalence, so the Guid must stay identical to Word's.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00020970-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("Name")]
    public interface _Application
    {
        /// <summary>
        /// DispId, not member order, selects what Word calls through IDispatch, so each DispId must
        /// match Word's type library or the call reaches a different member.
        /// </summary>
        Documents Documents { [System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Visible and ShowAnimation use the same DispId for get and set; keep the pair together
        /// when editing.
        /// </summary>
        bool Visible { [System.Runtime.InteropServices.DispId(23)] get; [System.Runtime.InteropServices.DispId(23)][param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(1105)]
        void Quit([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object SaveChanges, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object OriginalFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object RouteDocument);
        bool ShowAnimation { [System.Runtime.InteropServices.DispId(495)] get; [System.Runtime.InteropServices.DispId(495)][param: System.Runtime.InteropServices.In] set; }
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002094D-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("Item")]
    public interface Tables : System.Collections.IEnumerable
    {
        /// <summary>
        /// NumRows and NumColumns are passed as plain ints, so the table's size is fixed at
        /// creation and rows are added afterwards through Rows.
        /// </summary>
        [System.Runtime.InteropServices.DispId(200)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Table Add([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Range Range, [System.Runtime.InteropServices.In] int NumRows, [System.Runtime.InteropServices.In] int NumColumns, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object DefaultTableBehavior, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object AutoFitBehavior);
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.Guid("00020951-0000-0000-C000-000000000046")]
    [System.Reflection.DefaultMember("Range")]
    public interface Table
    {
        /// <summary>
        /// Rows and Borders are returned as separate COM objects.
        /// </summary>
        Rows Rows { [System.Runtime.InteropServices.DispId(101)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        Borders Borders { [System.Runtime.InteropServices.DispId(1100)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(1100)][param: System.Runtime.InteropServices.In][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
    }
}
