/*
 * Runs the default import end to end on workbooks built in memory, then reads what the upload
 * service stored in the SQLite file. The tests cover grouping by bridge for .xlsx, the .xls reader
 * with appending, replace limited to one device across several bridges, and refusing a whole file
 * because of one unreadable date.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using Zalvotia.Ics.Stretch.Imports;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch.Tests;

public class StretchDefaultImportAppServiceTests : HostTestBase
{
    private static readonly DateTime RecordTime = new(2024, 5, 1, 8, 30, 0);

    /// <summary>
    /// A workbook in the default layout: a header row, then one row for each entry, giving its
    /// BridgeNo, Hole, RecordTime cell value and AnchorElongation2; null leaves a blank row.
    /// </summary>
    private static MemoryStream Workbook(IWorkbook workbook, params (string BridgeNo, string Hole, object RecordTime, double AnchorElongation2)?[] rows)
    {
        // Only the first header cell is written, since the import skips row 0 without reading it.
        var sheet = workbook.CreateSheet();
        sheet.CreateRow(0).CreateCell(0).SetCellValue("BridgeNo");
        for (var i = 0; i < rows.Length; i++)
        {
            // A null entry creates no row, so the import's GetRow returns null for it and skips
            // it.
            if (rows[i] is not { } values)
                continue;
            var row = sheet.CreateRow(i + 1);
            row.CreateCell(0).SetCellValue(values.BridgeNo);
            row.CreateCell(4).SetCellValue(values.Hole);
            if (values.RecordTime is DateTime date)
                row.CreateCell(2).SetCellValue(date);
            else
                row.CreateCell(2).SetCellValue((string)values.RecordTime);
            // Column 5 holds the mode, and 1 casts to BothEnds.
            row.CreateCell(5).SetCellValue(1);
            row.CreateCell(54).SetCellValue(values.AnchorElongation2);
        }
        var output = new MemoryStream();
        workbook.Write(output);
        // The bytes are copied into a fresh stream positioned at its start, ready for the import
        // to read.
        return new MemoryStream(output.ToArray());
    }

    private Task<string> ImportAsync(Func<IStretchDefaultImportAppService, Task<string>> call) => WithServiceAsync(call);

    [Fact]
    public async Task Xlsx_rows_are_stored_as_one_record_a_bridge()
    {
        // The null entry leaves a blank sheet row between N1 and N2. B1's rows N1 and N3 are not
        // adjacent but still group together.
        var file = Workbook(new XSSFWorkbook(), ("B1", "N1", RecordTime, 6.5), null, ("B2", "N2", RecordTime, 7), ("B1", "N3", RecordTime, 8));

        var text = await ImportAsync(s => s.ImportAsync("D1", file, true, false));

        // Three details are imported, since the blank row is not counted.
        Assert.Contains("3", text);
        var stored = StoredRecords().OrderBy(r => r.BridgeNo).ToList();
        Assert.Equal(new[] { "B1", "B2" }, stored.Select(r => r.BridgeNo));
        Assert.All(stored, r => Assert.Equal("D1", r.DeviceNo));
        var first = stored[0];
        Assert.Equal(RecordTime, first.RecordTime);
        Assert.Equal(new[] { "N1", "N3" }, first.Details.Select(d => d.Hole));
        Assert.Equal(6.5, first.Details[0].AnchorElongation2);
        Assert.Equal("B1", first.Details[0].BridgeNo);
        // Column 47 is never created, so its empty text leaves the calibration date null.
        Assert.Null(first.Details[0].CalibrationDate1);
    }

    [Fact]
    public async Task Xls_imports_through_the_other_reader_and_appends()
    {
        await ImportAsync(s => s.ImportAsync("D1", Workbook(new HSSFWorkbook(), ("B1", "N1", RecordTime, 5)), false));
        // The same file imported twice without replace gives two separate records.
        await ImportAsync(s => s.ImportAsync("D1", Workbook(new HSSFWorkbook(), ("B1", "N1", RecordTime, 5)), false));

        var stored = StoredRecords();
        Assert.Equal(2, stored.Count);
        Assert.Equal(5, stored[0].Details.Single().AnchorElongation2);
    }

    [Fact]
    public async Task IsReplace_deletes_the_devices_earlier_data_and_keeps_all_bridges_of_the_file()
    {
        await WithServiceAsync<IStretchDataUploadAppService, StretchRecordDto>(s => s.CreateAsync(new CreateUpdateStretchRecordDto { DeviceNo = "D1", BridgeNo = "Old" }));
        await WithServiceAsync<IStretchDataUploadAppService, StretchRecordDto>(s => s.CreateAsync(new CreateUpdateStretchRecordDto { DeviceNo = "D2", BridgeNo = "Other" }));

        // The replace deletes D1's "Old" record once, before B1. Because the flag is then cleared,
        // storing B2 does not delete B1.
        await ImportAsync(s => s.ImportAsync("D1", Workbook(new XSSFWorkbook(), ("B1", "N1", RecordTime, 1), ("B2", "N2", RecordTime, 2)), true, true));

        Assert.Equal(new[] { "B1", "B2", "Other" }, StoredRecords().Select(r => r.BridgeNo).OrderBy(b => b));
    }

    [Fact]
    public async Task A_row_with_an_unreadable_date_stores_nothing_and_is_named()
    {
        // The bad date sits at sheet index 2. The valid first row is still not stored, because
        // checking finishes before any storing.
        var file = Workbook(new XSSFWorkbook(), ("B1", "N1", RecordTime, 1), ("B1", "N2", "not a date", 2));

        var text = await ImportAsync(s => s.ImportAsync("D1", file, true));

        Assert.Contains("Row 3", text);
        Assert.Empty(StoredRecords());
    }
}
