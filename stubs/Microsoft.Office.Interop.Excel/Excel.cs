// Stand-in for Microsoft Excel and its interop assembly, which no machine here has. It holds only
// the members that frmCYBEDEX.ExportarListado calls, keeps the cells that it is given, and SaveAs
// writes them as a real Excel 97-2003 workbook (.xls) through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlExcel8 = 56
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add()
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Worksheet Hoja = new Worksheet();

        public object ActiveSheet
        {
            get { return Hoja; }
        }

        /// <summary>
        /// Writes the kept cells to Filename as an Excel 97-2003 workbook. Dates get a date format
        /// and anything else is written as text.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat)
        {
            HSSFWorkbook Libro = new HSSFWorkbook();
            ISheet Hoja1 = Libro.CreateSheet("Hoja1");
            ICellStyle EstiloFecha = Libro.CreateCellStyle();
            EstiloFecha.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy h:mm");

            foreach (KeyValuePair<Tuple<int, int>, object> Celda in Hoja.Cells.Valores)
            {
                IRow Fila = Hoja1.GetRow(Celda.Key.Item1 - 1) ?? Hoja1.CreateRow(Celda.Key.Item1 - 1);
                ICell CeldaLibro = Fila.CreateCell(Celda.Key.Item2 - 1);

                if (Celda.Value is DateTime)
                {
                    CeldaLibro.SetCellValue((DateTime)Celda.Value);
                    CeldaLibro.CellStyle = EstiloFecha;
                }
                else if (Celda.Value != null)
                    CeldaLibro.SetCellValue(Celda.Value.ToString());
            }

            using (FileStream Archivo = File.Create((string)Filename))
                Libro.Write(Archivo);
        }

        public void Close()
        {
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        internal readonly Dictionary<Tuple<int, int>, object> Valores = new Dictionary<Tuple<int, int>, object>();

        // Row and column start at 1, as in Excel.
        public object this[object RowIndex, object ColumnIndex]
        {
            set { Valores[Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))] = value; }
        }
    }
}
