/// <summary>
/// Where an icon comes from: the file and the icon index that ExtractIconEx takes.
/// </summary>
public sealed class IconSource
{
    public string FileName;

    public int IconIndex;

    public IconSource(string fileName, int iconIndex)
    {
        FileName = fileName;
        IconIndex = iconIndex;
    }

    /// <summary>
    /// True for a source with the same file, compared case-insensitively, and the same index.
    /// </summary>
    public bool IsSameAs(IconSource other)
    {
        return string.Compare(FileName, other.FileName, true) == 0 && IconIndex == other.IconIndex;
    }
}
