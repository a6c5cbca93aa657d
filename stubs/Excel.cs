// Stand-in for Excel (Microsoft.Office.Interop.Excel: Application, Workbook, Worksheet, Range): a
// host program that can't be had here. SaveCopyAs writes the cells as tab-separated text.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new WorkbookList();

        /// <summary>
        /// This stub does nothing here, while Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit()
        {
        }

        private class WorkbookList : List<Workbook>, Workbooks
        {
            /// <summary>
            /// The template argument is ignored and each new workbook gets one empty worksheet,
            /// whereas Excel builds the new workbook from the template.
            /// </summary>
            public Workbook Add(object Template)
            {
                Workbook workbook = new Workbook();
                base.Add(workbook);
                return workbook;
            }
        }
    }

    public class Workbook : _Workbook
    {
        private readonly SheetList sheets = new SheetList { new Worksheet() };

        public bool Saved { get; set; }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        public void SaveCopyAs(object Filename)
        {
            Range cells = sheets[0].Cells;
            int rows = cells.Values.Keys.Select(k => k.Key).DefaultIfEmpty().Max();
            int columns = cells.Values.Keys.Select(k => k.Value).DefaultIfEmpty().Max();
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= rows; row++)
            {
                text.AppendLine(string.Join("\t", Enumerable.Range(1, columns).Select(column => cells[row, column])));
            }
            File.WriteAllText(Filename.ToString(), text.ToString(), Encoding.UTF8);
        }

        private class SheetList : List<Worksheet>, Sheets
        {
            // Sheets count from 1, as in Excel.
            object Sheets.this[object Index]
            {
                get { return this[(int)Index - 1]; }
            }
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        internal readonly Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object value;
                Values.TryGetValue(new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex), out value);
                return value;
            }
            set { Values[new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex)] = value; }
        }
    }
}
