/*
 * Builds folder entries for three locations, a user-profile subfolder, the documents folder and
 * the desktop, under the entry given to SetSelectedEntry. Each Scan method resolves its folder and
 * hands it to Scan, which gathers top-level directories and folder shortcuts, drops duplicates,
 * sorts them by name and adds a header, a separator and one entry per folder to the shared
 * AppState item list. Each entry is also recorded in the list for the parent's kind, and those
 * lists are read back through the getters. The static Has methods only count matching items so a
 * caller can check whether a location has content before scanning.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using WindowControls;
using Environment = System.Environment;

/// <summary>
/// Collects folders and folder shortcuts from special folders.
/// </summary>
public sealed class FolderScanner
{    
    private AppState state;
    private FolderItem selectedEntry;

    /// <summary>
    /// One WSH shell object is reused to read every shortcut that the native lookup cannot resolve.
    /// </summary>
    IWshRuntimeLibrary.WshShellClass shell = new IWshRuntimeLibrary.WshShellClass();

    /// <summary>
    /// These lists are only appended to here, so repeated scans under the same kind accumulate
    /// entries.
    /// </summary>
    private List<FolderItem> myDocumentsEntries = new List<FolderItem>();
    private List<FolderItem> linkEntries = new List<FolderItem>();
    private List<FolderItem> desktopEntries = new List<FolderItem>();

    // PUBLIC

    public FolderScanner(AppState appState)
    {
        state = appState;
    }

    public FolderItem GetSelectedEntry()
    {
        return selectedEntry;
    }

    public void SetSelectedEntry(FolderItem entry)
    {
        selectedEntry = entry;
    }

    public List<FolderItem> GetMyDocumentsEntries()
    {
        return myDocumentsEntries;
    }

    public List<FolderItem> GetLinkEntries()
    {
        return linkEntries;
    }

    public List<FolderItem> GetDesktopEntries()
    {
        return desktopEntries;
    }

    /// <summary>
    /// Uses the selected entry as parent, so SetSelectedEntry must be called first; any failure is
    /// swallowed and adds nothing.
    /// </summary>
    public void ScanUserProfile()
    {
        try
        {
            string folder = FolderBuilder.GetPersonalSubfolderPath(ResourceLookup.GetString(522507883));
            Scan(folder, selectedEntry);
        }
        catch
        {
        }
    }

    public void ScanDocuments()
    {
        try
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Scan(folder, selectedEntry);
        }
        catch
        {
        }
    }

    public void ScanDesktop()
    {
        try
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Scan(folder, selectedEntry);
        }
        catch
        {
        }
    }

    // PRIVATE

    private void Scan(string folder, FolderItem parent)
    {
        try
        {
            // Only the folder's top level is read; both search patterns come from resources.
            string[] directories = Directory.GetDirectories(folder, ResourceLookup.GetString(522507903), SearchOption.TopDirectoryOnly);
            string[] files = Directory.GetFiles(folder, ResourceLookup.GetString(522511243), SearchOption.TopDirectoryOnly);

            bool isEmpty = true;

            // Holds name and path pairs; directories are added before shortcuts, so a directory
            // wins over a shortcut to the same path.
            List<SortableItem> items = new List<SortableItem>();

            // get all directories in selected folder
            for (int i = 0; i < directories.Length; i++)
            {
                // The existence check drops directories that vanished after listing; duplicates
                // are found by lower-cased path comparison.
                if (Directory.Exists(directories[i]))
                {
                    bool found = false;
                    foreach (SortableItem item in items)
                    {
                        if (item.Path.ToLower() == directories[i].ToLower())
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        items.Add(new SortableItem(System.IO.Path.GetFileName(directories[i]), directories[i]));
                    }
                }
            }

            // get all shortcuts in selected folder
            for (int i = 0; i < files.Length; i++)
            {
                // The native lookup is tried first, and the WSH shortcut object is used only when
                // it returns null or empty. A shortcut that the WSH object cannot read is skipped.
                string target = MsiNativeMethods.GetShortcutTarget(files[i]);
                IWshRuntimeLibrary.IWshShortcut shortcut;
                if (target == null || target == String.Empty)
                {
                    try
                    {
                        shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(files[i]);
                        target = shortcut.TargetPath;
                    }
                    catch
                    {
                    }
                }

                // Directory.Exists is false for a null or empty target and for targets that are
                // files, so such shortcuts are skipped; the entry is named after the shortcut
                // file, not the target.
                if (Directory.Exists(target))
                {
                    bool found = false;
                    foreach (SortableItem item in items)
                    {
                        if (item.Path.ToLower() == target.ToLower())
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        items.Add(new SortableItem(AppState.GetShortcutName(files[i]), target));
                    }
                }
            }

            // sort alphabetical
            items.Sort(CompareByName);

            // process directories
            FolderItem entry;
            FolderItem emptyEntry;

            // A header entry pointing at the scanned location plus a separator is added only for
            // the three known kinds; any other kind gets the items with no header. A null parent
            // throws here and the outer catch ends the scan before anything is added.
            switch (parent.Kind)
            {
                case ShellFolderKinds.FolderKind.LINKS_FOLDERS:
                    entry = new FolderItem(state.GetNextId(), parent);
                    entry.Name = ResourceLookup.GetString(522507883);
                    entry.Path = FolderBuilder.GetPersonalSubfolderPath(ResourceLookup.GetString(522507883));
                    entry.SetParentNode(parent);
                    state.Items.Add(entry);
                    state.GetFolderBuilder().AddSeparator(parent);
                    break;
                case ShellFolderKinds.FolderKind.MY_DOCUMENTS_FOLDERS:
                    entry = new FolderItem(state.GetNextId(), parent);
                    entry.Name = ResourceLookup.GetString(522511127);
                    entry.Path = FolderBuilder.GetSpecialFolderPath(Environment.SpecialFolder.Personal);
                    entry.SetParentNode(parent);
                    state.Items.Add(entry);
                    state.GetFolderBuilder().AddSeparator(parent);
                    break;
                case ShellFolderKinds.FolderKind.DESKTOP_FOLDERS:
                    entry = new FolderItem(state.GetNextId(), parent);
                    entry.Name = ResourceLookup.GetString(522511109);
                    entry.Path = FolderBuilder.GetSpecialFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    entry.SetParentNode(parent);
                    state.Items.Add(entry);
                    state.GetFolderBuilder().AddSeparator(parent);
                    break;
            }

            foreach (SortableItem item in items)
            {
                entry = new FolderItem(state.GetNextId(), parent);
                // Each display name passes through FormatName, while the path is kept as found.
                entry.Name = AppState.FormatName(item.Name);
                entry.Path = item.Path;
                entry.SetParentNode(parent);
                state.Items.Add(entry);

                // The entry goes to the list matching the parent's kind; other kinds are only
                // added to the shared item list.
                if (parent != null)
                {
                    if (isEmpty)
                    {
                        isEmpty = false;
                    }

                    // add to lists

                    if (parent.Kind == ShellFolderKinds.FolderKind.MY_DOCUMENTS_FOLDERS)
                    {
                        myDocumentsEntries.Add(entry);
                    }
                    else if (parent.Kind == ShellFolderKinds.FolderKind.LINKS_FOLDERS)
                    {
                        linkEntries.Add(entry);
                    }
                    else if (parent.Kind == ShellFolderKinds.FolderKind.DESKTOP_FOLDERS)
                    {
                        desktopEntries.Add(entry);
                    }
                }
            }

            // When no folder was found, for example a desktop holding only shortcuts to files, one
            // placeholder entry with an empty path is added so the parent is never left without
            // children.
            if (isEmpty)
            {
                emptyEntry = new FolderItem(state.GetNextId(), parent);
                emptyEntry.Name = ResourceLookup.GetString(522507847);
                emptyEntry.Path = String.Empty;
                emptyEntry.SetParentNode(parent);
                state.Items.Add(emptyEntry);

                if (parent != null)
                {
                    if (isEmpty)
                    {
                        isEmpty = false;
                    }

                    // add to lists

                    if (parent.Kind == ShellFolderKinds.FolderKind.MY_DOCUMENTS_FOLDERS)
                    {
                        myDocumentsEntries.Add(emptyEntry);
                    }
                    else if (parent.Kind == ShellFolderKinds.FolderKind.LINKS_FOLDERS)
                    {
                        linkEntries.Add(emptyEntry);
                    }
                    else if (parent.Kind == ShellFolderKinds.FolderKind.DESKTOP_FOLDERS)
                    {
                        desktopEntries.Add(emptyEntry);
                    }
                }
            }
        }
        catch
        {
            // Any failure ends the scan; entries already added to the shared list stay in place.
            return;
        }
    }

    // STATIC

    public static bool HasUserProfileItems()
    {
        try
        {
            string folder = FolderBuilder.GetPersonalSubfolderPath(ResourceLookup.GetString(522507883));
            return HasItems(folder);
        }
        catch
        {
        }
        return false;
    }

    public static bool HasDesktopItems()
    {
        try
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            return HasItems(folder);
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Counts matching files without resolving them, so it can return true for a folder where Scan
    /// would add only the placeholder; any exception returns false.
    /// </summary>
    private static bool HasItems(string folder)
    {
        try
        {
            int directoryCount = Directory.GetDirectories(folder, ResourceLookup.GetString(522507903), SearchOption.TopDirectoryOnly).Length;
            int fileCount = Directory.GetFiles(folder, ResourceLookup.GetString(522511243), SearchOption.TopDirectoryOnly).Length;

            if (directoryCount > 0 || fileCount > 0)
            {
                return true;
            }

            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Names are lower-cased before CompareTo, so the sort ignores letter case.
    /// </summary>
    private static int CompareByName(SortableItem first, SortableItem second)
    {
        string firstName = first.Name.ToLower();
        string secondName = second.Name.ToLower();

        return firstName.CompareTo(secondName);
    }
}
