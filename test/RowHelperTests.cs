/*
 * Checks the row-reading helpers that the import relies on, using one row of an in-memory .xlsx
 * workbook. xUnit makes a new instance for each test, so each one starts with an empty row. Cell 0
 * is never created, which exercises the absent-cell case.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using Zalvotia.Ics.Stretch.Imports;

namespace Zalvotia.Ics.Stretch.Tests;

public class RowHelperTests
{
    private readonly IRow _row = new XSSFWorkbook().CreateSheet().CreateRow(0);

    [Fact]
    public void GetString_gives_empty_or_the_number_boolean_or_formula_result_as_text()
    {
        _row.CreateCell(1).SetCellValue(42);
        _row.CreateCell(2).SetCellValue(true);
        _row.CreateCell(3).SetCellFormula("10+2");
        // Formula cells hold no result until they are evaluated. After evaluation, GetString reads
        // "12", not the formula text.
        XSSFFormulaEvaluator.EvaluateAllFormulaCells(_row.Sheet.Workbook);

        Assert.Equal("", _row.GetString(0));
        Assert.Equal("42", _row.GetString(1));
        Assert.Equal("True", _row.GetString(2));
        Assert.Equal("12", _row.GetString(3));
    }

    [Fact]
    public void GetNumeric_parses_a_number_stored_as_text_and_gives_zero_for_others()
    {
        _row.CreateCell(1).SetCellValue("12.5");
        _row.CreateCell(2).SetCellValue("N1");

        // Both an absent cell and text that is not a number give 0.
        Assert.Equal(0, _row.GetNumeric(0));
        Assert.Equal(12.5, _row.GetNumeric(1));
        Assert.Equal(0, _row.GetNumeric(2));
    }

    [Fact]
    public void GetDateTime_tells_absent_from_invalid()
    {
        _row.CreateCell(1).SetCellValue(new DateTime(2024, 5, 1, 8, 30, 0));
        _row.CreateCell(2).SetCellValue("2024-05-02");
        _row.CreateCell(3).SetCellValue("not a date");

        // Absent gives MinValue and unreadable gives MaxValue. The import refuses only the latter.
        Assert.Equal(DateTime.MinValue, _row.GetDateTime(0));
        Assert.Equal(new DateTime(2024, 5, 1, 8, 30, 0), _row.GetDateTime(1));
        Assert.Equal(new DateTime(2024, 5, 2), _row.GetDateTime(2));
        Assert.Equal(DateTime.MaxValue, _row.GetDateTime(3));
    }
}
