// Stand-in for Microsoft Excel, which cannot run here: not a spreadsheet, it keeps the cells of
// each sheet so that the program's calls take effect, and when the program makes Excel visible it
// writes each open workbook to standard output.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;

    public class ApplicationClass : Application
    {
        readonly WorkbooksClass workbooks = new WorkbooksClass();
        bool visible;

        public Application Application => this;

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks => workbooks;

        public void Quit() => workbooks.Opened.Clear();

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value)
                {
                    foreach (WorkbookClass book in workbooks.Opened)
                    {
                        Console.WriteLine(Path.GetFileName(book.FileName));
                        book.Sheet.Show(Console.Out);
                    }
                }
            }
        }
    }

    public class WorkbooksClass : Workbooks
    {
        internal readonly List<WorkbookClass> Opened = new List<WorkbookClass>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            if (!File.Exists(Filename))
            {
                throw new COMException("'" + Filename + "' が見つかりません。");
            }
            WorkbookClass book = new WorkbookClass(Filename);
            Opened.Add(book);
            return book;
        }

        public IEnumerator GetEnumerator() => Opened.GetEnumerator();
    }

    /// <summary>
    /// A workbook with one sheet; it serves as its own Sheets collection.
    /// </summary>
    public class WorkbookClass : Workbook, Sheets
    {
        internal readonly string FileName;
        internal readonly WorksheetClass Sheet = new WorksheetClass();

        internal WorkbookClass(string fileName)
        {
            FileName = fileName;
        }

        public Sheets Sheets => this;

        public object this[object Index] => new[] { Sheet }[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => new[] { Sheet }.GetEnumerator();
    }
}
