/*
 * Builds an AppState by hand, adds root FolderItems with ids from GetNextId, and runs
 * FolderBuilder, DriveScanner and FolderScanner against folders made under TestHome. It then reads
 * back the children each one attached. Children are gathered in state.Items order, so the index
 * checks rely on each builder appending its entries in sequence, separators included. Tests that
 * make folders call TestHome.Reset first. Further tests cover FormatName, ListFileStore's
 * tab-separated files, ItemPicker wrapping, a process window lookup and IconExtractor's duplicate
 * removal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>
/// The folder entries that the builders and scanners add to the state, as the main window joins
/// them.
/// </summary>
public class EntriesTests
{
    /// <summary>
    /// A linear scan by ParentId, so the result keeps the order in which entries were added to
    /// state.Items.
    /// </summary>
    private static List<FolderItem> ChildrenOf(AppState state, FolderItem parent)
    {
        List<FolderItem> children = new List<FolderItem>();
        foreach (FolderItem entry in state.Items)
        {
            if (entry.ParentId == parent.Id)
            {
                children.Add(entry);
            }
        }
        return children;
    }

    /// <summary>
    /// The root takes its id before any child does and goes into state.Items, so the children's
    /// ParentId can match it.
    /// </summary>
    private static FolderItem AddRoot(AppState state, ShellFolderKinds.FolderKind kind)
    {
        FolderItem root = new FolderItem(state.GetNextId(), kind);
        state.Items.Add(root);
        return root;
    }

    [Fact]
    public void BuildDefaultFoldersAddsTheFoldersThatExistUnderTheCurrentFolder()
    {
        TestHome.Reset();
        string pictures = TestHome.MakeFolder(TestHome.Home, "Pictures");
        string beside = TestHome.MakeFolder(TestHome.Root, ResourceLookup.GetString(522513630));
        string inHome = TestHome.MakeFolder(TestHome.Home, ResourceLookup.GetString(522506931));
        AppState state = new AppState();
        FolderItem root = AddRoot(state, ShellFolderKinds.FolderKind.SYSTEM_FOLDERS);
        FolderBuilder builder = state.GetFolderBuilder();
        // The current folder is set before building, and every entry that BuildDefaultFolders adds
        // becomes a child of it.
        builder.SetCurrentFolder(root);

        builder.BuildDefaultFolders();

        List<string> paths = new List<string>();
        foreach (FolderItem entry in builder.GetSystemFolders())
        {
            paths.Add(entry.Path);
        }
        // Order matters here: Pictures under Home, then the resource-named folder under Root, then
        // the one under Home.
        Assert.Equal(new string[] { pictures, beside, inHome }, paths.ToArray());
        List<FolderItem> children = ChildrenOf(state, root);
        // Five children means the three folders at indexes 0, 1 and 3, with separators at 2 and 4.
        Assert.Equal(5, children.Count);
        Assert.Equal(ShellFolderKinds.FolderKind.SEPARATOR, children[2].Kind);
        Assert.Equal(ShellFolderKinds.FolderKind.SEPARATOR, children[4].Kind);
    }

    [Fact]
    public void PopulateDrivesAddsTheComputerASeparatorAndEachDriveAndSeesNoChangeAfter()
    {
        AppState state = new AppState();
        DriveScanner scanner = new DriveScanner(state);
        scanner.SetRootEntry(AddRoot(state, ShellFolderKinds.FolderKind.DRIVES));
        // HasDriveChanges is true before the first Refresh and false right after it, while the
        // drive set stays the same.
        Assert.True(scanner.HasDriveChanges());

        scanner.Refresh();

        List<FolderItem> children = ChildrenOf(state, scanner.GetRootEntry());
        string[] drives = DriveScanner.GetLogicalDrives();
        // A resource-named entry, a separator, then one entry per drive in GetLogicalDrives order.
        // Two drives, for example, give four children.
        Assert.Equal(drives.Length + 2, children.Count);
        Assert.Equal(ResourceLookup.GetString(522511159), children[0].Name);
        Assert.Equal(ShellFolderKinds.FolderKind.SEPARATOR, children[1].Kind);
        Assert.Equal(drives[0], children[2].Path);
        Assert.False(scanner.HasDriveChanges());
    }

    [Fact]
    public void ScansAddTheHeaderThenTheFoldersAndFolderShortcutsOrTheEmptyEntry()
    {
        TestHome.Reset();
        string folderName = ResourceLookup.GetString(522507903);
        string shortcutName = ResourceLookup.GetString(522511243);
        string desktop = TestHome.MakeFolder(TestHome.Home, "Desktop");
        string desktopFolder = TestHome.MakeFolder(desktop, folderName);
        string elsewhere = TestHome.MakeFolder(TestHome.Root, "elsewhere");
        TestHome.MakeShortcut(Path.Combine(desktop, shortcutName), elsewhere);
        string documentsFolder = TestHome.MakeFolder(TestHome.Home, folderName);
        TestHome.MakeShortcut(Path.Combine(TestHome.Home, shortcutName), documentsFolder);
        TestHome.MakeFolder(TestHome.Root, ResourceLookup.GetString(522507883));
        AppState state = new AppState();
        FolderScanner scanner = new FolderScanner(state);
        FolderItem desktopRoot = AddRoot(state, ShellFolderKinds.FolderKind.DESKTOP_FOLDERS);
        FolderItem documentsRoot = AddRoot(state, ShellFolderKinds.FolderKind.MY_DOCUMENTS_FOLDERS);
        FolderItem linksRoot = AddRoot(state, ShellFolderKinds.FolderKind.LINKS_FOLDERS);

        // Each scan attaches its entries under the entry last passed to SetSelectedEntry, so each
        // selection comes right before its scan.
        scanner.SetSelectedEntry(desktopRoot);
        scanner.ScanDesktop();
        scanner.SetSelectedEntry(documentsRoot);
        scanner.ScanDocuments();
        scanner.SetSelectedEntry(linksRoot);
        scanner.ScanUserProfile();

        List<FolderItem> desktopEntries = ChildrenOf(state, desktopRoot);
        // Desktop gets a header whose Path is the Desktop folder, a separator, the folder, and the
        // shortcut. The shortcut's entry keeps the shortcut's name but takes its target's path.
        Assert.Equal(4, desktopEntries.Count);
        Assert.Equal(ResourceLookup.GetString(522511109), desktopEntries[0].Name);
        Assert.Equal(desktop, desktopEntries[0].Path);
        Assert.Equal(ShellFolderKinds.FolderKind.SEPARATOR, desktopEntries[1].Kind);
        Assert.Equal(desktopFolder, desktopEntries[2].Path);
        Assert.Equal(shortcutName, desktopEntries[3].Name);
        Assert.Equal(elsewhere, desktopEntries[3].Path);
        List<FolderItem> documentsEntries = ChildrenOf(state, documentsRoot);
        // Documents gets only one entry after the header and separator, at index 2 with
        // documentsFolder's path, although both that folder and a shortcut to it sit in Home.
        Assert.Equal(3, documentsEntries.Count);
        Assert.Equal(documentsFolder, documentsEntries[2].Path);
        List<FolderItem> linkEntries = ChildrenOf(state, linksRoot);
        // The links root has nothing found, so its third entry is the resource-named empty entry
        // with an empty Path. The same object is also the first of GetLinkEntries.
        Assert.Equal(3, linkEntries.Count);
        Assert.Equal(ResourceLookup.GetString(522507847), linkEntries[2].Name);
        Assert.Equal(string.Empty, linkEntries[2].Path);
        Assert.Equal(linkEntries[2], scanner.GetLinkEntries()[0]);
        Assert.True(FolderScanner.HasDesktopItems());
        Assert.False(FolderScanner.HasUserProfileItems());
    }

    [Fact]
    public void FormatNameCutsANameLongerThanFortyCharacters()
    {
        // Forty characters pass through unchanged. Forty-one become the first 37 plus "...", so
        // the result is still 40 long.
        string forty = new string('a', 40);
        Assert.Equal(forty, AppState.FormatName(forty));
        Assert.Equal(new string('a', 37) + "...", AppState.FormatName(forty + "b"));
    }

    [Fact]
    public void SavedItemsAndHistoryLoadBackWithTheirNamesAndPaths()
    {
        AppState state = new AppState();
        ListFileStore store = new ListFileStore(state);
        string itemsFile = Path.Combine(System.Windows.Forms.Application.StartupPath, "ReportOfMissedFolders.log");
        // With the items file deleted, LoadItems returns an empty string instead of failing.
        File.Delete(itemsFile);
        Assert.Equal(string.Empty, store.LoadItems());
        state.Items.Add(new FolderItem(state.GetNextId(), "first", "/one"));
        state.Items.Add(new FolderItem(state.GetNextId(), "second", "/two"));
        state.GetFolderList().GetHistory().Add(new FolderItem(state.GetNextId(), "third", "/three"));

        // SaveItems writes each entry in state.Items as name, tab, path, one per line, and
        // SaveHistory writes the folder list's history the same way. Trim drops the trailing
        // newline before comparing.
        Assert.True(store.SaveItems());
        Assert.True(store.SaveHistory());

        Assert.Equal("first\t/one" + Environment.NewLine + "second\t/two", store.LoadItems().Trim());
        Assert.Equal("third\t/three", store.LoadHistory().Trim());
        // Deleting the file again leaves the next run starting with no saved items.
        File.Delete(itemsFile);
    }

    [Fact]
    public void PickItemWrapsAroundAndGivesTheFirstWordForANegativeNumber()
    {
        // PickItem wraps past the end, so Length + 1 lands on entry 1. A negative number gives
        // entry 0.
        Assert.Equal(Words.Entries[1], ItemPicker.PickItem(Words.Entries.Length + 1));
        Assert.Equal(Words.Entries[0], ItemPicker.PickItem(-3));
    }

    [Fact]
    public void FindProcessMainWindowOfANameNoProcessHasGivesZero()
    {
        // A process name that matches nothing yields IntPtr.Zero, not an exception.
        Assert.Equal(IntPtr.Zero, NativeMethods.FindProcessMainWindow("no-such-process-here"));
    }

    [Fact]
    public void IconExtractorKeepsOneEntryForEachIconSource()
    {
        IconExtractor extractor = new IconExtractor(new AppState());
        // availableStaleIconRefresh starts true on a new extractor.
        Assert.True(Private.Field<bool>(extractor, "availableStaleIconRefresh"));
        System.Collections.IList icons = Private.Field<System.Collections.IList>(extractor, "iconList");
        // IconEntry is a private nested type, so it is built through reflection from an IconSource
        // and a zero handle.
        Type entryType = typeof(IconExtractor).GetNestedType("IconEntry", System.Reflection.BindingFlags.NonPublic);
        icons.Add(Activator.CreateInstance(entryType, new IconSource("shell32.dll", 3), IntPtr.Zero));
        icons.Add(Activator.CreateInstance(entryType, new IconSource("SHELL32.DLL", 3), IntPtr.Zero));
        icons.Add(Activator.CreateInstance(entryType, new IconSource("shell32.dll", 4), IntPtr.Zero));

        // The first two sources differ only in the case of the file name, and the third differs in
        // index. Two remain, so file names compare case-insensitively and different indexes stay
        // separate.
        extractor.RemoveDuplicateIcons();

        Assert.Equal(2, icons.Count);
    }
}
