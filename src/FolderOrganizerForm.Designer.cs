public sealed partial class MainForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
        this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemSep01 = new System.Windows.Forms.ToolStripSeparator();
        this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemViewAsIcon = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemViewAsList = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemViewAsDetails = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemNavigation = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemExpandNode = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemExpandAllNode = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemCollapseNode = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.toolStripButtonViewAsIcons = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonViewAsList = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonViewAsDetails = new System.Windows.Forms.ToolStripButton();
        this.toolStripSep01 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
        this.splitContainer = new System.Windows.Forms.SplitContainer();
        this.treeController = new System.Windows.Forms.TreeView();
        this.listController = new System.Windows.Forms.ListView();
        this.nameColumn = new System.Windows.Forms.ColumnHeader();
        this.LastModifiedColumn = new System.Windows.Forms.ColumnHeader();
        this.largeIconImages = new System.Windows.Forms.ImageList(this.components);
        this.statusStripInfo = new System.Windows.Forms.StatusStrip();
        this.statusLabelText = new System.Windows.Forms.ToolStripStatusLabel();
        this.mainMenuStrip.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        this.statusStripInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainMenuStrip
        // 
        this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemFile, this.menuItemView, this.menuItemNavigation, this.menuItemSettings });
        this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
        this.mainMenuStrip.Name = "mainMenuStrip";
        this.mainMenuStrip.Size = new System.Drawing.Size(640, 24);
        this.mainMenuStrip.TabIndex = 0;
        // 
        // menuItemFile
        // 
        this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemAbout, this.menuItemSep01, this.menuItemExit });
        this.menuItemFile.Name = "menuItemFile";
        // 
        // menuItemAbout
        // 
        this.menuItemAbout.Name = "menuItemAbout";
        this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
        // 
        // menuItemSep01
        // 
        this.menuItemSep01.Name = "menuItemSep01";
        // 
        // menuItemExit
        // 
        this.menuItemExit.Name = "menuItemExit";
        this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
        // 
        // menuItemView
        // 
        this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemViewAsIcon, this.menuItemViewAsList, this.menuItemViewAsDetails });
        this.menuItemView.Name = "menuItemView";
        // 
        // menuItemViewAsIcon
        // 
        this.menuItemViewAsIcon.Name = "menuItemViewAsIcon";
        this.menuItemViewAsIcon.Click += new System.EventHandler(this.viewAsIcons_Click);
        // 
        // menuItemViewAsList
        // 
        this.menuItemViewAsList.Name = "menuItemViewAsList";
        this.menuItemViewAsList.Click += new System.EventHandler(this.viewAsList_Click);
        // 
        // menuItemViewAsDetails
        // 
        this.menuItemViewAsDetails.Name = "menuItemViewAsDetails";
        this.menuItemViewAsDetails.Click += new System.EventHandler(this.viewAsDetails_Click);
        // 
        // menuItemNavigation
        // 
        this.menuItemNavigation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemExpandNode, this.menuItemExpandAllNode, this.menuItemCollapseNode });
        this.menuItemNavigation.Name = "menuItemNavigation";
        // 
        // menuItemExpandNode
        // 
        this.menuItemExpandNode.Name = "menuItemExpandNode";
        this.menuItemExpandNode.Click += new System.EventHandler(this.menuItemExpandNode_Click);
        // 
        // menuItemExpandAllNode
        // 
        this.menuItemExpandAllNode.Name = "menuItemExpandAllNode";
        this.menuItemExpandAllNode.Click += new System.EventHandler(this.menuItemExpandAllNode_Click);
        // 
        // menuItemCollapseNode
        // 
        this.menuItemCollapseNode.Name = "menuItemCollapseNode";
        this.menuItemCollapseNode.Click += new System.EventHandler(this.menuItemCollapseNode_Click);
        // 
        // menuItemSettings
        // 
        this.menuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemOptions });
        this.menuItemSettings.Name = "menuItemSettings";
        // 
        // menuItemOptions
        // 
        this.menuItemOptions.Name = "menuItemOptions";
        this.menuItemOptions.Click += new System.EventHandler(this.menuItemOptions_Click);
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButtonViewAsIcons, this.toolStripButtonViewAsList, this.toolStripButtonViewAsDetails, this.toolStripSep01, this.toolStripButtonSettings });
        this.toolStrip.Location = new System.Drawing.Point(0, 24);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new System.Drawing.Size(640, 25);
        this.toolStrip.TabIndex = 1;
        // 
        // toolStripButtonViewAsIcons
        // 
        this.toolStripButtonViewAsIcons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.toolStripButtonViewAsIcons.Name = "toolStripButtonViewAsIcons";
        this.toolStripButtonViewAsIcons.Click += new System.EventHandler(this.viewAsIcons_Click);
        // 
        // toolStripButtonViewAsList
        // 
        this.toolStripButtonViewAsList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.toolStripButtonViewAsList.Name = "toolStripButtonViewAsList";
        this.toolStripButtonViewAsList.Click += new System.EventHandler(this.viewAsList_Click);
        // 
        // toolStripButtonViewAsDetails
        // 
        this.toolStripButtonViewAsDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.toolStripButtonViewAsDetails.Name = "toolStripButtonViewAsDetails";
        this.toolStripButtonViewAsDetails.Click += new System.EventHandler(this.viewAsDetails_Click);
        // 
        // toolStripSep01
        // 
        this.toolStripSep01.Name = "toolStripSep01";
        // 
        // toolStripButtonSettings
        // 
        this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.toolStripButtonSettings.Name = "toolStripButtonSettings";
        this.toolStripButtonSettings.Click += new System.EventHandler(this.menuItemOptions_Click);
        // 
        // splitContainer
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.Location = new System.Drawing.Point(0, 49);
        this.splitContainer.Name = "splitContainer";
        this.splitContainer.Panel1.Controls.Add(this.treeController);
        this.splitContainer.Panel2.Controls.Add(this.listController);
        this.splitContainer.Size = new System.Drawing.Size(640, 409);
        this.splitContainer.SplitterDistance = 220;
        this.splitContainer.TabIndex = 2;
        // 
        // treeController
        // 
        this.treeController.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeController.HideSelection = false;
        this.treeController.Location = new System.Drawing.Point(0, 0);
        this.treeController.Name = "treeController";
        this.treeController.Size = new System.Drawing.Size(220, 409);
        this.treeController.TabIndex = 0;
        this.treeController.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeController_AfterSelect);
        // 
        // listController
        // 
        this.listController.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.nameColumn, this.LastModifiedColumn });
        this.listController.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listController.FullRowSelect = true;
        this.listController.LargeImageList = this.largeIconImages;
        this.listController.Location = new System.Drawing.Point(0, 0);
        this.listController.Name = "listController";
        this.listController.Size = new System.Drawing.Size(416, 409);
        this.listController.TabIndex = 0;
        this.listController.UseCompatibleStateImageBehavior = false;
        this.listController.View = System.Windows.Forms.View.Details;
        // 
        // nameColumn
        // 
        this.nameColumn.Width = 240;
        // 
        // LastModifiedColumn
        // 
        this.LastModifiedColumn.Width = 150;
        // 
        // largeIconImages
        // 
        this.largeIconImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.largeIconImages.ImageSize = new System.Drawing.Size(32, 32);
        this.largeIconImages.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // statusStripInfo
        // 
        this.statusStripInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.statusLabelText });
        this.statusStripInfo.Location = new System.Drawing.Point(0, 458);
        this.statusStripInfo.Name = "statusStripInfo";
        this.statusStripInfo.Size = new System.Drawing.Size(640, 22);
        this.statusStripInfo.TabIndex = 3;
        // 
        // statusLabelText
        // 
        this.statusLabelText.Name = "statusLabelText";
        this.statusLabelText.Spring = true;
        this.statusLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(640, 480);
        this.Controls.Add(this.splitContainer);
        this.Controls.Add(this.statusStripInfo);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.mainMenuStrip);
        this.MainMenuStrip = this.mainMenuStrip;
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.mainMenuStrip.ResumeLayout(false);
        this.mainMenuStrip.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        this.splitContainer.ResumeLayout(false);
        this.statusStripInfo.ResumeLayout(false);
        this.statusStripInfo.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
