using System;
using System.Globalization;

/// <summary>Turns a value (usually text) into the requested type, or the given default when it can't</summary>
public static class Parser
{
    /// <summary>Converts the value to T, or gives default(T) when it can't</summary>
    public static T To<T>(object value)
    {
        return To(value, default(T));
    }

    /// <summary>Converts the value to T, or gives the default value when it can't</summary>
    public static T To<T>(object value, T defaultValue)
    {
        if (value == null)
        {
            return defaultValue;
        }

        try
        {
            Type type = typeof(T);
            if (type.IsEnum)
            {
                string text = value as string;
                object result = text != null ? Enum.Parse(type, text.Trim(), true) : Enum.ToObject(type, value);
                return (T)result;
            }

            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
        catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException || exception is ArgumentException)
        {
            return defaultValue;
        }
    }
}
