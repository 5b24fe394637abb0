using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using SHDocVw;

public sealed partial class FolderItem
{
    public int Id;

    public int ParentId;

    public string Name;

    public string Path;

    public int Flags;

    public bool IsHidden;

    public ShellFolderKinds.FolderKind Kind;

    public ShellFolderKinds.SortOrder Style;

    public ShellFolderKinds.DisplayMode Mode;

    public DriveInfo Drive;

    private FolderItem parentNode;

    public int IconIndex = -1;

    public FolderItem(int id)
    {
        Id = id;
        ParentId = -1;
        Mode = ShellFolderKinds.DisplayMode.Default;
        parentNode = null;
        Drive = null;
        Style = ShellFolderKinds.SortOrder.None;
        Flags = 0;
    }

    public FolderItem(int id, FolderItem parentNode) : this(id)
    {
        this.parentNode = parentNode;
        if (parentNode != null)
        {
            ParentId = this.parentNode.Id;
        }
    }

    public FolderItem(int id, string nodeTitle, string targetPath) : this(id)
    {
        Kind = ShellFolderKinds.FolderKind.SHORTCUT;
        Name = nodeTitle;
        Path = targetPath;
    }

    public FolderItem(int id, string nodeTitle, string targetPath, int iconIndex) : this(id)
    {
        Kind = ShellFolderKinds.FolderKind.SHORTCUT;
        Name = nodeTitle;
        Path = targetPath;
        IconIndex = iconIndex;
    }

    public FolderItem(int id, ShellFolderKinds.FolderKind nodeType, ShellFolderKinds.ItemOption itemOption) : this(id, nodeType)
    {
        Flags = (int)itemOption;
    }

    public FolderItem(int id, ShellFolderKinds.FolderKind nodeType) : this(id)
    {
        Kind = nodeType;
        switch (Kind)
        {
        case ShellFolderKinds.FolderKind.RECENT_FOLDERS:
            Name = ResourceLookup.GetString(522515503);
            return;
        case ShellFolderKinds.FolderKind.LINKS_FOLDERS:
            Name = ResourceLookup.GetString(522515512);
            return;
        case ShellFolderKinds.FolderKind.DESKTOP_FOLDERS:
            Name = ResourceLookup.GetString(522515476);
            return;
        case ShellFolderKinds.FolderKind.MY_DOCUMENTS_FOLDERS:
            Name = ResourceLookup.GetString(522515950);
            return;
        case ShellFolderKinds.FolderKind.SYSTEM_FOLDERS:
            Name = ResourceLookup.GetString(522515910);
            return;
        case ShellFolderKinds.FolderKind.DRIVES:
            Name = ResourceLookup.GetString(522515923);
            return;
        case ShellFolderKinds.FolderKind.SETTINGS:
            Name = ResourceLookup.GetString(522515876);
            return;
        case ShellFolderKinds.FolderKind.ABOUT:
            Name = ResourceLookup.GetString(522515895);
            return;
        case ShellFolderKinds.FolderKind.EXIT:
            Name = ResourceLookup.GetString(522515848);
            return;
        case ShellFolderKinds.FolderKind.SEPARATOR:
            Name = ResourceLookup.GetString(522515871);
            return;
        case ShellFolderKinds.FolderKind.ORGANIZE_FOLDERS:
            Name = ResourceLookup.GetString(522515815);
            return;
        case ShellFolderKinds.FolderKind.PERSONAL_FOLDERS:
            Name = ResourceLookup.GetString(522515838);
            return;
        default:
            Name = ResourceLookup.GetString(522515785);
            return;
        }
    }

    public FolderItem(int id, ShellFolderKinds.FolderKind nodeType, FolderItem parentNode) : this(id, nodeType)
    {
        SetParentNode(parentNode);
    }

    /// <summary>
    /// Sets the entry's parent as the constructor does; ParentId follows only a parent that is not
    /// null.
    /// </summary>
    public void SetParentNode(FolderItem parentNode)
    {
        this.parentNode = parentNode;
        if (parentNode != null)
        {
            ParentId = parentNode.Id;
        }
    }
}
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[DebuggerNonUserCode]
internal sealed class StringResources
{
    private static ResourceManager resMan;

    private static CultureInfo resCulture;

    internal StringResources()
    {
    }

    /// <summary>
    /// The options dialog's note icon; its art is missing, so this is a blank 16x16 image.
    /// </summary>
    internal static Image GetNoteImage()
    {
        return new Bitmap(16, 16);
    }
}
public sealed class FolderCollector
{
    private AppState state;

    private WshShellClass shell;

    private ShellWindows sw;

    private FolderItem objMyDocsNode;

    private FolderItem systemFolderNode;

    private static Comparison<SortableItem> compareRegDisplayName;

    private static Comparison<SortableItem> compareRegDateModified;

    private static Comparison<SortableItem> compareRegDateCreated;

    private static Comparison<SortableItem> compareRegUserAccount;

    private List<FolderItem> systemFolderRoot = new List<FolderItem>();

    private List<FolderItem> myDocumentsRoot = new List<FolderItem>();

    private List<FolderItem> settingsRoot = new List<FolderItem>();

    public FolderCollector(AppState appState)
    {
        state = appState;
    }
}
public sealed class FolderBuilder
{
    private AppState state;

    private FolderItem parentNode;

    private List<FolderItem> systemFolderRootRef = new List<FolderItem>();

    public FolderBuilder(AppState appState)
    {
        state = appState;
    }

    public FolderItem GetCurrentFolder()
    {
        return parentNode;
    }

    public void SetCurrentFolder(FolderItem parentNode)
    {
        this.parentNode = parentNode;
    }

    public List<FolderItem> GetSystemFolders()
    {
        return systemFolderRootRef;
    }

    public void BuildDefaultFolders()
    {
        AddFolder(ResourceLookup.GetString(522506946), Environment.SpecialFolder.MyPictures, parentNode);
        AddFolder(ResourceLookup.GetString(522506960), Environment.SpecialFolder.MyMusic, parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506915), ResourceLookup.GetString(522513630), parentNode);
        AddSeparator(parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506931), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522506931), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506937), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522506937), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506889), ResourceLookup.GetString(522506889), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506907), ResourceLookup.GetString(522506907), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506858), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522506858), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506826), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522506826), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506798), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522506798), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522506764), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522506764), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507242), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522507242), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507208), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522507208), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507190), GetSpecialFolderPath(Environment.SpecialFolder.Personal), ResourceLookup.GetString(522507190), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507883), ResourceLookup.GetString(522507883), parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507156), ResourceLookup.GetString(522507156), parentNode);
        AddFolder(ResourceLookup.GetString(522507111), Environment.SpecialFolder.Favorites, parentNode);
        AddFolder(ResourceLookup.GetString(522511238), Environment.SpecialFolder.Recent, parentNode);
        AddFolder(ResourceLookup.GetString(522507127), Environment.SpecialFolder.Startup, parentNode);
        AddFolder(ResourceLookup.GetString(522507129), Environment.SpecialFolder.SendTo, parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507083), ResourceLookup.GetString(522507083), parentNode);
        AddSeparator(parentNode);
        AddFolder(ResourceLookup.GetString(522507098), Environment.SpecialFolder.StartMenu, parentNode);
        AddFolder(ResourceLookup.GetString(522507051), Environment.SpecialFolder.ProgramFiles, parentNode);
        AddFolderRelative(ResourceLookup.GetString(522507015), Environment.SpecialFolder.ProgramFiles, ResourceLookup.GetString(522507015), parentNode);
        AddFolder(ResourceLookup.GetString(522507037), Environment.SpecialFolder.System, parentNode);
        AddFolder(ResourceLookup.GetString(522509548), Environment.SpecialFolder.LocalApplicationData, parentNode);
    }

    public FolderItem AddFolder(string nodeTitle, Environment.SpecialFolder specialFolder)
    {
        return AddFolder(nodeTitle, specialFolder, null);
    }

    public FolderItem AddFolder(string nodeTitle, Environment.SpecialFolder specialFolder, FolderItem parentNode)
    {
        try
        {
            FolderItem folderItem = new FolderItem(state.GetNextId(), parentNode);
            folderItem.Name = nodeTitle;
            string path = GetSpecialFolderPath(specialFolder);
            if (!Directory.Exists(path))
            {
                return null;
            }
            folderItem.Path = path;
            if (parentNode != null)
            {
                folderItem.SetParentNode(parentNode);
            }
            state.Items.Add(folderItem);
            if (parentNode != null && parentNode.Kind == ShellFolderKinds.FolderKind.SYSTEM_FOLDERS)
            {
                systemFolderRootRef.Add(folderItem);
            }
            return folderItem;
        }
        catch
        {
            return null;
        }
    }

    public FolderItem AddFolderRelative(string nodeTitle, string path)
    {
        return AddFolderRelative(nodeTitle, Environment.SpecialFolder.Personal, path, null);
    }

    private FolderItem AddFolderRelative(string nodeTitle, string path, FolderItem parentNode)
    {
        return AddFolderRelative(nodeTitle, Environment.SpecialFolder.Personal, path, parentNode);
    }

    private FolderItem AddFolderRelative(string nodeTitle, Environment.SpecialFolder specialFolder, string otherPath, FolderItem parentNode)
    {
        try
        {
            string mainPath = GetSpecialFolderPath(specialFolder);
            if (mainPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                mainPath = mainPath.Substring(0, mainPath.Length - 1);
            }
            int lastSeparator = mainPath.LastIndexOf(Path.DirectorySeparatorChar);
            return AddFolderRelative(nodeTitle, mainPath.Substring(0, lastSeparator), otherPath, parentNode);
        }
        catch
        {
            return null;
        }
    }

    private FolderItem AddFolderRelative(string nodeTitle, string categoryPath, string otherPath, FolderItem parentNode)
    {
        try
        {
            if (categoryPath.EndsWith(ResourceLookup.GetString(522509505)))
            {
                categoryPath += ResourceLookup.GetString(522507349);
            }
            string path = Path.Combine(categoryPath, otherPath);
            if (!Directory.Exists(path))
            {
                return null;
            }
            FolderItem folderItem = new FolderItem(state.GetNextId());
            folderItem.Name = nodeTitle;
            folderItem.Path = path;
            if (parentNode != null)
            {
                folderItem.SetParentNode(parentNode);
            }
            state.Items.Add(folderItem);
            if (parentNode != null && parentNode.Kind == ShellFolderKinds.FolderKind.SYSTEM_FOLDERS)
            {
                systemFolderRootRef.Add(folderItem);
            }
            return folderItem;
        }
        catch
        {
            return null;
        }
    }

    public FolderItem AddSeparator(FolderItem parent)
    {
        try
        {
            FolderItem folderItem = new FolderItem(state.GetNextId(), ShellFolderKinds.FolderKind.SEPARATOR, parent);
            state.Items.Add(folderItem);
            return folderItem;
        }
        catch
        {
            return null;
        }
    }

    public static string GetSpecialFolderPath(Environment.SpecialFolder specialFolder)
    {
        try
        {
            return Environment.GetFolderPath(specialFolder);
        }
        catch
        {
            return string.Empty;
        }
    }

    public static string GetPersonalSubfolderPath(string otherPath)
    {
        try
        {
            return GetSiblingFolderPath(Environment.SpecialFolder.Personal, otherPath);
        }
        catch
        {
            return string.Empty;
        }
    }

    public static string GetSiblingFolderPath(Environment.SpecialFolder specialFolder, string otherPath)
    {
        try
        {
            string path = Environment.GetFolderPath(specialFolder);
            string directoryName = Path.GetDirectoryName(path);
            return Path.Combine(directoryName, otherPath);
        }
        catch
        {
            return string.Empty;
        }
    }
}
