// Stand-in for the maker's Excel tool (no registry here serves it), over NPOI.
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Zalvotia.Abp.ExcelTool.Exports;

public static class ExcelHelper
{
    public class Column
    {
        public string Title { get; set; }
        public int Width { get; set; }
    }

    public static Task<byte[]> GetExportDataAsync(string title, List<Column> columns, int rowCount, Func<int, int, string> getValue, Action<ISheet> style)
    {
        using var workbook = new XSSFWorkbook();
        var sheet = workbook.CreateSheet();
        sheet.CreateRow(0).CreateCell(0).SetCellValue(title);
        for (var r = 1; r < rowCount + 2; r++)
        {
            var row = sheet.CreateRow(r);
            for (var c = 0; c < columns.Count; c++)
            {
                row.CreateCell(c).SetCellValue(r == 1 ? columns[c].Title : getValue(r - 2, c));
            }
        }

        for (var c = 0; c < columns.Count; c++)
        {
            sheet.SetColumnWidth(c, columns[c].Width * 512);
        }

        style(sheet);
        using var stream = new MemoryStream();
        workbook.Write(stream);
        return Task.FromResult(stream.ToArray());
    }
}
