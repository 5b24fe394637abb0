/*
 * A fixed, always-on-top tool window centred on its parent: a labelled text box sits above a
 * ucDialogResult bar docked at the bottom with Cancel shown, and GetKey reads back whatever the
 * box holds.
 */
using System.Windows.Forms;

/// <summary>
/// Asks for a licence key: a text box and a bar with OK and Cancel.
/// </summary>
public sealed class KeyEntryDialog : Form
{
    private System.Windows.Forms.Label lblKey;
    private System.Windows.Forms.TextBox txtKey;
    private WindowControls.ucDialogResult ucResult;

    private AppState Downloader = null;

    public KeyEntryDialog(AppState Downloader)
    {
        InitializeComponent();
        this.Downloader = Downloader;
    }

    private void InitializeComponent()
    {
        this.lblKey = new System.Windows.Forms.Label();
        this.txtKey = new System.Windows.Forms.TextBox();
        this.ucResult = new WindowControls.ucDialogResult();
        this.SuspendLayout();
        // 
        // lblKey
        // 
        this.lblKey.AutoSize = true;
        this.lblKey.Location = new System.Drawing.Point(8, 12);
        this.lblKey.Name = "lblKey";
        this.lblKey.Text = "License Key:";
        // 
        // txtKey
        // 
        this.txtKey.Location = new System.Drawing.Point(8, 32);
        this.txtKey.Name = "txtKey";
        this.txtKey.Size = new System.Drawing.Size(314, 20);
        this.txtKey.TabIndex = 0;
        // 
        // ucResult
        // 
        this.ucResult.BackColor = System.Drawing.Color.White;
        this.ucResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ucResult.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.ucResult.HasCancel = true;
        this.ucResult.Name = "ucResult";
        this.ucResult.Size = new System.Drawing.Size(330, 35);
        this.ucResult.TabIndex = 1;
        // 
        // KeyEntryDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(330, 100);
        this.Controls.Add(this.lblKey);
        this.Controls.Add(this.txtKey);
        this.Controls.Add(this.ucResult);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "KeyEntryDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Enter License Key";
        this.TopMost = true;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>The key as typed.</summary>
    public string GetKey()
    {
        return txtKey.Text;
    }
}
