using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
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

    private AppController mainFormInstance;

    private bool bManualSelectSettings;

    private bool isLoaded;

    private string targetIndex;

    /// <summary>
    /// Builds the controls first, then fills the tree before the list, then sets enabled states and
    /// applies language strings.
    /// </summary>
    public MainForm(AppController mainFormInstance, string targetIndex)
    {
        // Must run first, since every later step touches controls created here.
        InitializeComponent();
        this.mainFormInstance = mainFormInstance;
        this.targetIndex = targetIndex;
        // The tree is filled before the explorer list, so the list can be built from tree data
        // that already exists.
        PopulateDirectoryTree();
        PopulateExplorerList();
        // Enable states depend on what the tree and list now hold, so this runs after both are
        // filled.
        SetEnableSwitch();
        // Widget texts are applied last, after every control exists, so all of them receive
        // localized strings.
        InitWidgetLanguages();
    }

    /// <summary>
    /// Standard designer disposal: components is disposed only when called from Dispose, not from
    /// the finalizer, and only if it was ever created.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
internal sealed class SessionCheck
{
    public SessionCheck()
    {
    }
}
