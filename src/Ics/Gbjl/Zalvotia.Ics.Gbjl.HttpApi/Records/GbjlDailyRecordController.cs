/*
 * Exposes daily attendance records over HTTP and turns the monthly report into a spreadsheet
 * download. The create, update, delete, get, paged list and monthly-report actions hand their
 * input straight to the injected IGbjlDailyRecordAppService and return its result unchanged. The
 * export action fetches the same monthly report, defines five member columns and 31 day columns,
 * and gives ExcelHelper two callbacks: one supplies the member cells and the other styles and
 * fills the day cells. Both callbacks read the same captured dtos list, so the member in dtos[i]
 * and the day cells written to sheet row i+2 belong together.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Abp.ExcelTool.Exports;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace Zalvotia.Ics.Gbjl.Records;

[RemoteService(Name = "Gbjl")]
[Route($"{GbjlHttpApiConsts.Records}/daily-record")]
public class GbjlDailyRecordController : GbjlController, IGbjlDailyRecordAppService
{
    /// <summary>
    /// Every action delegates to this service, and the controller keeps no other state.
    /// </summary>
    private readonly IGbjlDailyRecordAppService _service;

    public GbjlDailyRecordController(IGbjlDailyRecordAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<GbjlDailyRecordDto> CreateAsync(CreateGbjlDailyRecordDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<GbjlDailyRecordDto> UpdateAsync(Guid id, UpdateGbjlDailyRecordDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<GbjlDailyRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<GbjlDailyRecordDto>> GetListAsync(GbjlDailyRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    [HttpGet]
    [Route("monthly-report")]
    public Task<ListResultDto<GbjlDailyMonthlyReportDto>> GetMonthlyReportListAsync(GbjlDailyMonthlyReportGetListInput input)
    {
        return _service.GetMonthlyReportListAsync(input);
    }
    
     /// <summary>
     /// Builds a workbook from the monthly report and returns it as a file download, not as JSON
     /// like the other actions.
     /// </summary>
     [HttpGet]
        [Route("monthly-report-export")]
        public virtual async Task<IActionResult> GetMonthlyReportListExportAsync(GbjlDailyMonthlyReportGetListInput input)
        {
            // Both callbacks index Items by position, so its order sets the row order of the
            // sheet.
            var result = await _service.GetMonthlyReportListAsync(input);
            var dtos = result.Items;

            // 构建表头
            var columns = new List<ExcelHelper.Column>
            {
                new()
                {
                    Title = L["GbjlMemberName"],
                    Width = 4,
                },

                new()
                {
                    Title = L["GbjlMemberProject"],
                    Width = 8,
                },
                new()
                {
                    Title = L["GbjlMemberSection"],
                    Width = 4,
                },

                new()
                {
                    Title = L["GbjlMemberDepartment"],
                    Width = 8,
                },
                new()
                {
                    Title = L["GbjlMemberJob"],
                    Width = 10,
                }
            };
            // 添加天数列
            for (var i = 0; i < 31; i++)
            {
                // The day columns are titled 1 to 31 whatever the month's length and sit at sheet
                // columns 5 to 35, after the five member columns.
                columns.Add(new ExcelHelper.Column
                {
                    Title = (i + 1).ToString(),
                    Width = 3,
                });
            }
            // The base name is the localized report title followed by the month in yyyy-MM form.
            // The same string goes to ExcelHelper and is reused for the download name.
            var filename = L["GbjlDailyReportMonthly"] + input.Date.ToString("yyyy-MM");
            var bytes = await ExcelHelper.GetExportDataAsync(filename,
                columns,
                dtos.Count,
                (r, c) =>
                {
                    // The value callback gets data row r and column c, and only columns 0 to 4 get
                    // text here. A missing member or a missing related entity gives an empty cell
                    // rather than an exception.
                    var dto = dtos[r];

                    switch (c)
                    {
                        case 0:
                            return dto.Member?.Name ?? "";
                        case 1:
                            return dto.Member?.Project?.Name ?? "";
                        case 2:
                            return dto.Member?.Section?.Name ?? "";
                        case 3:
                            return dto.Member?.Department?.Name ?? "";
                        case 4:
                            return dto.Member?.Job?.Name ?? "";

                        // Day columns get an empty string here. Their text and style are set in
                        // the sheet callback below, which finds each cell by its position.
                        default:
                            return "";
                    }
                }, s =>
                {
                    //记工
                    var normalStyle = s.Workbook.CreateCellStyle();
                    // Three styles are built once per workbook and shared by all cells that use
                    // them: black for ordinary states, green for Un and red for OverTime. All
                    // three have thin borders and centred content.
                    var normalFont = s.Workbook.CreateFont();
                    normalFont.Color = HSSFColor.Black.Index;
                    normalStyle.SetFont(normalFont);
                    // 设置边框为细线
                    normalStyle.BorderTop = BorderStyle.Thin;
                    normalStyle.BorderRight = BorderStyle.Thin;
                    normalStyle.BorderBottom = BorderStyle.Thin;
                    normalStyle.BorderLeft = BorderStyle.Thin;
                    // 设置内容垂直水平居中
                    normalStyle.VerticalAlignment = VerticalAlignment.Center;
                    normalStyle.Alignment = HorizontalAlignment.Center;
                    // normalStyle and otStyle wrap text, so a line break inside a value shows as a
                    // second line; unStyle leaves wrapping unset.
                    normalStyle.WrapText = true;  // 启用换行
                    // 旷工
                    var unStyle = s.Workbook.CreateCellStyle();
                    var unFont = s.Workbook.CreateFont();
                    unFont.Color = HSSFColor.Green.Index;
                    unStyle.SetFont(unFont);
                    // 设置边框为细线
                    unStyle.BorderTop = BorderStyle.Thin;
                    unStyle.BorderRight = BorderStyle.Thin;
                    unStyle.BorderBottom = BorderStyle.Thin;
                    unStyle.BorderLeft = BorderStyle.Thin;
                    // 设置内容垂直水平居中
                    unStyle.VerticalAlignment = VerticalAlignment.Center;
                    unStyle.Alignment = HorizontalAlignment.Center;
                    //加班
                    var otStyle = s.Workbook.CreateCellStyle();
                    var otFont = s.Workbook.CreateFont();
                    otFont.Color = HSSFColor.Red.Index;
                    otStyle.SetFont(otFont);
                    // 设置边框为细线
                    otStyle.BorderTop = BorderStyle.Thin;
                    otStyle.BorderRight = BorderStyle.Thin;
                    otStyle.BorderBottom = BorderStyle.Thin;
                    otStyle.BorderLeft = BorderStyle.Thin;
                    // 设置内容垂直水平居中
                    otStyle.VerticalAlignment = VerticalAlignment.Center;
                    otStyle.Alignment = HorizontalAlignment.Center;
                    otStyle.WrapText = true;  // 启用换行
                    //添加标题格式
                    for (var i = 0; i < 31; i++)
                    {
                        // Row 1 is treated as the header row, so the day headers in columns 5 to
                        // 35 get the bordered normal style.
                        s.GetRow(1).GetCell(i + 5).CellStyle = normalStyle;
                    }
                    // Data rows start at sheet row 2, and the member in dtos[i] sits at row i+2.
                    for (var i = 0; i < dtos.Count; i++)
                    {
                        var dto = dtos[i];
                        for (var j = 0; j < dto.Items.Count; j++)
                        {
                            var item = dto.Items[j];
                            var state = item.State;
                            // Item j lands in day column j+5, so items must arrive in day order.
                            // For example, i = 0 and j = 3 address row 2, column 8, which is
                            // headed 4.
                            var cell = s.GetRow(i + 2).GetCell(j + 5);
                            switch (state)
                            {
                                case GbjlDailyMemberMonthlyReportState.OverTime:
                                    cell.CellStyle = otStyle;
                                    // The label key is built from the enum name, so OverTime looks
                                    // up GbjlDailyMemberMonthlyReportState.OverTime. The start
                                    // time follows on a second line, so the cell reads as the
                                    // label and then a time such as 08:30.
                                    cell.SetCellValue(L["GbjlDailyMemberMonthlyReportState." + state] + "\n" + item.StartTime.Value.ToString("HH:mm"));
                                    break;
                                case GbjlDailyMemberMonthlyReportState.Un:
                                    cell.CellStyle = unStyle;
                                    cell.SetCellValue(L["GbjlDailyMemberMonthlyReportState." + state]);
                                    break;
                                default:
                                    // Every state other than OverTime and Un uses the black style
                                    // and shows only its localized label.
                                    cell.CellStyle = normalStyle;
                                    cell.SetCellValue(L["GbjlDailyMemberMonthlyReportState." + state]);
                                    break;
                            }


                        }
                    }
                });
            // The download name adds the server's local time as yyyyMMddHHmmss and an .xlsx
            // extension to the base name.
            return File(bytes, "application/vnd.ms-excel", filename + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
        }
    
    
}
