// Stand-in for the Microsoft Excel interop types, an outside library not served here. Only the
// members the code calls; they are reached through COM (ExcelFunction.CreateExcelApp), so where
// Excel is not installed the first call fails and the export reports the error. Each carries
// Excel's interface id, as the interop types do, so that a COM object of Excel answers them
// (here the stand-in stubs/Excel, which stubs/Ole32 hands out).
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// ComImport with a Guid makes a cast of a COM object to this interface a QueryInterface for
    /// that id, so the cast works only when the object answers it and throws InvalidCastException
    /// otherwise.
    /// </summary>
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046")]
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        bool AlertBeforeOverwriting { get; set; }
        void Quit();
    }

    [ComImport, Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks
    {
        Workbook Add(object Template);
    }

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        Sheets Sheets { get; }
        Sheets Worksheets { get; }
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
        void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties, object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr);
    }

    /// <summary>
    /// Workbook carries the same id as _Workbook and adds no members, so casting to either asks the
    /// COM object for the same interface, and every call on a Workbook goes through _Workbook's
    /// members.
    /// </summary>
    [ComImport, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook : _Workbook
    {
    }

    [ComImport, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets
    {
        int Count { get; }
        /// <summary>
        /// The indexer takes and returns object, so a variant index such as a 1-based position or a
        /// sheet name passes through unchanged, and the caller casts the result, for example to
        /// Worksheet.
        /// </summary>
        object this[object Index] { get; }
        object Add(object Before = null, object After = null, object Count = null, object Type = null);
    }

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet
    {
        string Name { get; set; }
        PageSetup PageSetup { get; }
        Shapes Shapes { get; }
        /// <summary>
        /// Written as a method because the COM property takes two arguments, which a C# property
        /// cannot declare; Cell1 and Cell2 are passed as variants.
        /// </summary>
        Range get_Range(object Cell1, object Cell2);
        void Delete();
    }

    [ComImport, Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range
    {
        /// <summary>
        /// Left and Top come back as object, so a caller placing a picture at a cell converts them
        /// to float before passing them to Shapes.AddPicture.
        /// </summary>
        object Left { get; }
        object Top { get; }
        object Value2 { get; set; }
        object NumberFormat { get; set; }
        object HorizontalAlignment { get; set; }
        object MergeCells { get; set; }
        object WrapText { get; set; }
        Font Font { get; }
        Borders Borders { get; }
        Interior Interior { get; }
        object Select();
    }

    [ComImport, Guid("0002443A-0000-0000-C000-000000000046")]
    public interface Shapes
    {
        object AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile, Microsoft.Office.Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height);
    }

    [ComImport, Guid("000208B4-0000-0000-C000-000000000046")]
    public interface PageSetup
    {
        object Zoom { get; set; }
        object FitToPagesWide { get; set; }
        object FitToPagesTall { get; set; }
        string PrintArea { get; set; }
        string PrintTitleRows { get; set; }
        string LeftFooter { get; set; }
        string CenterFooter { get; set; }
        string RightFooter { get; set; }
    }

    /// <summary>
    /// Enum members are marshalled as their integer values, so changing any number here changes
    /// what the COM server receives.
    /// </summary>
    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public enum XlFixedFormatType
    {
        /// <summary>
        /// Passing xlTypePDF to ExportAsFixedFormat sends 0 as the Type argument.
        /// </summary>
        xlTypePDF = 0,
        xlTypeXPS = 1,
    }

    public enum XlFixedFormatQuality
    {
        xlQualityStandard = 0,
    }
}
