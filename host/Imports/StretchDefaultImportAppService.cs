/*
 * Reads the first sheet of an .xlsx or .xls upload into detail DTOs and stores them as one
 * tensioning record per bridge. Every row is read and its dates checked before anything is stored,
 * so one unreadable date leaves the database untouched. Rows are then grouped by BridgeNo, and
 * each group goes to the upload service's record CreateAsync, which always adds a new record. The
 * replace flag reaches only the first of those calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Zalvotia.Ics.Stretch.Enums;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch.Imports;

/// <summary>
/// Imports the first sheet of a workbook in the default layout: row 0 is the header, each later
/// row one duct detail, its columns in the order that the detail DTOs declare their fields.
/// </summary>
public class StretchDefaultImportAppService : IStretchDefaultImportAppService
{
    private readonly IStretchDataUploadAppService _uploadAppService;

    public StretchDefaultImportAppService(IStretchDataUploadAppService uploadAppService)
    {
        _uploadAppService = uploadAppService;
    }

    /// <summary>
    /// Without a replace flag the import appends: the device's earlier records are kept.
    /// </summary>
    public Task<string> ImportAsync(string deviceNo, Stream stream, bool isXlsx) =>
        ImportAsync(deviceNo, stream, isXlsx, false);

    public async Task<string> ImportAsync(string deviceNo, Stream stream, bool isXlsx, bool isReplace)
    {
        // The flag picks the reader: XSSF for .xlsx, HSSF for .xls. The constructor reads the
        // whole stream, and the caller keeps ownership of it.
        IWorkbook workbook = isXlsx ? new XSSFWorkbook(stream) : new HSSFWorkbook(stream);
        var sheet = workbook.GetSheetAt(0);
        var details = new List<CreateStretchDetailDto>();
        // Index 0 is the header row and is skipped. LastRowNum is the zero-based index of the last
        // row, so the bound is inclusive.
        for (var i = 1; i <= sheet.LastRowNum; i++)
        {
            var row = sheet.GetRow(i);
            // Rows never created come back null. Rows whose BridgeNo cell is empty count as blank
            // and are skipped without a message.
            if (row == null || string.IsNullOrEmpty(row.GetString(0)))
                continue;
            var detail = ReadDetail(row);
            // GetDateTime gives DateTime.MaxValue for a cell it cannot read and MinValue for an
            // absent cell, as the row tests check. So a missing RecordTime passes, and only text
            // that is not a date is refused. Nothing has been stored yet, so returning here stores
            // nothing.
            if (detail.RecordTime == DateTime.MaxValue || detail.CalibrationDate1 == DateTime.MaxValue
                || detail.CalibrationDate2 == DateTime.MaxValue)
                return $"Row {i + 1}: a date cannot be read; nothing was imported.";
            // The device comes from the request, not from any column.
            detail.DeviceNo = deviceNo;
            details.Add(detail);
        }

        // GroupBy keeps bridges in the order they first appear, and rows in file order within each
        // bridge. With no data rows no call is made, so even a replace import then deletes
        // nothing.
        foreach (var bridge in details.GroupBy(d => d.BridgeNo))
        {
            // The bridge's record takes its RecordTime and StretchMode from its first row.
            var first = bridge.First();
            await _uploadAppService.CreateAsync(new CreateUpdateStretchRecordDto
            {
                DeviceNo = deviceNo,
                BridgeNo = bridge.Key,
                RecordTime = first.RecordTime,
                StretchMode = first.StretchMode,
                Details = bridge.ToList()
            }, isReplace);
            // The device's earlier data is deleted once, before the first bridge of the file.
            isReplace = false;
        }
        // The count covers every stored detail row across all bridges, with blank rows left out.
        return $"Imported {details.Count} details.";
    }

    /// <summary>
    /// Columns are read by fixed position, 0 to 54. A missing cell reads as "" for text and 0 for
    /// numbers. The number in column 5 is cast to the mode, so 1 gives BothEnds.
    /// </summary>
    private static CreateStretchDetailDto ReadDetail(IRow row) => new()
    {
        BridgeNo = row.GetString(0),
        HoleLocation = row.GetString(1),
        RecordTime = row.GetDateTime(2),
        TensionControl = row.GetNumeric(3),
        Hole = row.GetString(4),
        StretchMode = (StretchRecordMode)row.GetNumeric(5),
        ActualElongation = row.GetNumeric(6),
        ActualLoad = row.GetNumeric(7),
        TheoryLoad = row.GetNumeric(8),
        TheoryElongation = row.GetNumeric(9),
        ElongationMargin = row.GetNumeric(10),
        A110Load = row.GetNumeric(11), A110Pressure = row.GetNumeric(12), A110Elongation = row.GetNumeric(13),
        A210Load = row.GetNumeric(14), A210Pressure = row.GetNumeric(15), A210Elongation = row.GetNumeric(16),
        A120Load = row.GetNumeric(17), A120Pressure = row.GetNumeric(18), A120Elongation = row.GetNumeric(19),
        A220Load = row.GetNumeric(20), A220Pressure = row.GetNumeric(21), A220Elongation = row.GetNumeric(22),
        A150Load = row.GetNumeric(23), A150Pressure = row.GetNumeric(24), A150Elongation = row.GetNumeric(25),
        A250Load = row.GetNumeric(26), A250Pressure = row.GetNumeric(27), A250Elongation = row.GetNumeric(28),
        A1100Load = row.GetNumeric(29), A1100Pressure = row.GetNumeric(30), A1100Elongation = row.GetNumeric(31),
        A2100Load = row.GetNumeric(32), A2100Pressure = row.GetNumeric(33), A2100Elongation = row.GetNumeric(34),
        A1110Load = row.GetNumeric(35), A1110Pressure = row.GetNumeric(36), A1110Elongation = row.GetNumeric(37),
        A2110Load = row.GetNumeric(38), A2110Pressure = row.GetNumeric(39), A2110Elongation = row.GetNumeric(40),
        A1ActualElongation = row.GetNumeric(41),
        A1RetractionAmount = row.GetNumeric(42),
        A2ActualElongation = row.GetNumeric(43),
        A2RetractionAmount = row.GetNumeric(44),
        JackNo1 = row.GetString(45),
        OilPressureGaugeNo1 = row.GetString(46),
        CalibrationDate1 = GetOptionalDate(row, 47),
        JackNo2 = row.GetString(48),
        OilPressureGaugeNo2 = row.GetString(49),
        CalibrationDate2 = GetOptionalDate(row, 50),
        AnchorStress1 = row.GetNumeric(51),
        AnchorStress2 = row.GetNumeric(52),
        AnchorElongation1 = row.GetNumeric(53),
        AnchorElongation2 = row.GetNumeric(54)
    };

    /// <summary>
    /// An empty calibration-date cell leaves the date null.
    /// </summary>
    private static DateTime? GetOptionalDate(IRow row, int col) =>
        row.GetString(col) == "" ? null : row.GetDateTime(col);
}
