/*
 * Shows the program's folder entries as a tree, and the selected entry's children as a list, with
 * menus, a toolbar and an options dialog. The constructor builds the tree from the entries in the
 * shared AppState. It then fills the list from the selected node, enables commands from what the
 * tree and list hold, and sets the widget texts. Each new tree selection refills the list and
 * checks the commands again. The options dialog writes choices back into the state, and that
 * state's ConfirmExit decides whether closing asks first. SessionCheck adds static checks on the
 * platform, the version and where the program folder lies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Holds designer-created parts; Dispose releases them only when disposing and when the
    /// container exists.
    /// </summary>
    private IContainer components;

    private StatusStrip statusStripInfo;

    private MenuStrip mainMenuStrip;

    private ToolStripMenuItem menuItemFile;

    private ToolStripSeparator menuItemSep01;

    private ToolStripMenuItem menuItemViewAsIcon;

    private ToolStripMenuItem menuItemViewAsList;

    private ToolStripMenuItem menuItemViewAsDetails;

    private ToolStripMenuItem menuItemNewFolder;

    private ToolStripMenuItem menuItemCopyNew;

    private ToolStripMenuItem menuItemMove;

    private ToolStripSeparator menuItemSep02;

    private ToolStripMenuItem menuItemAbout;

    private ToolStripMenuItem menuItemHelpContents;

    private ToolStripMenuItem menuItemHelpWeb;

    private ToolStripMenuItem menuItemSetShortcut;

    private ToolStripMenuItem menuItemPaste;

    private SplitContainer splitContainer;

    private TreeView treeController;

    private ListView listController;

    private ImageList largeIconImages;

    private ColumnHeader nameColumn;

    private ColumnHeader LastModifiedColumn;

    private ToolStripMenuItem menuItemCopy;

    private ToolStripSeparator menuItemSep03;

    private ContextMenuStrip contextMenu;

    private ToolStripMenuItem contextItemCopyNew;

    private ToolStripSeparator contextItemSep02;

    private ToolStripMenuItem contextItemOpenExplorer;

    private ToolStripMenuItem contextItemRename;

    private ToolStripMenuItem contextItemSetShortcut;

    private ToolStripMenuItem contextItemCopy;

    private ToolStripMenuItem contextItemPaste;

    private ToolStripSeparator contextItemSep04;

    private ToolStripMenuItem contextItemDelete;

    private ToolStripSeparator contextItemSep05;

    private ToolStripMenuItem contextItemProperties;

    private ToolStripStatusLabel statusLabelText;

    private ToolStrip toolStrip;

    private ToolStripButton toolStripButtonViewAsIcons;

    private ToolStripButton toolStripButtonViewAsList;

    private ToolStripButton toolStripButtonViewAsDetails;

    private ToolStripButton toolStripButtonNewFolder;

    private ToolStripButton toolStripButtonCopyNew;

    private ToolStripButton toolStripButtonMove;

    private ToolStripSeparator toolStripSep01;

    private ToolStripSeparator toolStripSep02;

    private ToolStripSeparator toolStripSep03;

    private ToolStripMenuItem menuItemOpenThisFolder;

    private ToolStripMenuItem menuItemExplorer;

    private ToolStripMenuItem menuItemSync;

    private ToolStripMenuItem menuItemUpdateNav;

    private System.Windows.Forms.Panel pnDragScroll;

    private Label lbDragScroll;

    private Timer timerDragScroll;

    private ToolStripMenuItem menuItemExit;

    private ToolStripMenuItem menuItemAlwaysUseExplorer;

    private ToolStripSeparator menuItemSep05;

    private ToolStripMenuItem menuItemOpenColumn;

    private ToolStripSeparator menuItemSep04;

    private ToolStripMenuItem menuItemView;

    private ToolStripMenuItem menuItemNavigation;

    private ToolStripSeparator toolStripSep05;

    private ToolStripButton toolStripButtonSync;

    private ToolStripSeparator toolStripSep04;

    private ToolStripMenuItem menuItemExpandNode;

    private ToolStripMenuItem menuItemExpandAllNode;

    private ToolStripMenuItem menuItemCollapseNode;

    private ToolStripMenuItem menuItemSettings;

    private ToolStripSeparator menuItemSep08;

    private ToolStripMenuItem menuItemOptions;

    private ToolStripMenuItem menuItemLanguage;

    private ToolStripSeparator menuItemSep06;

    private ToolStripMenuItem menuItemChangeSize;

    private ToolStripMenuItem menuItemSmall;

    private ToolStripMenuItem menuItemClearPictureboxCache;

    private ToolStripButton toolStripButtonSettings;

    private ToolTip toolTipHelpScreen;

    private ToolStripMenuItem menuItemHorizontal;

    private ToolStripSeparator menuItemSep07;

    /// <summary>
    /// Shared application state: the entry list, the id source and the option flags that this form
    /// reads and writes.
    /// </summary>
    private AppState state;

    private bool bManualSelectSettings;

    private bool isLoaded;

    /// <summary>
    /// Entry id, as text, of the node to select first; it is compared with each entry's
    /// Id.ToString(), so a value that matches none, or null, falls back to the first root.
    /// </summary>
    private string targetIndex;

    public MainForm(AppState appState, string targetIndex)
    {
        InitializeComponent();
        state = appState;
        this.targetIndex = targetIndex;
        // The tree must exist before the list, because the list is filled from the tree's selected
        // node; enabling comes after both because it counts tree children and list rows.
        PopulateDirectoryTree();
        PopulateExplorerList();
        SetEnableSwitch();
        InitWidgetLanguages();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the program's folder entries, each kind under a root entry of its own, then fills
    /// the tree from them by parent: a node each, separators left out.
    /// </summary>
    private void PopulateDirectoryTree()
    {
        // The builder's current folder must be set before BuildDefaultFolders, since every default
        // folder is filed under that parent.
        FolderBuilder folderBuilder = state.GetFolderBuilder();
        // Each root entry joins state.Items before the folders built under it, which keeps the
        // parent-first order the fill loop relies on; a root's ParentId stays -1, so it lands at
        // the top level.
        folderBuilder.SetCurrentFolder(AddRootEntry(ShellFolderKinds.FolderKind.SYSTEM_FOLDERS));
        folderBuilder.BuildDefaultFolders();

        DriveScanner driveScanner = new DriveScanner(state);
        driveScanner.SetRootEntry(AddRootEntry(ShellFolderKinds.FolderKind.DRIVES));
        driveScanner.Refresh();

        FolderScanner folderScanner = new FolderScanner(state);
        folderScanner.SetSelectedEntry(AddRootEntry(ShellFolderKinds.FolderKind.DESKTOP_FOLDERS));
        folderScanner.ScanDesktop();
        folderScanner.SetSelectedEntry(AddRootEntry(ShellFolderKinds.FolderKind.MY_DOCUMENTS_FOLDERS));
        folderScanner.ScanDocuments();
        folderScanner.SetSelectedEntry(AddRootEntry(ShellFolderKinds.FolderKind.LINKS_FOLDERS));
        folderScanner.ScanUserProfile();

        // Parents are added before their children, so each parent's node exists when a child
        // comes.
        Dictionary<int, TreeNode> nodes = new Dictionary<int, TreeNode>();
        treeController.BeginUpdate();
        foreach (FolderItem entry in state.Items)
        {
            if (entry.Kind == ShellFolderKinds.FolderKind.SEPARATOR)
            {
                continue;
            }
            TreeNode node = new TreeNode(entry.Name);
            node.Tag = entry;
            TreeNode parentNode;
            // An entry whose ParentId has no node in the map, such as -1, becomes a top-level
            // node.
            if (nodes.TryGetValue(entry.ParentId, out parentNode))
            {
                parentNode.Nodes.Add(node);
            }
            else
            {
                treeController.Nodes.Add(node);
            }
            // A later entry with the same Id replaces the earlier one in the map, so children that
            // follow attach to the later node.
            nodes[entry.Id] = node;
        }
        treeController.EndUpdate();
    }

    private FolderItem AddRootEntry(ShellFolderKinds.FolderKind kind)
    {
        // The kind-only constructor sets Name from resources and leaves Path null, so root entries
        // carry no folder path.
        FolderItem root = new FolderItem(state.GetNextId(), kind);
        state.Items.Add(root);
        return root;
    }

    /// <summary>
    /// Fills the list with the selected node's child entries: the name, and the last-modified
    /// time of the entry's folder where it exists. At start, the node whose entry id is
    /// targetIndex is selected, else the first root.
    /// </summary>
    private void PopulateExplorerList()
    {
        // Only the first fill, with nothing selected yet, picks a start node; later calls keep the
        // user's selection.
        if (treeController.SelectedNode == null && treeController.Nodes.Count > 0)
        {
            TreeNode startNode = FindNode(treeController.Nodes, targetIndex);
            if (startNode == null)
            {
                startNode = treeController.Nodes[0];
            }
            treeController.SelectedNode = startNode;
        }

        listController.BeginUpdate();
        listController.Items.Clear();
        TreeNode selectedNode = treeController.SelectedNode;
        if (selectedNode != null)
        {
            foreach (TreeNode childNode in selectedNode.Nodes)
            {
                FolderItem entry = (FolderItem)childNode.Tag;
                string lastModified = string.Empty;
                // Entries without a Path get an empty date, and any file-system exception, such as
                // access denied, is swallowed so one folder cannot stop the fill.
                try
                {
                    if (!string.IsNullOrEmpty(entry.Path) && Directory.Exists(entry.Path))
                    {
                        // The time is formatted with the current culture.
                        lastModified = Directory.GetLastWriteTime(entry.Path).ToString();
                    }
                }
                catch
                {
                }
                // The two texts fill the Name and Last Modified columns; Tag keeps the entry for
                // later use.
                ListViewItem row = new ListViewItem(new string[] { entry.Name, lastModified });
                row.Tag = entry;
                listController.Items.Add(row);
            }
            // Selecting a root entry, whose Path is null, leaves the status text empty.
            statusLabelText.Text = ((FolderItem)selectedNode.Tag).Path;
        }
        listController.EndUpdate();
    }

    /// <summary>
    /// Depth-first search that tests a node before its children, so the first match in tree order
    /// wins.
    /// </summary>
    private static TreeNode FindNode(TreeNodeCollection nodes, string entryId)
    {
        foreach (TreeNode node in nodes)
        {
            if (((FolderItem)node.Tag).Id.ToString() == entryId)
            {
                return node;
            }
            TreeNode found = FindNode(node.Nodes, entryId);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// Navigation works on a node with children; the views on a list with rows.
    /// </summary>
    private void SetEnableSwitch()
    {
        // Example: a selected root with no children, or no selection at all, disables Expand,
        // Expand All and Collapse.
        bool hasChildren = treeController.SelectedNode != null && treeController.SelectedNode.Nodes.Count > 0;
        menuItemExpandNode.Enabled = hasChildren;
        menuItemExpandAllNode.Enabled = hasChildren;
        menuItemCollapseNode.Enabled = hasChildren;

        // Reads the rows that PopulateExplorerList has just filled.
        bool hasRows = listController.Items.Count > 0;
        menuItemViewAsIcon.Enabled = hasRows;
        menuItemViewAsList.Enabled = hasRows;
        menuItemViewAsDetails.Enabled = hasRows;
        toolStripButtonViewAsIcons.Enabled = hasRows;
        toolStripButtonViewAsList.Enabled = hasRows;
        toolStripButtonViewAsDetails.Enabled = hasRows;
    }

    private void InitWidgetLanguages()
    {
        // The window title is the product name; an ampersand marks the access key letter, so Alt+F
        // opens File.
        this.Text = Application.ProductName;
        menuItemFile.Text = "&File";
        menuItemAbout.Text = "&About";
        menuItemExit.Text = "E&xit";
        menuItemView.Text = "&View";
        menuItemViewAsIcon.Text = "&Icons";
        menuItemViewAsList.Text = "&List";
        menuItemViewAsDetails.Text = "&Details";
        menuItemNavigation.Text = "&Navigation";
        menuItemExpandNode.Text = "&Expand";
        menuItemExpandAllNode.Text = "Expand &All";
        menuItemCollapseNode.Text = "&Collapse";
        menuItemSettings.Text = "&Settings";
        menuItemOptions.Text = "&Options...";
        toolStripButtonViewAsIcons.Text = "Icons";
        toolStripButtonViewAsList.Text = "List";
        toolStripButtonViewAsDetails.Text = "Details";
        toolStripButtonSettings.Text = "Options";
        nameColumn.Text = "Name";
        LastModifiedColumn.Text = "Last Modified";
    }

    private void treeController_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // Refill comes before enabling because enabling reads the new row count.
        PopulateExplorerList();
        SetEnableSwitch();
    }

    private void viewAsIcons_Click(object sender, EventArgs e)
    {
        // Only the display style changes; the rows are not rebuilt.
        listController.View = View.LargeIcon;
    }

    private void viewAsList_Click(object sender, EventArgs e)
    {
        listController.View = View.List;
    }

    private void viewAsDetails_Click(object sender, EventArgs e)
    {
        listController.View = View.Details;
    }

    private void menuItemExpandNode_Click(object sender, EventArgs e)
    {
        // These items are enabled only while a selected node has children, so SelectedNode is set
        // when this runs.
        treeController.SelectedNode.Expand();
    }

    private void menuItemExpandAllNode_Click(object sender, EventArgs e)
    {
        // Opens every descendant level, not just the first.
        treeController.SelectedNode.ExpandAll();
    }

    private void menuItemCollapseNode_Click(object sender, EventArgs e)
    {
        treeController.SelectedNode.Collapse();
    }

    /// <summary>
    /// Opens the options dialog with the current options; OK applies them, and after a
    /// confirmed reset the starting options come back instead.
    /// </summary>
    private void menuItemOptions_Click(object sender, EventArgs e)
    {
        OptionsForm optionsForm = new OptionsForm(state);
        // The dialog starts from the current visibility of the menu, toolbar and status bar and
        // from the three state flags.
        optionsForm.SetShowMenuChecked(mainMenuStrip.Visible);
        optionsForm.SetShowToolbarChecked(toolStrip.Visible);
        optionsForm.SetShowStatusChecked(statusStripInfo.Visible);
        optionsForm.SetEnableOptionChecked(state.EnableOption);
        optionsForm.SetExpertModeChecked(state.ExpertMode);
        optionsForm.SetConfirmExitChecked(state.ConfirmExit);
        if (optionsForm.ShowDialog(this) == DialogResult.OK)
        {
            // Worked case: with reset confirmed, the menu, toolbar and status bar become visible,
            // EnableOption becomes true, and ExpertMode and ConfirmExit become false, whatever the
            // boxes show; without it, each value takes its box.
            bool reset = optionsForm.WasConfirmed();
            mainMenuStrip.Visible = reset || optionsForm.IsShowMenuChecked();
            toolStrip.Visible = reset || optionsForm.IsShowToolbarChecked();
            statusStripInfo.Visible = reset || optionsForm.IsShowStatusChecked();
            state.EnableOption = reset || optionsForm.IsEnableOptionChecked();
            state.ExpertMode = !reset && optionsForm.IsExpertModeChecked();
            state.ConfirmExit = !reset && optionsForm.IsConfirmExitChecked();
        }
        // Disposed after either result, since a dialog shown with ShowDialog is not disposed on
        // close.
        optionsForm.Dispose();
    }

    private void menuItemAbout_Click(object sender, EventArgs e)
    {
        RegistrationForm registrationForm = new RegistrationForm(state);
        // The About command shows the registration form modally over this window, then disposes
        // it.
        registrationForm.ShowDialog(this);
        registrationForm.Dispose();
    }

    private void menuItemExit_Click(object sender, EventArgs e)
    {
        // Close raises FormClosing, so the exit question applies to this menu command too.
        Close();
    }

    /// <summary>With confirm exit on, closing asks first; No keeps the window open.</summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (state.ConfirmExit && MessageBox.Show(string.Format("Exit {0}?", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            // Only a No answer cancels; Yes, or ConfirmExit off, lets the window close.
            e.Cancel = true;
        }
    }
}
/// <summary>
/// Static checks only; an instance holds no state.
/// </summary>
internal sealed class SessionCheck
{
    public SessionCheck()
    {
    }

    /// <summary>
    /// The helper that the options dialog launches is a Windows program: it runs on Windows NT 6
    /// or later only.
    /// </summary>
    public static bool IsSupported()
    {
        OperatingSystem system = Environment.OSVersion;
        // Example: Windows 7 reports NT 6.1 and passes; Windows XP reports 5.1 and fails.
        return system.Platform == PlatformID.Win32NT && system.Version.Major >= 6;
    }

    /// <summary>The program's version as shown in the About box.</summary>
    public static string GetVersionText()
    {
        return Application.ProductVersion;
    }

    /// <summary>
    /// True when the program's own folder lies inside a folder that the program scans, the Desktop
    /// or the Documents folder.
    /// </summary>
    public static bool IsDevDirInsideMonitoredPath()
    {
        try
        {
            // Both sides are lowercased and end in a separator, so only whole folder names match:
            // C:\Data\Desktop2\ does not start with C:\Data\Desktop\, while the Desktop folder
            // itself does.
            string startupPath = Application.StartupPath.ToLower() + Path.DirectorySeparatorChar;
            string[] folders = new string[] { Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Environment.GetFolderPath(Environment.SpecialFolder.Personal) };
            foreach (string folder in folders)
            {
                // A special folder that resolves to an empty path is skipped.
                if (folder != string.Empty && startupPath.StartsWith(folder.ToLower().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
                {
                    return true;
                }
            }
        }
        catch
        {
        }
        // Reached when nothing matches or a lookup throws.
        return false;
    }
}
