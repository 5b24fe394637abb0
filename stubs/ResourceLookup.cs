// Stand-in for the program's hidden-string lookup, which is not part of these sources: the
// program names its own strings by number, and this stand-in gives back the number as text
// (522507903 gives "522507903"). It decodes nothing.

/// <summary>
/// Looks up the program's strings by number.
/// </summary>
public static class ResourceLookup
{
    public static string GetString(int id)
    {
        return id.ToString();
    }
}
