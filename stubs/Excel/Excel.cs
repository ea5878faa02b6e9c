// Stand-in for Microsoft Excel, the host program that BaseLib's ExcelFunction.CreateExcelApp and the
// CreateExcelApp of FormSearchDaySettleRpt, FormSearchGuaDan and FormTradeSearchBase start through COM by
// Excel's class id; no Excel can be had here. stubs/Ole32's CoCreateInstance loads this assembly into the
// calling application domain, as Windows loads a server from its registration, and hands out the COM
// wrapper of Server.Create's application. Only the members that the code calls, those of BaseLib's
// Microsoft.Office.Interop.Excel interfaces: it keeps what the code writes (sheets, cells' values and
// formats, merges, page setup, pictures) and writes files from it (Files.cs): SaveAs an Office Open XML
// workbook, ExportAsFixedFormat a text-only PDF or XPS. No formulas, no drawing, no printing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using X = Microsoft.Office.Interop.Excel;

namespace ExcelStub
{
    static class Server
    {
        /// <summary>Called by stubs/Ole32 through Mono's embedding: a new application's interface for the asked id.</summary>
        static IntPtr Create(IntPtr iid)
        {
            Guid id = (Guid)Marshal.PtrToStructure(iid, typeof(Guid));
            IntPtr unknown = Marshal.GetIUnknownForObject(new Application());
            try
            {
                IntPtr asked;
                return Marshal.QueryInterface(unknown, ref id, out asked) == 0 ? asked : IntPtr.Zero;
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }

    class Application : X.Application, X.Workbooks
    {
        readonly List<Workbook> books = new List<Workbook>();
        public X.Workbooks Workbooks { get { return this; } }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }

        /// <summary>A new workbook of one sheet, Sheet1.</summary>
        public X.Workbook Add(object Template)
        {
            var book = new Workbook(books);
            books.Add(book);
            return book;
        }

        /// <summary>Closes the open workbooks without saving them.</summary>
        public void Quit()
        {
            books.Clear();
        }
    }

    class Workbook : X.Workbook, X.Sheets
    {
        readonly List<Workbook> books;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        Worksheet active;
        int made;
        string path;

        public Workbook(List<Workbook> books)
        {
            this.books = books;
            Add();
        }

        public X.Sheets Sheets { get { return this; } }
        public X.Sheets Worksheets { get { return this; } }
        public int Count { get { return List.Count; } }

        /// <summary>A sheet by its number from 1.</summary>
        public object this[object Index]
        {
            get { return List[Convert.ToInt32(Index) - 1]; }
        }

        /// <summary>As Excel with neither Before nor After: a new sheet before the active one, which it becomes.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            var sheet = new Worksheet(this, "Sheet" + ++made);
            List.Insert(active == null ? 0 : List.IndexOf(active), sheet);
            return active = sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            int at = List.IndexOf(sheet);
            List.Remove(sheet);
            if (active == sheet) active = List.Count == 0 ? null : List[Math.Min(at, List.Count - 1)];
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, X.XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            path = (string)Filename;
            Files.WriteWorkbook(path, List);
        }

        /// <summary>Writes the workbook again (under Filename where given) when SaveChanges is true, then closes it.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (Filename is string) path = (string)Filename;
            if (SaveChanges is bool && (bool)SaveChanges && path != null) Files.WriteWorkbook(path, List);
            books.Remove(this);
        }

        public void ExportAsFixedFormat(X.XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties, object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            if (Type == X.XlFixedFormatType.xlTypeXPS) Files.WriteXps((string)Filename, List);
            else Files.WritePdf((string)Filename, List);
        }
    }

    class Cell
    {
        public object Value;
        public string NumberFormat;
    }

    class Worksheet : X.Worksheet, X.PageSetup, X.Shapes
    {
        readonly Workbook book;
        internal readonly SortedDictionary<int, SortedDictionary<int, Cell>> Rows = new SortedDictionary<int, SortedDictionary<int, Cell>>();
        internal readonly List<string> Merges = new List<string>();
        internal readonly List<object[]> Pictures = new List<object[]>();

        public Worksheet(Workbook book, string name)
        {
            this.book = book;
            Name = name;
        }

        public string Name { get; set; }
        public X.PageSetup PageSetup { get { return this; } }
        public X.Shapes Shapes { get { return this; } }
        public object Zoom { get; set; }
        public object FitToPagesWide { get; set; }
        public object FitToPagesTall { get; set; }
        public string PrintArea { get; set; }
        public string PrintTitleRows { get; set; }
        public string LeftFooter { get; set; }
        public string CenterFooter { get; set; }
        public string RightFooter { get; set; }

        /// <summary>The cells from Cell1 to Cell2, or Cell1 alone (addresses as "B5").</summary>
        public X.Range get_Range(object Cell1, object Cell2)
        {
            int[] from = Address((string)Cell1), to = Address(Cell2 as string ?? (string)Cell1);
            return new Range(this, Math.Min(from[0], to[0]), Math.Min(from[1], to[1]), Math.Max(from[0], to[0]), Math.Max(from[1], to[1]));
        }

        /// <summary>Row and column (from 1) of an address such as "AB12".</summary>
        static int[] Address(string address)
        {
            int column = 0, i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++) column = column * 26 + address[i] - 'A' + 1;
            return new[] { int.Parse(address.Substring(i)), column };
        }

        internal Cell At(int row, int column)
        {
            SortedDictionary<int, Cell> cells;
            if (!Rows.TryGetValue(row, out cells)) Rows[row] = cells = new SortedDictionary<int, Cell>();
            Cell cell;
            if (!cells.TryGetValue(column, out cell)) cells[column] = cell = new Cell();
            return cell;
        }

        public void Delete()
        {
            book.Remove(this);
        }

        /// <summary>Keeps the picture's file and place; the files written hold text only.</summary>
        public object AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile, Microsoft.Office.Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            var picture = new object[] { Filename, Left, Top, Width, Height };
            Pictures.Add(picture);
            return picture;
        }
    }

    class Range : X.Range, X.Font, X.Borders, X.Interior
    {
        // Excel's default column width and row height, in points
        const double ColumnWidth = 48, RowHeight = 15;
        readonly Worksheet sheet;
        readonly int top, left, bottom, right;
        bool merged;

        public Range(Worksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        public object Left { get { return (left - 1) * ColumnWidth; } }
        public object Top { get { return (top - 1) * RowHeight; } }

        /// <summary>The top left cell's value; set, it goes to that cell of a merged range, else to every cell.</summary>
        public object Value2
        {
            get { return sheet.At(top, left).Value; }
            set { Each(cell => cell.Value = value, merged); }
        }

        public object NumberFormat
        {
            get { return sheet.At(top, left).NumberFormat; }
            set { Each(cell => cell.NumberFormat = (string)value, false); }
        }

        public object MergeCells
        {
            get { return merged; }
            set
            {
                merged = (bool)value;
                if (merged && (top != bottom || left != right)) sheet.Merges.Add(Name(top, left) + ":" + Name(bottom, right));
            }
        }

        internal static string Name(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26) letters = (char)('A' + (column - 1) % 26) + letters;
            return letters + row;
        }

        void Each(Action<Cell> set, bool topLeftOnly)
        {
            for (int row = top; row <= (topLeftOnly ? top : bottom); row++)
                for (int column = left; column <= (topLeftOnly ? left : right); column++) set(sheet.At(row, column));
        }

        public object HorizontalAlignment { get; set; }
        public object WrapText { get; set; }
        public object Select() { return true; }

        // the range's font, borders and interior: kept as set, in the files only as text
        public X.Font Font { get { return this; } }
        public X.Borders Borders { get { return this; } }
        public X.Interior Interior { get { return this; } }
        public object Bold { get; set; }
        public object Color { get; set; }
        public object Size { get; set; }
        readonly Dictionary<X.XlBordersIndex, Border> borders = new Dictionary<X.XlBordersIndex, Border>();
        public X.Border this[X.XlBordersIndex Index]
        {
            get
            {
                Border border;
                if (!borders.TryGetValue(Index, out border)) borders[Index] = border = new Border();
                return border;
            }
        }
        public object ColorIndex { get; set; }
    }

    class Border : X.Border
    {
        public object ColorIndex { get; set; }
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }
}
