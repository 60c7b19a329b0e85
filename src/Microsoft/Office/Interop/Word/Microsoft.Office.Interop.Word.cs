/*
 * Declares the COM interfaces that managed code uses to drive Word. The application object hands
 * out a Documents collection, and Documents.Add returns a Document. A Document exposes Range
 * objects for text and a Tables collection whose Add builds a Table over a given Range. A Table
 * leads on to Rows, Row, Cell and Borders, and every Row or Cell leads back to a Range whose Text
 * can be read or written. In these declarations each object is reached only through its parent, so
 * a document has to exist before any table, and a table before any row or cell.
 */
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// ComImport with Guid tells the runtime that a COM object with that interface id implements
    /// this interface. TypeIdentifier lets the runtime treat it as equivalent to any other
    /// interface that carries the same Guid, so Word objects can pass between assemblies that each
    /// declare their own copy.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00020970-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("Name")]
    public interface _Application
    {
        /// <summary>
        /// The getter returns an interface pointer, which is wrapped as a Documents object. It is
        /// the only way shown here to reach documents.
        /// </summary>
        Documents Documents { [System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// The getter and setter share one dispatch id; a COM property's get and put are told apart
        /// by call kind, not by id. ShowAnimation below follows the same pattern.
        /// </summary>
        bool Visible { [System.Runtime.InteropServices.DispId(23)] get; [System.Runtime.InteropServices.DispId(23)][param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Every argument is an optional VARIANT passed by reference. For COM interfaces, C# lets
        /// callers drop both the ref keyword and any optional argument. An omitted argument is sent
        /// as Type.Missing, so Word sees it as not supplied. Quit shares its dispatch id with
        /// Document.Close, which is fine because ids are resolved per interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1105)]
        void Quit([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object SaveChanges, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object OriginalFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object RouteDocument);
        bool ShowAnimation { [System.Runtime.InteropServices.DispId(495)] get; [System.Runtime.InteropServices.DispId(495)][param: System.Runtime.InteropServices.In] set; }
    }

    /// <summary>
    /// Reached from Document.Tables; it is the collection that creates tables inside one document.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002094D-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("Item")]
    public interface Tables : System.Collections.IEnumerable
    {
        /// <summary>
        /// Builds a NumRows by NumColumns table over the given Range and returns it. For example,
        /// passing 3 and 2 gives three rows and two columns, whose cells are then reached through
        /// Table.Cell. The two trailing behaviour arguments may be left out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(200)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Table Add([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Range Range, [System.Runtime.InteropServices.In] int NumRows, [System.Runtime.InteropServices.In] int NumColumns, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object DefaultTableBehavior, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object AutoFitBehavior);
    }

    /// <summary>
    /// One table created by Tables.Add, with access to its rows, borders and single cells.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.Guid("00020951-0000-0000-C000-000000000046")]
    [System.Reflection.DefaultMember("Range")]
    public interface Table
    {
        /// <summary>
        /// Returns the table's row collection, whose Add creates further rows. This means the row
        /// count given to Tables.Add does not have to be final.
        /// </summary>
        Rows Rows { [System.Runtime.InteropServices.DispId(101)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Borders can be read or replaced as a whole. Setting Enable on the object read here
        /// changes the table's borders through that object.
        /// </summary>
        Borders Borders { [System.Runtime.InteropServices.DispId(1100)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(1100)][param: System.Runtime.InteropServices.In][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }

        /// <summary>
        /// Row and column are plain ints passed by value, unlike the ref VARIANT arguments
        /// elsewhere. The returned Cell's Range gives that cell's text.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Cell Cell([System.Runtime.InteropServices.In] int Row, [System.Runtime.InteropServices.In] int Column);
    }

    /// <summary>
    /// CoClass lets `new Application()` create the class that stands for Word.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00020970-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    /// <summary>
    /// Reached only from _Application.Documents in these declarations. Its Add is the source of
    /// every Document.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002096C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Documents : System.Collections.IEnumerable
    {
        /// <summary>
        /// All four arguments are optional, so a call with none of them is valid and Word receives
        /// each one as missing. The returned Document is the starting point for Content, Range,
        /// Tables, saving and closing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Document Add([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object Template, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object NewTemplate, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object DocumentType, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object Visible);
    }

    /// <summary>
    /// The hub for one open document: text through Content and Range, tables through Tables, then
    /// SaveAs2 and Close.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002096B-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Document
    {
        /// <summary>
        /// Tables created through this collection's Add belong to this document.
        /// </summary>
        Tables Tables { [System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Content returns a Range. Reading its End gives a position that can be passed back to
        /// Range(Start, End).
        /// </summary>
        Range Content { [System.Runtime.InteropServices.DispId(41)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Both bounds are ref object VARIANTs. Because C# may omit ref on COM calls, an int such
        /// as Content.End can be passed directly; it is boxed into a temporary object before the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2000)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Range Range([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object Start, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object End);

        /// <summary>
        /// Only FileName is needed; Word picks the format from the file's extension.
        /// </summary>
        [System.Runtime.InteropServices.DispId(452)]
        void SaveAs2([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object FileName, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object FileFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object LockComments, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object Password, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object AddToRecentFiles, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object WritePassword, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object ReadOnlyRecommended, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object EmbedTrueTypeFonts, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object SaveNativePictureFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object SaveFormsData, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object SaveAsAOCELetter, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object Encoding, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object InsertLineBreaks, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object AllowSubstitutions, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object LineEnding, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object AddBiDiMarks, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object CompatibilityMode);

        /// <summary>
        /// Like Quit, Close takes three optional VARIANTs that may all be omitted. Its dispatch id
        /// matches Quit's without conflict because the two are on different interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1105)]
        void Close([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object SaveChanges, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object OriginalFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object RouteDocument);
    }

    /// <summary>
    /// A span of document text. Text is its default member, matching the DefaultMember attribute.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002095E-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("Text")]
    public interface Range
    {
        /// <summary>
        /// The string is marshaled as a BSTR in both directions. Dispatch id 0 is the standard COM
        /// default-value id, which is why Text is the default member.
        /// </summary>
        string Text { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(0)][param: System.Runtime.InteropServices.In][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

        /// <summary>
        /// Read-only here. The int it returns can be passed to Document.Range to build a range that
        /// starts or ends at the same place.
        /// </summary>
        int End { [System.Runtime.InteropServices.DispId(4)] get; }

        /// <summary>
        /// Takes no arguments and is a separate call from setting Text. Writing Text and then
        /// calling this adds a paragraph after that text.
        /// </summary>
        [System.Runtime.InteropServices.DispId(161)]
        void InsertParagraphAfter();
    }

    /// <summary>
    /// Reached from Table.Rows; its Add extends the table.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002094C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Rows : System.Collections.IEnumerable
    {
        /// <summary>
        /// The only argument, BeforeRow, is optional. The returned Row gives the new row's Range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(100)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Row Add([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.Optional] ref object BeforeRow);
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00020950-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Row
    {
        /// <summary>
        /// Uses dispatch id 0, so Range is the default value of a Row, just as it is for a Cell.
        /// </summary>
        Range Range { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002094E-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Cell
    {
        /// <summary>
        /// Uses dispatch id 0, so Range is this cell's default value. Setting Text on it writes the
        /// cell's contents.
        /// </summary>
        Range Range { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Reached through Table.Borders, which can be read or replaced.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0002093C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Borders : System.Collections.IEnumerable
    {
        /// <summary>
        /// Enable is typed int rather than bool, so it is set with an integer. Its get and put
        /// share one dispatch id.
        /// </summary>
        int Enable { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)][param: System.Runtime.InteropServices.In] set; }
    }
}
