using Zalvotia.Ics.Stretch.Enums;

using NPOI.SS.UserModel;

using System;
using System.Globalization;
using System.Text;

namespace Zalvotia.Ics.Stretch.Imports;
/// <summary>
/// Null-tolerant readers for NPOI rows; each returns a fallback value instead of throwing, so
/// callers cannot tell an empty cell from a bad one.
/// </summary>
public static class RowHelper
{
    /// <summary>
    /// Returns "" for a missing cell, the default ToString text of a numeric or boolean value (a
    /// formula's cached result included), and on a read failure the cell type name itself (e.g.
    /// "Error"), not an empty string.
    /// </summary>
    public static string GetString(this IRow row, int col)
    {
        ICell cell = row.GetCell(col);
        if (cell == null)
            return "";
        try
        {
            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            if (type == CellType.Numeric)
            {
                // Formatting follows the current culture, so 1.5 may come back as "1,5" on some
                // servers.
                return cell.NumericCellValue.ToString();
            }
            if (type == CellType.Boolean)
                return cell.BooleanCellValue.ToString();
            return cell.StringCellValue;
        }
        catch
        {
            // Only error values get here; the type name is returned as cell text, so callers see
            // "Error" (or "Formula" for a formula's error result) where they expected data.
            return cell.CellType.ToString();
        }
    }

    /// <summary>
    /// A number stored as text is parsed; missing or non-numeric cells read as 0, so a blank reading
    /// is indistinguishable from a real zero load or elongation.
    /// </summary>
    public static double GetNumeric(this IRow row, int col)
    {
        ICell cell = row.GetCell(col);
        if (cell == null)
            return 0;
        try
        {
            return cell.NumericCellValue;
        }
        catch
        {
            return double.TryParse(row.GetString(col), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? value : 0;
        }
    }


    /// <summary>
    /// Missing cell gives DateTime.MinValue; an unparseable one gives DateTime.MaxValue, letting
    /// callers tell "absent" from "invalid".
    /// </summary>
    public static DateTime GetDateTime(this IRow row, int col)
    {
        ICell cell = row.GetCell(col);
        if (cell == null)
            return DateTime.MinValue;
        try
        {
            return cell.DateCellValue;
        }
        catch
        {
            // Falls back to parsing the cell text with the current culture, which covers dates
            // typed as text.
            try
            {
                return Convert.ToDateTime(row.GetString(col));
            }
            catch
            {
                return DateTime.MaxValue;
            }
        }
    }
}
