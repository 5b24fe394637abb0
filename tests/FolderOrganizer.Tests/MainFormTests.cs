/*
 * Opens MainForm with a fresh AppState over a prepared TestHome, then checks the tree of five kind
 * roots, the list that mirrors the selected node, command enable states, the view commands, the
 * options dialog and exit confirmation. Controls are reached by field name through Private.Field.
 * Dialogs are answered by a DialogAnswer registered with the dialog's class name just before the
 * command that opens them. Each callback runs while its dialog is open and closes it with a
 * button, a key or DialogResult.
 */
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window as Program creates it: its tree of entries, its list, its enable states, its
/// commands and the options dialog that it opens.
/// </summary>
public class MainFormTests
{
    /// <summary>
    /// Opens the window in a HOME that holds a Pictures folder, so the first root has an entry.
    /// </summary>
    private static MainForm OpenMainForm(AppState state, string targetIndex)
    {
        TestHome.Reset();
        TestHome.MakeFolder(TestHome.Home, "Pictures");
        // A null targetIndex leaves the first root selected. Otherwise it is the id string of the
        // entry to select.
        MainForm form = new MainForm(state, targetIndex);
        form.Show();
        return form;
    }

    private static void ClickDialogResult(Form dialog, string buttonName)
    {
        // The bar field is dialogResultControl here, and its btnOK and btnCancel are private, so
        // both are found by name.
        WindowControls.ucDialogResult bar = Private.Field<WindowControls.ucDialogResult>(dialog, "dialogResultControl");
        Private.Field<Button>(bar, buttonName).PerformClick();
    }

    /// <summary>
    /// Each root's node count equals its FolderItem's non-separator children in state.Items, so
    /// separators never become tree nodes. The drives root shows one node per drive plus one: with
    /// three drives the state holds five children but the tree shows four.
    /// </summary>
    [Fact]
    public void TheTreeHoldsTheFiveKindRootsWithTheEntriesTheirBuildersMade()
    {
        AppState state = new AppState();
        MainForm form = OpenMainForm(state, null);
        TreeView tree = Private.Field<TreeView>(form, "treeController");

        string[] rootNames = new string[] { ResourceLookup.GetString(522515910), ResourceLookup.GetString(522515923), ResourceLookup.GetString(522515476), ResourceLookup.GetString(522515950), ResourceLookup.GetString(522515512) };
        Assert.Equal(rootNames.Length, tree.Nodes.Count);
        for (int i = 0; i < rootNames.Length; i++)
        {
            Assert.Equal(rootNames[i], tree.Nodes[i].Text);
            FolderItem root = (FolderItem)tree.Nodes[i].Tag;
            int entries = 0;
            foreach (FolderItem entry in state.Items)
            {
                if (entry.ParentId == root.Id && entry.Kind != ShellFolderKinds.FolderKind.SEPARATOR)
                {
                    entries++;
                }
            }
            Assert.Equal(entries, tree.Nodes[i].Nodes.Count);
        }
        Assert.Equal(ResourceLookup.GetString(522506946), tree.Nodes[0].Nodes[0].Text);
        Assert.Equal(DriveScanner.GetLogicalDrives().Length + 1, tree.Nodes[1].Nodes.Count);
        form.Dispose();
    }

    [Fact]
    public void TheListAndTheEnableStatesFollowTheSelectedNode()
    {
        // Opening selects the first root and fills the list from that root's child nodes.
        MainForm form = OpenMainForm(new AppState(), null);
        TreeView tree = Private.Field<TreeView>(form, "treeController");
        ListView list = Private.Field<ListView>(form, "listController");
        Assert.Same(tree.Nodes[0], tree.SelectedNode);
        Assert.Equal(tree.Nodes[0].Nodes[0].Text, list.Items[0].Text);

        // Selecting the drives root lists its nodes one for one and enables Expand and the
        // list-view button.
        tree.SelectedNode = tree.Nodes[1];
        Assert.Equal(tree.Nodes[1].Nodes.Count, list.Items.Count);
        Assert.Equal(tree.Nodes[1].Nodes[1].Text, list.Items[1].Text);
        Assert.True(Private.Field<ToolStripMenuItem>(form, "menuItemExpandNode").Enabled);
        Assert.True(Private.Field<ToolStripButton>(form, "toolStripButtonViewAsList").Enabled);

        TreeNode drive = tree.Nodes[1].Nodes[1];
        // Selecting a drive leaves the list empty, puts the drive's Path in the status bar, and
        // disables Expand and the list-view button.
        tree.SelectedNode = drive;
        Assert.Empty(list.Items);
        Assert.Equal(((FolderItem)drive.Tag).Path, Private.Field<ToolStripStatusLabel>(form, "statusLabelText").Text);
        Assert.False(Private.Field<ToolStripMenuItem>(form, "menuItemExpandNode").Enabled);
        Assert.False(Private.Field<ToolStripButton>(form, "toolStripButtonViewAsList").Enabled);
        form.Dispose();
    }

    [Fact]
    public void TargetIndexSelectsItsEntry()
    {
        AppState state = new AppState();
        MainForm first = OpenMainForm(state, null);
        first.Dispose();
        // Ids come from GetNextId in creation order. The test relies on a second fresh AppState,
        // built the same way, giving the drives root the same id as the first.
        FolderItem drivesRoot = null;
        foreach (FolderItem entry in state.Items)
        {
            if (entry.Kind == ShellFolderKinds.FolderKind.DRIVES)
            {
                drivesRoot = entry;
            }
        }

        MainForm form = OpenMainForm(new AppState(), drivesRoot.Id.ToString());

        TreeNode selected = Private.Field<TreeView>(form, "treeController").SelectedNode;
        Assert.Equal(ShellFolderKinds.FolderKind.DRIVES, ((FolderItem)selected.Tag).Kind);
        form.Dispose();
    }

    [Fact]
    public void ViewCommandsSetTheListsView()
    {
        MainForm form = OpenMainForm(new AppState(), null);
        ListView list = Private.Field<ListView>(form, "listController");

        // The menu item and the toolbar button are wired to the same handlers, so either one sets
        // ListView.View.
        Private.Field<ToolStripMenuItem>(form, "menuItemViewAsIcon").PerformClick();
        Assert.Equal(View.LargeIcon, list.View);
        Private.Field<ToolStripButton>(form, "toolStripButtonViewAsList").PerformClick();
        Assert.Equal(View.List, list.View);
        form.Dispose();
    }

    private static void UncheckMenuCheckExpertModeAndClickOK(Form dialog)
    {
        // Checks that the dialog opens with the menu shown and expert mode off, then flips both
        // and confirms with OK.
        OptionsForm options = (OptionsForm)dialog;
        Assert.True(options.IsShowMenuChecked());
        Assert.False(options.IsExpertModeChecked());
        options.SetShowMenuChecked(false);
        options.SetExpertModeChecked(true);
        ClickDialogResult(options, "btnOK");
    }

    private static void UncheckMenuAndClickCancel(Form dialog)
    {
        ((OptionsForm)dialog).SetShowMenuChecked(false);
        ClickDialogResult(dialog, "btnCancel");
    }

    private static void UncheckMenuAndPressEscape(Form dialog)
    {
        ((OptionsForm)dialog).SetShowMenuChecked(false);
        Private.PressKey(dialog, Keys.Escape);
    }

    private static void CheckConfirmExitAndPressEnter(Form dialog)
    {
        ((OptionsForm)dialog).SetConfirmExitChecked(true);
        Private.PressKey(dialog, Keys.Return);
    }

    [Fact]
    public void OptionsOKAppliesTheBarsAndKeepsTheOtherOptionsCancelAndEscapeChangeNothing()
    {
        AppState state = new AppState();
        MainForm form = OpenMainForm(state, null);
        ToolStripMenuItem optionsCommand = Private.Field<ToolStripMenuItem>(form, "menuItemOptions");
        MenuStrip menu = Private.Field<MenuStrip>(form, "mainMenuStrip");

        // Cancel and Escape each close the dialog without applying the unchecked menu option, so
        // the menu stays visible after both.
        new DialogAnswer("OptionsForm", new DialogAnswer.Answer(UncheckMenuAndClickCancel));
        optionsCommand.PerformClick();
        new DialogAnswer("OptionsForm", new DialogAnswer.Answer(UncheckMenuAndPressEscape));
        optionsCommand.PerformClick();
        Assert.True(menu.Visible);

        new DialogAnswer("OptionsForm", new DialogAnswer.Answer(UncheckMenuCheckExpertModeAndClickOK));
        optionsCommand.PerformClick();
        // OK hides the menu while the toolbar stays visible, turns on ExpertMode, and leaves
        // EnableOption true.
        Assert.False(menu.Visible);
        Assert.True(Private.Field<ToolStrip>(form, "toolStrip").Visible);
        Assert.True(state.ExpertMode);
        Assert.True(state.EnableOption);

        new DialogAnswer("OptionsForm", new DialogAnswer.Answer(CheckConfirmExitAndPressEnter));
        // The Settings toolbar button runs the same handler as the Options item. Enter confirms
        // like OK, adding ConfirmExit while keeping ExpertMode.
        Private.Field<ToolStripButton>(form, "toolStripButtonSettings").PerformClick();
        Assert.True(state.ConfirmExit);
        Assert.True(state.ExpertMode);
        form.Dispose();
    }

    private static void ClickReset(Form dialog)
    {
        // The Yes answer is registered before resetButton is clicked, since that click opens the
        // confirmation from inside the options dialog.
        new DialogAnswer("MessageBoxForm", new DialogAnswer.Answer(AnswerYes));
        Private.Field<Button>(dialog, "resetButton").PerformClick();
    }

    private static void AnswerYes(Form dialog)
    {
        dialog.DialogResult = DialogResult.Yes;
    }

    private static void AnswerNo(Form dialog)
    {
        dialog.DialogResult = DialogResult.No;
    }

    [Fact]
    public void AConfirmedResetRestoresTheStartingOptions()
    {
        AppState state = new AppState();
        state.ExpertMode = true;
        state.EnableOption = false;
        MainForm form = OpenMainForm(state, null);

        new DialogAnswer("OptionsForm", new DialogAnswer.Answer(ClickReset));
        Private.Field<ToolStripMenuItem>(form, "menuItemOptions").PerformClick();

        // Starting from ExpertMode true and EnableOption false, a confirmed reset gives false and
        // true again.
        Assert.False(state.ExpertMode);
        Assert.True(state.EnableOption);
        form.Dispose();
    }

    [Fact]
    public void WithConfirmExitOnClosingAsksAndNoKeepsTheWindowOpen()
    {
        AppState state = new AppState();
        state.ConfirmExit = true;
        MainForm form = OpenMainForm(state, null);

        // With ConfirmExit set, the Exit command asks in a MessageBoxForm, and No leaves the
        // window shown and undisposed.
        new DialogAnswer("MessageBoxForm", new DialogAnswer.Answer(AnswerNo));
        Private.Field<ToolStripMenuItem>(form, "menuItemExit").PerformClick();
        Assert.False(form.IsDisposed);
        Assert.True(form.Visible);

        new DialogAnswer("MessageBoxForm", new DialogAnswer.Answer(AnswerYes));
        // Close asks again, and Yes lets it finish, which disposes the shown form.
        form.Close();
        Assert.True(form.IsDisposed);
    }
}
