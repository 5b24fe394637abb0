/*
 * Implements an options dialog whose checkboxes callers read and write through Is/Set method
 * pairs; the form keeps no separate copy of those values. Enter and Escape, caught through
 * KeyPreview, close it as OK or Cancel. The reset button also closes it as OK, but first sets a
 * flag exposed by WasConfirmed. When SessionCheck reports no support, the constructor hides the
 * launch button and its note and shrinks the form to fit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

/// <summary>Options dialog</summary>
public sealed class OptionsForm : Form
{
    private IContainer components;
    private GroupBox enableGroupBox;
    private CheckBox enableCheckBox;
    private GroupBox viewGroupBox;
    private CheckBox showToolbarCheckBox;
    private CheckBox showMenuCheckBox;
    private WindowControls.ucDialogResult dialogResultControl;
    private GroupBox behaviorGroupBox;
    private CheckBox expertModeCheckBox;
    private Button resetButton;
    private Button launchButton;
    private Label noteLabel;
    private CheckBox confirmExitCheckBox;
    private CheckBox showStatusCheckBox;
    private PictureBox noteIcon;
    /// <summary>
    /// Set only by a confirmed reset and never cleared, so it stays true for the rest of this form
    /// instance's life.
    /// </summary>
    private bool confirmed;
    private AppState state;

    public OptionsForm(AppState appState)
    {
        InitializeComponent();
        state = appState;
        if (!SessionCheck.IsSupported())
        {
            launchButton.Enabled = false;
            launchButton.Visible = false;
            noteLabel.Visible = false;
            noteIcon.Visible = false;
            // The bottom-docked dialogResultControl follows the new bottom edge, but resetButton
            // keeps its fixed Top, so it is re-placed afterward. With heights 35 and 24, it sits
            // (35 - 24) / 2 = 5 pixels below the result bar's top, centered within it.
            this.Height -= 90;
            resetButton.Top = dialogResultControl.Top + (dialogResultControl.Height - resetButton.Height) / 2;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
        enableGroupBox = new GroupBox();
        enableCheckBox = new CheckBox();
        viewGroupBox = new GroupBox();
        showStatusCheckBox = new CheckBox();
        showToolbarCheckBox = new CheckBox();
        showMenuCheckBox = new CheckBox();
        behaviorGroupBox = new GroupBox();
        confirmExitCheckBox = new CheckBox();
        expertModeCheckBox = new CheckBox();
        resetButton = new Button();
        launchButton = new Button();
        noteLabel = new Label();
        noteIcon = new PictureBox();
        dialogResultControl = new WindowControls.ucDialogResult();
        enableGroupBox.SuspendLayout();
        viewGroupBox.SuspendLayout();
        behaviorGroupBox.SuspendLayout();
        ((ISupportInitialize)noteIcon).BeginInit();
        this.SuspendLayout();
        //
        // enableGroupBox
        //
        enableGroupBox.Controls.Add(enableCheckBox);
        enableGroupBox.Location = new Point(4, 4);
        enableGroupBox.Name = ResourceLookup.GetString(522508243);
        enableGroupBox.Size = new Size(320, 52);
        enableGroupBox.TabIndex = 0;
        enableGroupBox.TabStop = false;
        enableGroupBox.Text = ResourceLookup.GetString(522508195);
        //
        // enableCheckBox
        //
        enableCheckBox.AutoSize = true;
        enableCheckBox.Location = new Point(8, 24);
        enableCheckBox.Name = ResourceLookup.GetString(522508213);
        enableCheckBox.Size = new Size(220, 17);
        enableCheckBox.TabIndex = 0;
        enableCheckBox.Text = ResourceLookup.GetString(522508175);
        enableCheckBox.UseVisualStyleBackColor = true;
        //
        // viewGroupBox
        //
        viewGroupBox.Controls.Add(showStatusCheckBox);
        viewGroupBox.Controls.Add(showToolbarCheckBox);
        viewGroupBox.Controls.Add(showMenuCheckBox);
        viewGroupBox.Location = new Point(4, 60);
        viewGroupBox.Name = ResourceLookup.GetString(522508145);
        viewGroupBox.Size = new Size(320, 76);
        viewGroupBox.TabIndex = 1;
        viewGroupBox.TabStop = false;
        viewGroupBox.Text = ResourceLookup.GetString(522508097);
        //
        // showStatusCheckBox
        //
        showStatusCheckBox.AutoSize = true;
        showStatusCheckBox.Location = new Point(188, 24);
        showStatusCheckBox.Name = ResourceLookup.GetString(522508115);
        showStatusCheckBox.Size = new Size(116, 17);
        showStatusCheckBox.TabIndex = 2;
        showStatusCheckBox.Text = ResourceLookup.GetString(522508079);
        showStatusCheckBox.UseVisualStyleBackColor = true;
        //
        // showToolbarCheckBox
        //
        showToolbarCheckBox.AutoSize = true;
        showToolbarCheckBox.Location = new Point(8, 48);
        showToolbarCheckBox.Name = ResourceLookup.GetString(522508039);
        showToolbarCheckBox.Size = new Size(111, 17);
        showToolbarCheckBox.TabIndex = 1;
        showToolbarCheckBox.Text = ResourceLookup.GetString(522508050);
        showToolbarCheckBox.UseVisualStyleBackColor = true;
        //
        // showMenuCheckBox
        //
        showMenuCheckBox.AutoSize = true;
        showMenuCheckBox.Location = new Point(8, 24);
        showMenuCheckBox.Name = ResourceLookup.GetString(522506477);
        showMenuCheckBox.Size = new Size(126, 17);
        showMenuCheckBox.TabIndex = 0;
        showMenuCheckBox.Text = ResourceLookup.GetString(522506438);
        showMenuCheckBox.UseVisualStyleBackColor = true;
        //
        // behaviorGroupBox
        //
        behaviorGroupBox.Controls.Add(confirmExitCheckBox);
        behaviorGroupBox.Controls.Add(expertModeCheckBox);
        behaviorGroupBox.Location = new Point(4, 140);
        behaviorGroupBox.Name = ResourceLookup.GetString(522506463);
        behaviorGroupBox.Size = new Size(320, 76);
        behaviorGroupBox.TabIndex = 2;
        behaviorGroupBox.TabStop = false;
        behaviorGroupBox.Text = ResourceLookup.GetString(522506415);
        //
        // confirmExitCheckBox
        //
        confirmExitCheckBox.AutoSize = true;
        confirmExitCheckBox.Location = new Point(8, 24);
        confirmExitCheckBox.Name = ResourceLookup.GetString(522506428);
        confirmExitCheckBox.Size = new Size(192, 17);
        confirmExitCheckBox.TabIndex = 1;
        confirmExitCheckBox.Text = ResourceLookup.GetString(522506379);
        confirmExitCheckBox.UseVisualStyleBackColor = true;
        //
        // expertModeCheckBox
        //
        expertModeCheckBox.AutoSize = true;
        expertModeCheckBox.Location = new Point(8, 48);
        expertModeCheckBox.Name = ResourceLookup.GetString(522506355);
        expertModeCheckBox.Size = new Size(200, 17);
        expertModeCheckBox.TabIndex = 0;
        expertModeCheckBox.Text = ResourceLookup.GetString(522506315);
        expertModeCheckBox.UseVisualStyleBackColor = true;
        //
        // resetButton
        //
        resetButton.Image = (Image)resources.GetObject(ResourceLookup.GetString(522506303));
        resetButton.ImageAlign = ContentAlignment.MiddleLeft;
        resetButton.Location = new Point(4, 319);
        resetButton.Name = ResourceLookup.GetString(522506262);
        resetButton.Size = new Size(120, 24);
        resetButton.TabIndex = 6;
        resetButton.Text = ResourceLookup.GetString(522506727);
        resetButton.TextAlign = ContentAlignment.MiddleRight;
        resetButton.UseVisualStyleBackColor = true;
        resetButton.Click += new EventHandler(resetButton_Click);
        //
        // launchButton
        //
        launchButton.ImageAlign = ContentAlignment.MiddleLeft;
        launchButton.Location = new Point(4, 224);
        launchButton.Name = ResourceLookup.GetString(522506750);
        launchButton.Size = new Size(320, 24);
        launchButton.TabIndex = 3;
        launchButton.Text = ResourceLookup.GetString(522506696);
        launchButton.UseVisualStyleBackColor = true;
        launchButton.Click += new EventHandler(launchButton_Click);
        //
        // noteLabel
        //
        noteLabel.Font = new Font(ResourceLookup.GetString(522513848), 6.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        noteLabel.Location = new Point(24, 256);
        noteLabel.Name = ResourceLookup.GetString(522506687);
        noteLabel.Size = new Size(300, 52);
        noteLabel.TabIndex = 4;
        noteLabel.Text = resources.GetString(ResourceLookup.GetString(522506644));
        //
        // noteIcon
        //
        noteIcon.Image = StringResources.GetNoteImage();
        noteIcon.Location = new Point(4, 256);
        noteIcon.Name = ResourceLookup.GetString(522513113);
        noteIcon.Size = new Size(16, 16);
        noteIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        noteIcon.TabIndex = 7;
        noteIcon.TabStop = false;
        //
        // dialogResultControl
        //
        dialogResultControl.BackColor = Color.White;
        dialogResultControl.BorderStyle = BorderStyle.FixedSingle;
        dialogResultControl.Dock = DockStyle.Bottom;
        dialogResultControl.HasCancel = true;
        dialogResultControl.Location = new Point(0, 313);
        dialogResultControl.Name = ResourceLookup.GetString(522513546);
        dialogResultControl.Size = new Size(330, 35);
        dialogResultControl.TabIndex = 1;
        //
        // OptionsForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(330, 348);
        this.Controls.Add(noteIcon);
        this.Controls.Add(noteLabel);
        this.Controls.Add(launchButton);
        this.Controls.Add(resetButton);
        this.Controls.Add(behaviorGroupBox);
        this.Controls.Add(dialogResultControl);
        this.Controls.Add(viewGroupBox);
        this.Controls.Add(enableGroupBox);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(ResourceLookup.GetString(522511797));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceLookup.GetString(522506614);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = ResourceLookup.GetString(522506562);
        this.TopMost = true;
        this.KeyDown += new KeyEventHandler(OptionsForm_KeyDown);
        enableGroupBox.ResumeLayout(false);
        enableGroupBox.PerformLayout();
        viewGroupBox.ResumeLayout(false);
        viewGroupBox.PerformLayout();
        behaviorGroupBox.ResumeLayout(false);
        behaviorGroupBox.PerformLayout();
        ((ISupportInitialize)noteIcon).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>Escape cancels, Enter accepts</summary>
    private void OptionsForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see these keys before the focused control does. Marking them
        // handled stops that control from also acting on them, and setting DialogResult closes the
        // modal dialog with that result.
        if (e.KeyCode == Keys.Escape)
        {
            e.Handled = true;
            DialogResult = DialogResult.Cancel;
            return;
        }
        if (e.KeyCode == Keys.Return)
        {
            e.Handled = true;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Each Is/Set pair reads or writes its checkbox directly, so a getter returns whatever that
    /// checkbox shows at that moment.
    /// </summary>
    public bool IsEnableOptionChecked()
    {
        return enableCheckBox.Checked;
    }

    public void SetEnableOptionChecked(bool value)
    {
        enableCheckBox.Checked = value;
    }

    public bool IsShowMenuChecked()
    {
        return showMenuCheckBox.Checked;
    }

    public void SetShowMenuChecked(bool value)
    {
        showMenuCheckBox.Checked = value;
    }

    public bool IsShowToolbarChecked()
    {
        return showToolbarCheckBox.Checked;
    }

    public void SetShowToolbarChecked(bool value)
    {
        showToolbarCheckBox.Checked = value;
    }

    public bool IsShowStatusChecked()
    {
        return showStatusCheckBox.Checked;
    }

    public void SetShowStatusChecked(bool value)
    {
        showStatusCheckBox.Checked = value;
    }

    public bool IsExpertModeChecked()
    {
        return expertModeCheckBox.Checked;
    }

    public void SetExpertModeChecked(bool value)
    {
        expertModeCheckBox.Checked = value;
    }

    public bool IsConfirmExitChecked()
    {
        return confirmExitCheckBox.Checked;
    }

    public void SetConfirmExitChecked(bool value)
    {
        confirmExitCheckBox.Checked = value;
    }

    /// <summary>
    /// Lets a caller tell a confirmed reset apart from an ordinary OK, since both end with
    /// DialogResult.OK.
    /// </summary>
    public bool WasConfirmed()
    {
        return confirmed;
    }

    /// <summary>Asks for confirmation and closes the dialog accepted when confirmed</summary>
    private void resetButton_Click(object sender, EventArgs e)
    {
        DialogResult answer = MessageBox.Show(string.Format(ResourceLookup.GetString(522506530), Application.ProductName), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        // No, Cancel or closing the message box all leave the dialog open and the flag unchanged.
        if (answer != DialogResult.Yes)
        {
            return;
        }
        // The flag is set before DialogResult, so it is already true by the time the dialog
        // closes.
        confirmed = true;
        DialogResult = DialogResult.OK;
    }

    private void launchButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Any exception from starting the process is swallowed, so a failed launch leaves the
            // dialog open and shows no message.
            Process.Start(ResourceLookup.GetString(522511269), ResourceLookup.GetString(522506505));
        }
        catch
        {
        }
    }
}
