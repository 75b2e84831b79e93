/*
 * Cleans up a label in a fixed order: optional truncation, optional full trim, "TY" replaced by
 * "Ty", and a filter to ASCII letters and digits while a name is being edited. It then removes
 * line breaks, strips leading whitespace and collapses runs of spaces.
 */
using System;

public static class StringHelper
{
    /// <summary>
    /// Null comes back as null, and a maxLength of zero or less means no limit. Truncation runs
    /// before trimming, so with maxLength 5, "ab   cd" becomes "ab   " and then "ab ".
    /// </summary>
    public static string ProcessString(string label, bool needToTrimEnd, int maxLength = 0)
    {
        if (label == null)
        {
            return null;
        }
        if (maxLength > 0 && label.Length > maxLength)
        {
            label = label.Substring(0, maxLength);
        }

        return needToTrimEnd ? Trim(RemoveNextLineCharacters(ReplaceUnityNotTypedCharacters(label.Trim()))) : Trim(RemoveNextLineCharacters(ReplaceUnityNotTypedCharacters(label)));
    }

    private static string RemoveNextLineCharacters(string label)
    {
        return label.Replace("\r", String.Empty).Replace("\n", String.Empty);
    }

    /// <summary>
    /// Filters only in the Profile dialog or while a Game Center name is being created or changed.
    /// It walks from the end so a removal does not shift the positions still to be visited.
    /// </summary>
    private static string RemoveNotEnglishChars(string label)
    {
        if ((DialogsHelper.CurrentDialog == GameDialog.GameCenter && GuiMenuGameCenter.IsCreatingOrChangingName) || DialogsHelper.CurrentDialog == GameDialog.Profile)
        {
            if (!String.IsNullOrEmpty(label))
            {
                int len = label.Length;
                for (int i = 0; i < len; i++)
                {
                    int charAt = label[len - 1 - i];
                    if (charAt < '0' || charAt > '9')
                    {
                        if (charAt < 'A' || charAt > 'Z')
                        {
                            if (charAt < 'a' || charAt > 'z')
                            {
                                label = label.Remove(len - 1 - i, 1);
                            }
                        }
                    }
                }
            }
        }

        return label;
    }

    private static string ReplaceUnityNotTypedCharacters(string label)
    {
        return RemoveNotEnglishChars(label.Replace("TY", "Ty"));
    }

    /// <summary>
    /// Leading whitespace goes, and repeated replacement collapses any run of spaces to one: "a
    /// b" gives "a b". Trailing spaces stay unless the caller asked for a full trim.
    /// </summary>
    private static string Trim(string label)
    {
        label = label.TrimStart();
        String singleSpace = " ";
        String doubleSpace = "  ";
        while (label.Contains(doubleSpace))
        {
            label = label.Replace(doubleSpace, singleSpace);
        }

        return label;
    }
}
