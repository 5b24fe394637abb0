using System.Collections.Generic;
using System.IO;

/// <summary>
/// The program's state, handed to every window and builder: its folder entries and their ids,
/// the folder builder, the options that the main window keeps and the licence.
/// </summary>
public sealed class AppState
{
    /// <summary>
    /// Every folder entry, in the order added; parents come before their children.
    /// </summary>
    public List<FolderItem> Items = new List<FolderItem>();

    public bool EnableOption = true;

    public bool ExpertMode;

    public bool ConfirmExit;

    private int lastId;

    private FolderBuilder folderBuilder;

    private FolderList folderList;

    private ProductLicense license;

    public AppState()
    {
        folderBuilder = new FolderBuilder(this);
        folderList = new FolderList(Items);
        license = new ProductLicense();
    }

    /// <summary>Gives each new entry its id, counting up from 1.</summary>
    public int GetNextId()
    {
        lastId++;
        return lastId;
    }

    public FolderBuilder GetFolderBuilder()
    {
        return folderBuilder;
    }

    public FolderList GetFolderList()
    {
        return folderList;
    }

    public ProductLicense GetLicense()
    {
        return license;
    }

    /// <summary>A shortcut's display name: its file name without the extension.</summary>
    public static string GetShortcutName(string file)
    {
        return Path.GetFileNameWithoutExtension(file);
    }

    /// <summary>
    /// The name as shown: one longer than 40 characters is cut to 37 and ends in "...".
    /// </summary>
    public static string FormatName(string name)
    {
        if (name.Length > 40)
        {
            return name.Substring(0, 37) + "...";
        }
        return name;
    }
}

/// <summary>
/// The state's entries, the same list as AppState.Items, and the history that its callers add
/// to.
/// </summary>
public sealed class FolderList
{
    private List<FolderItem> items;

    private List<FolderItem> history = new List<FolderItem>();

    public FolderList(List<FolderItem> items)
    {
        this.items = items;
    }

    public List<FolderItem> GetItems()
    {
        return items;
    }

    public List<FolderItem> GetHistory()
    {
        return history;
    }
}
