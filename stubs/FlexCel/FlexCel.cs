// Stand-in for FlexCel (FlexCel.Core / FlexCel.XlsAdapter), which is not served: only the members the
// project calls. XlsFile keeps a workbook in NPOI (HSSF) and Save writes a real .xls file.
// Rows and columns are 1-based as in FlexCel; column widths are in 1/256 of a character.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace FlexCel.Core
{
    public enum THFlxAlignment { general, left, center, right, fill, justify, center_across_selection, distributed }

    /// <summary>A cell format: number format and horizontal alignment.</summary>
    public class TFlxFormat
    {
        public string Format = "";
        public THFlxAlignment HAlignment = THFlxAlignment.general;
    }

    /// <summary>A cell address such as "A2".</summary>
    public class TCellAddress
    {
        public int Row, Col;
        public TCellAddress(string address)
        {
            CellReference r = new CellReference(address);
            Row = r.Row + 1;
            Col = r.Col + 1;
        }
    }

    public abstract class ExcelFile
    {
        public abstract void NewFile(int sheetCount);
        public abstract TFlxFormat GetDefaultFormat { get; }
        public abstract int AddFormat(TFlxFormat format);
        public void SetCellValue(int row, int col, object value) => SetCellValue(row, col, value, -1);
        public abstract void SetCellValue(int row, int col, object value, int XF);
        public abstract int GetColWidth(int col);
        public abstract void SetColWidth(int col, int width);
        public abstract void FreezePanes(TCellAddress cell);
        public abstract void Save(string fileName);
    }
}

namespace FlexCel.XlsAdapter
{
    using FlexCel.Core;

    public class XlsFile : ExcelFile
    {
        readonly bool allowOverwritingFiles;
        HSSFWorkbook workbook;
        ISheet sheet;

        public XlsFile(bool allowOverwritingFiles) { this.allowOverwritingFiles = allowOverwritingFiles; NewFile(1); }

        public override void NewFile(int sheetCount)
        {
            workbook = new HSSFWorkbook();
            for (int i = 1; i <= sheetCount; i++) workbook.CreateSheet("Sheet" + i);
            sheet = workbook.GetSheetAt(0);
        }

        /// <summary>
        /// A fresh format with an empty number format and general alignment; real FlexCel returns
        /// the workbook's own default cell format.
        /// </summary>
        public override TFlxFormat GetDefaultFormat => new TFlxFormat();

        /// <summary>
        /// Each call creates a new NPOI cell style and returns its index, even for a format already
        /// added; FlexCel's AddFormat returns the index of an existing equal format instead of
        /// adding a duplicate.
        /// </summary>
        public override int AddFormat(TFlxFormat format)
        {
            ICellStyle style = workbook.CreateCellStyle();
            if (format.Format.Length > 0) style.DataFormat = workbook.CreateDataFormat().GetFormat(format.Format);
            style.Alignment = (HorizontalAlignment)(int)format.HAlignment;
            return style.Index;
        }

        public override void SetCellValue(int row, int col, object value, int XF)
        {
            IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = r.GetCell(col - 1) ?? r.CreateCell(col - 1);
            switch (value)
            {
                case null: cell.SetCellType(CellType.Blank); break;
                case string s: cell.SetCellValue(s); break;
                case DateTime d: cell.SetCellValue(d); break;
                case bool b: cell.SetCellValue(b); break;
                default: cell.SetCellValue(Convert.ToDouble(value)); break;
            }
            if (XF >= 0) cell.CellStyle = workbook.GetCellStyleAt((short)XF);
        }

        public override int GetColWidth(int col) => sheet.GetColumnWidth(col - 1);

        public override void SetColWidth(int col, int width) => sheet.SetColumnWidth(col - 1, Math.Min(width, 255 * 256));

        public override void FreezePanes(TCellAddress cell) => sheet.CreateFreezePane(cell.Col - 1, cell.Row - 1);

        public override void Save(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, allowOverwritingFiles ? FileMode.Create : FileMode.CreateNew)) workbook.Write(fs);
        }
    }
}
