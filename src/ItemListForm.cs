/*
 * Shows a two-column details list (icon file, image file) in a resizable tool window that places
 * itself at the lower right of its screen's working area. Loading and every resize run the same
 * layout routine, which stretches the list to fill the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using WindowControls;

/// <summary>
/// Resizable list window placed at the lower right of the screen
/// </summary>
public sealed class ItemListForm : Form
{
    #region Class Variables

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ListView lvReport;
    private System.Windows.Forms.ColumnHeader ColumnIconFile;
    private System.Windows.Forms.ColumnHeader ColumnImageFile;

    #endregion

    #region Constructor

    public ItemListForm()
    {
        InitializeComponent();
    }

    #endregion

    #region Overriding Methods

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Designer generated code

    private void InitializeComponent()
    {
        this.lvReport = new System.Windows.Forms.ListView();
        this.ColumnIconFile = new System.Windows.Forms.ColumnHeader();
        this.ColumnImageFile = new System.Windows.Forms.ColumnHeader();
        this.SuspendLayout();
        // 
        // lvReport
        //
        this.lvReport.Activation = System.Windows.Forms.ItemActivation.OneClick;
        this.lvReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColumnIconFile, this.ColumnImageFile });
        this.lvReport.FullRowSelect = true;
        this.lvReport.GridLines = true;
        this.lvReport.LabelEdit = true;
        this.lvReport.Location = new System.Drawing.Point(8, 8);
        this.lvReport.MultiSelect = false;
        this.lvReport.Name = "lvReport";
        this.lvReport.ShowGroups = false;
        this.lvReport.ShowItemToolTips = true;
        this.lvReport.Size = new System.Drawing.Size(200, 160);
        this.lvReport.TabIndex = 0;
        this.lvReport.UseCompatibleStateImageBehavior = false;
        this.lvReport.View = System.Windows.Forms.View.Details;
        // 
        // ColumnIconFile
        //
        this.ColumnIconFile.Text = "Icon File";
        // 
        // ColumnImageFile
        //
        this.ColumnImageFile.Text = "Image File";
        // 
        // ItemListForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(284, 264);
        this.Controls.Add(this.lvReport);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.Name = "frmCorrectFolderImages-Report";
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "frmCorrectFolderImages";
        this.Load += new EventHandler(this.Form_Load);
        this.Resize += new EventHandler(this.Form_Resize);
        this.ResumeLayout(false);
    }

    #endregion

    #region Events - Loading / Resizing

    private void Form_Load(Object sender, EventArgs e)
    {
        // The list is laid out first; the window is then moved so its right and bottom edges meet
        // the working area's edges, wherever the taskbar sits.
        Form_Resize();

        Screen scrn = Screen.FromControl(this);
        this.Left = scrn.WorkingArea.Right - this.Width;
        this.Top = scrn.WorkingArea.Bottom - this.Height;
    }

    private void Form_Resize(Object sender, EventArgs e)
    {
        Form_Resize();
    }

    private void Form_Resize()
    {
        lvReport.Left = 2;
        lvReport.Top = 2;
        // Bounds include the border and caption, so the list is inset: a 300 by 300 window gives a
        // 280 by 262 list.
        lvReport.Width = this.Bounds.Width - 20;
        lvReport.Height = this.Bounds.Height - 38;
    }
    #endregion
}
