// The program hides its own strings behind these calls. Their data is not part of this code, so
// each call gives an empty string; dd gives its argument back.
internal partial class Compressor
{
    internal static T cs<T>(uint id)
    {
        return (T)(object)string.Empty;
    }

    internal static T ct<T>(uint id)
    {
        return (T)(object)string.Empty;
    }

    internal static T cu<T>(uint id)
    {
        return (T)(object)string.Empty;
    }

    internal static T cv<T>(uint id)
    {
        return (T)(object)string.Empty;
    }

    internal static T cw<T>(uint id)
    {
        return (T)(object)string.Empty;
    }

    internal static string dd(string s)
    {
        return s;
    }
}
