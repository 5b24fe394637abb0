/// <summary>
/// A name and a path, found by a scan and sorted by name before it becomes an entry.
/// </summary>
public sealed class SortableItem
{
    public string Name;

    public string Path;

    public SortableItem(string name, string path)
    {
        Name = name;
        Path = path;
    }
}
