/*
 * Shows a fixed-size About dialog without maximize or minimize boxes, centered on its owner, with
 * its name and caption taken from ResourceLookup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>About dialog</summary>
public sealed class AboutForm : Form
{
    private IContainer components;

    public AboutForm()
    {
        InitializeComponent();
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
        this.SuspendLayout();
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(284, 262);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceLookup.GetString(522508261);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceLookup.GetString(522508272);
        this.ResumeLayout(false);
    }
}
