/*
 * Looks up interface text by key in the string table shipped with the app (Strings/Resources.resx,
 * embedded under a fixed name), for the current UI culture. A key the table does not hold comes
 * back as the key itself, so a missing entry shows up as its name instead of failing.
 */
using System.Globalization;
using System.Resources;

namespace AnywhereWinUI.Helpers;

public static class Loc
{
    private static readonly ResourceManager Strings = new("AnywhereWinUI.Strings.Resources", typeof(Loc).Assembly);

    public static string GetString(string key)
    {
        try
        {
            var value = Strings.GetString(key, CultureInfo.CurrentUICulture);
            return string.IsNullOrEmpty(value) ? key : value;
        }
        catch (MissingManifestResourceException)
        {
            return key;
        }
    }

    public static string Format(string key, params object?[] args)
        => string.Format(CultureInfo.CurrentCulture, GetString(key), args);
}
