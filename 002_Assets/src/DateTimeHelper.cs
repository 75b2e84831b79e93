using System;
using System.Globalization;

/// <summary>
/// Dates in the profile XML, written the same on every device, for example "8/31/2011 1:04:19 PM".
/// </summary>
public static class DateTimeHelper
{
    private const string Format = "M/d/yyyy h:mm:ss tt";

    public static string DateTimeToString(DateTime dateTime)
    {
        return dateTime.ToString(Format, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Text that does not parse gives defaultValue.
    /// </summary>
    public static DateTime StringToDateTime(string value, DateTime defaultValue)
    {
        DateTime result;
        return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : defaultValue;
    }
}
