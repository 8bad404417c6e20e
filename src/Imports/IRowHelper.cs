using Zalvotia.Ics.Stretch.Enums;

using NPOI.SS.UserModel;

using System;
using System.Text;

namespace Zalvotia.Ics.Stretch.Imports;
/// <summary>
/// Null-tolerant readers for NPOI rows; each returns a fallback value instead of throwing, so
/// callers cannot tell an empty cell from a bad one.
/// </summary>
public static class IRowHelper
{
    /// <summary>
    /// Returns "" for a missing cell, the number's default ToString text for numeric cells, and on
    /// a read failure the cell type name itself (e.g. "Formula"), not an empty string.
    /// </summary>
    public static string GetString(this IRow row, int col)
    {
        ICell cell = row.GetCell(col);
        if (cell == null)
            return "";
        try
        {
            if (cell.CellType == CellType.Numeric)
            {
                var value = cell.NumericCellValue;
                // Formatting follows the current culture, so 1.5 may come back as "1,5" on some
                // servers.
                return value.ToString();
            }
            return cell.StringCellValue;
        }
        catch
        {
            // The type name is returned as cell text, so callers see a word like "Boolean" where
            // they expected data.
            return cell.CellType.ToString();
        }
    }

    /// <summary>
    /// Missing or non-numeric cells read as 0, so a blank reading is indistinguishable from a real
    /// zero load or elongation.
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
            return 0;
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
