/*
 * Shows product name, version and license or trial status, all read from the license object of the
 * AppState passed in. The constructor builds the controls and then calls PopulateValues, which
 * picks trial or licensed layout. Load splits the license key into the read-only boxes. The
 * buttons copy the key, open a key-entry dialog that may change the license and redraw the form,
 * or start web pages and close. Every handler swallows its exceptions, so a failure leaves the
 * form as it was, with no message.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using WindowControls;

/// <summary>
/// The About dialog box usually found on the help menu in software that provides
/// application information and license status
/// </summary>
public sealed class RegistrationForm : Form
{
    #region Class Variables

    private System.ComponentModel.IContainer components = null;
    private WindowControls.ucDialogResult ucHelp;
    private System.Windows.Forms.PictureBox picProductLogo;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.Label lblCopyright;
    private System.Windows.Forms.Label lblProductName;
    private System.Windows.Forms.Label lblVersion;
    private System.Windows.Forms.GroupBox grpLicense;
    private System.Windows.Forms.LinkLabel lnkPaymentProcessor;
    private System.Windows.Forms.LinkLabel lnkHomePage;
    private System.Windows.Forms.Label lblRegisteredTo;
    private System.Windows.Forms.TextBox txtNameOnLicense;
    private System.Windows.Forms.TextBox txtBoundLicenseKey4;
    private System.Windows.Forms.TextBox txtBoundLicenseKey3;
    private System.Windows.Forms.TextBox txtBoundLicenseKey2;
    private System.Windows.Forms.TextBox txtBoundLicenseKey1;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Button btnCopy;
    private System.Windows.Forms.PictureBox picNewVersion;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Button btnUpdate;

    /// <summary>
    /// Every license read and write in this form goes through GetLicense on this object.
    /// </summary>
    private AppState Downloader = null;

    #endregion

    #region Constructor

    public RegistrationForm(AppState Downloader)
    {
        InitializeComponent();
        this.Downloader = Downloader;
        // Must follow the assignment above; otherwise the null field throws inside PopulateValues,
        // the catch swallows it, and the designer's placeholder text stays.
        PopulateValues();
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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationForm));
        this.lblDescription = new System.Windows.Forms.Label();
        this.lblCopyright = new System.Windows.Forms.Label();
        this.lblProductName = new System.Windows.Forms.Label();
        this.lblVersion = new System.Windows.Forms.Label();
        this.grpLicense = new System.Windows.Forms.GroupBox();
        this.btnUpdate = new System.Windows.Forms.Button();
        this.btnCopy = new System.Windows.Forms.Button();
        this.btnReset = new System.Windows.Forms.Button();
        this.lblRegisteredTo = new System.Windows.Forms.Label();
        this.txtNameOnLicense = new System.Windows.Forms.TextBox();
        this.txtBoundLicenseKey4 = new System.Windows.Forms.TextBox();
        this.txtBoundLicenseKey3 = new System.Windows.Forms.TextBox();
        this.txtBoundLicenseKey2 = new System.Windows.Forms.TextBox();
        this.txtBoundLicenseKey1 = new System.Windows.Forms.TextBox();
        this.ucHelp = new WindowControls.ucDialogResult();
        this.lnkPaymentProcessor = new System.Windows.Forms.LinkLabel();
        this.lnkHomePage = new System.Windows.Forms.LinkLabel();
        this.picProductLogo = new System.Windows.Forms.PictureBox();
        this.picNewVersion = new System.Windows.Forms.PictureBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.grpLicense.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picProductLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picNewVersion)).BeginInit();
        this.SuspendLayout();
        // 
        // lblDescription
        // 
        this.lblDescription.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblDescription.Location = new System.Drawing.Point(4, 240);
        this.lblDescription.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.lblDescription.Name = "lblDescription";
        this.lblDescription.Size = new System.Drawing.Size(408, 52);
        this.lblDescription.TabIndex = 3;
        this.lblDescription.Text = resources.GetString("lblDescription.Text");
        // 
        // lblCopyright
        // 
        this.lblCopyright.AutoSize = true;
        this.lblCopyright.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblCopyright.Location = new System.Drawing.Point(76, 32);
        this.lblCopyright.Name = "lblCopyright";
        this.lblCopyright.Size = new System.Drawing.Size(220, 12);
        this.lblCopyright.TabIndex = 2;
        this.lblCopyright.Text = "Copyright c 1993 - 2012 by Product Author";
        this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblProductName
        // 
        this.lblProductName.AutoSize = true;
        this.lblProductName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblProductName.Location = new System.Drawing.Point(76, 8);
        this.lblProductName.Name = "lblProductName";
        this.lblProductName.Size = new System.Drawing.Size(196, 17);
        this.lblProductName.TabIndex = 0;
        this.lblProductName.Text = "Product Name and Version";
        // 
        // lblVersion
        // 
        this.lblVersion.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblVersion.Location = new System.Drawing.Point(8, 16);
        this.lblVersion.Name = "lblVersion";
        this.lblVersion.Size = new System.Drawing.Size(324, 28);
        this.lblVersion.TabIndex = 6;
        this.lblVersion.Text = "Version ";
        this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // grpLicense
        // 
        this.grpLicense.Controls.Add(this.btnUpdate);
        this.grpLicense.Controls.Add(this.btnCopy);
        this.grpLicense.Controls.Add(this.btnReset);
        this.grpLicense.Controls.Add(this.lblRegisteredTo);
        this.grpLicense.Controls.Add(this.txtNameOnLicense);
        this.grpLicense.Controls.Add(this.txtBoundLicenseKey4);
        this.grpLicense.Controls.Add(this.txtBoundLicenseKey3);
        this.grpLicense.Controls.Add(this.txtBoundLicenseKey2);
        this.grpLicense.Controls.Add(this.txtBoundLicenseKey1);
        this.grpLicense.Controls.Add(this.lblVersion);
        this.grpLicense.Location = new System.Drawing.Point(76, 56);
        this.grpLicense.Name = "grpLicense";
        this.grpLicense.Size = new System.Drawing.Size(336, 148);
        this.grpLicense.TabIndex = 0;
        this.grpLicense.TabStop = false;
        this.grpLicense.Text = "License Information";
        // 
        // btnUpdate
        // 
        this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
        this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnUpdate.Location = new System.Drawing.Point(300, 48);
        this.btnUpdate.Name = "btnUpdate";
        this.btnUpdate.Size = new System.Drawing.Size(24, 24);
        this.btnUpdate.TabIndex = 2;
        this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.toolTip.SetToolTip(this.btnUpdate, "Update your license information");
        this.btnUpdate.UseVisualStyleBackColor = true;
        this.btnUpdate.Click += new System.EventHandler(this.btnUpdateLicense_Click);
        // 
        // btnCopy
        // 
        this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
        this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnCopy.Location = new System.Drawing.Point(12, 112);
        this.btnCopy.Name = "btnCopy";
        this.btnCopy.Size = new System.Drawing.Size(120, 23);
        this.btnCopy.TabIndex = 0;
        this.btnCopy.Text = "Copy Activation";
        this.btnCopy.UseVisualStyleBackColor = true;
        this.btnCopy.Click += new System.EventHandler(this.btnCopyActivation_Click);
        // 
        // btnReset
        // 
        this.btnReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
        this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnReset.Location = new System.Drawing.Point(140, 112);
        this.btnReset.Name = "btnReset";
        this.btnReset.Size = new System.Drawing.Size(187, 23);
        this.btnReset.TabIndex = 1;
        this.btnReset.Text = "Reset License";
        this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnReset.UseVisualStyleBackColor = true;
        this.btnReset.Click += new System.EventHandler(this.btnOpenPage_Click);
        // 
        // lblRegisteredTo
        // 
        this.lblRegisteredTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblRegisteredTo.Location = new System.Drawing.Point(12, 50);
        this.lblRegisteredTo.Name = "lblRegisteredTo";
        this.lblRegisteredTo.Size = new System.Drawing.Size(312, 20);
        this.lblRegisteredTo.TabIndex = 13;
        this.lblRegisteredTo.Text = "Registered To:";
        this.lblRegisteredTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txtNameOnLicense
        // 
        this.txtNameOnLicense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtNameOnLicense.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtNameOnLicense.Location = new System.Drawing.Point(268, 78);
        this.txtNameOnLicense.Name = "txtNameOnLicense";
        this.txtNameOnLicense.ReadOnly = true;
        this.txtNameOnLicense.Size = new System.Drawing.Size(56, 23);
        this.txtNameOnLicense.TabIndex = 6;
        this.txtNameOnLicense.Text = "?";
        this.txtNameOnLicense.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // txtBoundLicenseKey4
        // 
        this.txtBoundLicenseKey4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtBoundLicenseKey4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtBoundLicenseKey4.Location = new System.Drawing.Point(204, 78);
        this.txtBoundLicenseKey4.Name = "txtBoundLicenseKey4";
        this.txtBoundLicenseKey4.ReadOnly = true;
        this.txtBoundLicenseKey4.Size = new System.Drawing.Size(56, 23);
        this.txtBoundLicenseKey4.TabIndex = 5;
        this.txtBoundLicenseKey4.Text = "?";
        this.txtBoundLicenseKey4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // txtBoundLicenseKey3
        // 
        this.txtBoundLicenseKey3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtBoundLicenseKey3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtBoundLicenseKey3.Location = new System.Drawing.Point(140, 78);
        this.txtBoundLicenseKey3.Name = "txtBoundLicenseKey3";
        this.txtBoundLicenseKey3.ReadOnly = true;
        this.txtBoundLicenseKey3.Size = new System.Drawing.Size(56, 23);
        this.txtBoundLicenseKey3.TabIndex = 4;
        this.txtBoundLicenseKey3.Text = "?";
        this.txtBoundLicenseKey3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // txtBoundLicenseKey2
        // 
        this.txtBoundLicenseKey2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtBoundLicenseKey2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtBoundLicenseKey2.Location = new System.Drawing.Point(76, 78);
        this.txtBoundLicenseKey2.Name = "txtBoundLicenseKey2";
        this.txtBoundLicenseKey2.ReadOnly = true;
        this.txtBoundLicenseKey2.Size = new System.Drawing.Size(56, 23);
        this.txtBoundLicenseKey2.TabIndex = 3;
        this.txtBoundLicenseKey2.Text = "?";
        this.txtBoundLicenseKey2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // txtBoundLicenseKey1
        // 
        this.txtBoundLicenseKey1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtBoundLicenseKey1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtBoundLicenseKey1.Location = new System.Drawing.Point(12, 78);
        this.txtBoundLicenseKey1.Name = "txtBoundLicenseKey1";
        this.txtBoundLicenseKey1.ReadOnly = true;
        this.txtBoundLicenseKey1.Size = new System.Drawing.Size(56, 23);
        this.txtBoundLicenseKey1.TabIndex = 2;
        this.txtBoundLicenseKey1.Text = "?";
        this.txtBoundLicenseKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // ucHelp
        // 
        this.ucHelp.BackColor = System.Drawing.Color.White;
        this.ucHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ucHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.ucHelp.HasCancel = false;
        this.ucHelp.Location = new System.Drawing.Point(0, 295);
        this.ucHelp.Name = "ucHelp";
        this.ucHelp.Size = new System.Drawing.Size(414, 39);
        this.ucHelp.TabIndex = 1;
        // 
        // lnkPaymentProcessor
        // 
        this.lnkPaymentProcessor.AutoSize = true;
        this.lnkPaymentProcessor.Location = new System.Drawing.Point(296, 216);
        this.lnkPaymentProcessor.Name = "lnkPaymentProcessor";
        this.lnkPaymentProcessor.Size = new System.Drawing.Size(115, 13);
        this.lnkPaymentProcessor.TabIndex = 3;
        this.lnkPaymentProcessor.TabStop = true;
        this.lnkPaymentProcessor.Text = "PayPal Payment Link";
        this.lnkPaymentProcessor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPaymentProcessor_LinkClicked);
        // 
        // lnkHomePage
        // 
        this.lnkHomePage.AutoSize = true;
        this.lnkHomePage.Location = new System.Drawing.Point(4, 216);
        this.lnkHomePage.Name = "lnkHomePage";
        this.lnkHomePage.Size = new System.Drawing.Size(96, 13);
        this.lnkHomePage.TabIndex = 2;
        this.lnkHomePage.TabStop = true;
        this.lnkHomePage.Text = "Product Home Page";
        this.lnkHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHomePage_LinkClicked);
        // 
        // picProductLogo
        // 
        this.picProductLogo.Cursor = System.Windows.Forms.Cursors.Hand;
        this.picProductLogo.Image = ((System.Drawing.Image)(resources.GetObject("picProductLogo.Image")));
        this.picProductLogo.Location = new System.Drawing.Point(4, 4);
        this.picProductLogo.Name = "picProductLogo";
        this.picProductLogo.Size = new System.Drawing.Size(64, 128);
        this.picProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.picProductLogo.TabIndex = 1;
        this.picProductLogo.TabStop = false;
        this.toolTip.SetToolTip(this.picProductLogo, "Visit the product home page");
        this.picProductLogo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picHomePage_DoubleClick);
        // 
        // picNewVersion
        // 
        this.picNewVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.picNewVersion.Cursor = System.Windows.Forms.Cursors.Hand;
        this.picNewVersion.Image = ((System.Drawing.Image)(resources.GetObject("picNewVersion.Image")));
        this.picNewVersion.Location = new System.Drawing.Point(4, 140);
        this.picNewVersion.Name = "picNewVersion";
        this.picNewVersion.Size = new System.Drawing.Size(64, 60);
        this.picNewVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picNewVersion.TabIndex = 11;
        this.picNewVersion.TabStop = false;
        this.toolTip.SetToolTip(this.picNewVersion, "Download Now");
        this.picNewVersion.Visible = false;
        this.picNewVersion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picPayPal_DoubleClick);
        // 
        // RegistrationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(414, 334);
        this.Controls.Add(this.picNewVersion);
        this.Controls.Add(this.lnkHomePage);
        this.Controls.Add(this.lnkPaymentProcessor);
        this.Controls.Add(this.grpLicense);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.lblCopyright);
        this.Controls.Add(this.picProductLogo);
        this.Controls.Add(this.ucHelp);
        this.Controls.Add(this.lblProductName);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmAbout";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "About {1}";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.Form_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
        this.grpLicense.ResumeLayout(false);
        this.grpLicense.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picProductLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picNewVersion)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    #region Methods

    private void PopulateValues()
    {
        try
        {
            // The title is reset here before a suffix is appended, so repeated calls from the
            // update button never stack suffixes.
            this.Text = String.Format("About {0}", Application.ProductName);
            lblProductName.Text = String.Format("{0} {1}", Application.ProductName, SessionCheck.GetVersionText());

            // Trial layout: a negative DaysRemaining means expired (red, bold message); 0 to 5
            // turns the text orange-red; e.g. 3 shows "3 days remaining in your trial period." in
            // orange-red with " - Trial Version" in the title.
            if (Downloader.GetLicense().UnlicensedVersion)
            {
                if (Downloader.GetLicense().DaysRemaining < 0)
                {
                    lblVersion.ForeColor = Color.Red;
                    this.Text += " - Trial Expired";
                }
                else
                {
                    if (Downloader.GetLicense().DaysRemaining <= 5)
                    {
                        lblVersion.ForeColor = Color.OrangeRed;
                    }
                    this.Text += " - Trial Version";
                }

                if (Downloader.GetLicense().DaysRemaining < 0)
                {
                    lblVersion.Font = new Font(lblVersion.Font.FontFamily, 10F, FontStyle.Bold);
                    lblVersion.Text = String.Format("Your trial period has expired.");
                }
                else
                {
                    lblVersion.Font = new Font(lblVersion.Font.FontFamily, 10F, FontStyle.Regular);
                    lblVersion.Text = String.Format("{0} days remaining in your trial period.", Downloader.GetLicense().DaysRemaining);
                }
            }
            else
            {
                // Licensed: show the key and owner and hide the activation controls
                lblVersion.Top += 24;
                lblVersion.Height = 100;
                lblVersion.ForeColor = Color.Black;
                lblVersion.Font = new Font(lblVersion.Font.FontFamily, 9F, FontStyle.Regular);
                lblVersion.Text = String.Format("License Key: {0}", Downloader.GetLicense().LicenseKey);
                lblVersion.Text += String.Format("\r\nRegistered To: {0}", Downloader.GetLicense().NameOnLicense);
                lblRegisteredTo.Visible = false;
                // Moves the update button to the group's lower right corner: top 148 - 24 - 8 =
                // 116, left 336 - 24 - 8 = 304.
                btnUpdate.Top = grpLicense.Height - btnUpdate.Height - 8;
                btnUpdate.Left = grpLicense.Width - btnUpdate.Width - 8;
                btnCopy.Visible = false;
                btnReset.Visible = false;
                txtBoundLicenseKey1.Visible = false;
                txtBoundLicenseKey2.Visible = false;
                txtBoundLicenseKey3.Visible = false;
                txtBoundLicenseKey4.Visible = false;
                txtNameOnLicense.Visible = false;
            }
        }
        catch { }
    }

    #endregion

    #region Events - Loading

    // Split the license key into its parts
    private void Form_Load(object sender, EventArgs e)
    {
        // Splits the key on '~' into five parts, e.g. "A1~B2~C3~D4~X" gives A1, B2, C3, D4 and X.
        // With fewer than four '~', IndexOf returns -1 and Substring throws. The boxes are only
        // written after all five parts are parsed, so they then keep their "?" text.
        try
        {
            string strLicenseKey = Downloader.GetLicense().LicenseKey;
            string[] strLicenseInfo = new String[5];
            int firstindx = strLicenseKey.IndexOf('~');
            strLicenseInfo[0] = strLicenseKey.Substring(0, firstindx);
            int secondindx = strLicenseKey.IndexOf('~', firstindx + 1);
            strLicenseInfo[1] = strLicenseKey.Substring(firstindx + 1, secondindx - firstindx - 1);
            int thirdindx = strLicenseKey.IndexOf('~', secondindx + 1);
            strLicenseInfo[2] = strLicenseKey.Substring(secondindx + 1, thirdindx - secondindx - 1);
            int fourthindx = strLicenseKey.IndexOf('~', thirdindx + 1);
            strLicenseInfo[3] = strLicenseKey.Substring(thirdindx + 1, fourthindx - thirdindx - 1);
            strLicenseInfo[4] = strLicenseKey.Substring(fourthindx + 1);
            txtBoundLicenseKey1.Text = strLicenseInfo[0];
            txtBoundLicenseKey2.Text = strLicenseInfo[1];
            txtBoundLicenseKey3.Text = strLicenseInfo[2];
            txtBoundLicenseKey4.Text = strLicenseInfo[3];
            txtNameOnLicense.Text = strLicenseInfo[4];
        }
        catch { }
    }

    #endregion

    #region Events - Keyboard

    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see these keys before the focused control. Setting DialogResult
        // closes the form when it is shown modally: Escape closes it with Cancel, Return with OK.
        if (e.KeyCode == Keys.Escape)
        {
            e.Handled = true;
            DialogResult = DialogResult.Cancel;
        }
        if (e.KeyCode == Keys.Return)
        {
            e.Handled = true;
            DialogResult = DialogResult.OK;
        }
    }

    #endregion

    #region Events - Mouse

    private void lnkPaymentProcessor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            // Builds the address from the link's own text, so editing that text changes the page
            // opened. Close is skipped if Process.Start throws.
            Process.Start(("http://www.product-site.example/" + lnkPaymentProcessor.Text));
            Close();
        }
        catch { }
    }

    private void lnkHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            Process.Start("https://www.paypal.com/us/mrb/pal=YOUR_MERCHANT_ID");
            Close();
        }
        catch { }
    }

    #endregion

    #region Events - Buttons

    // Open the product web page
    private void btnOpenPage_Click(Object sender, EventArgs e)
    {
        try
        {
            // Wired to the Reset License button.
            Process.Start("http://www.product-site.example/register");
            Close();
        }
        catch { }
    }

    // Copy license request ID to clipboard
    private void btnCopyActivation_Click(Object sender, EventArgs e)
    {
        try
        {
            // Clipboard.SetText throws on a null or empty string; the catch then skips the
            // confirmation message.
            Clipboard.Clear();
            Clipboard.SetText(Downloader.GetLicense().LicenseKey);

            MessageBox.Show("License Request ID has been copied to the clipboard, you may paste it now.", "Copied", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch { }
    }

    // Update license key
    private void btnUpdateLicense_Click(Object sender, EventArgs e)
    {
        try
        {
            KeyEntryDialog frmLicense = new KeyEntryDialog(Downloader);
            DialogResult drInputBox = frmLicense.ShowDialog();
            if (drInputBox != DialogResult.OK)
            {
                // Any result other than OK leaves the license untouched and the form unchanged.
                return;
            }
            string strBoundLicenseKey = frmLicense.GetKey();
            Downloader.GetLicense().SetBoundLicenseKey(strBoundLicenseKey);

            // Three outcomes: an empty stored key marks the copy unlicensed with DaysRemaining -1,
            // so the redraw shows it expired. A key equal to LicenseKey, ignoring case, marks it
            // licensed with 30 days. In that case NameOnLicense is given the entered string, which
            // is saved under "Name". Any other key changes no license field, but the form is still
            // redrawn.
            if (Downloader.GetLicense().BoundLicenseKey == String.Empty)
            {
                Downloader.GetLicense().UnlicensedVersion = true;
                Downloader.GetLicense().DaysRemaining = -1;
            }
            else if (Downloader.GetLicense().BoundLicenseKey.ToUpper() == Downloader.GetLicense().LicenseKey.ToUpper())
            {
                Downloader.GetLicense().UnlicensedVersion = false;
                Downloader.GetLicense().DaysRemaining = 30;
                Downloader.GetLicense().TrialPeriodExpired = false;
                Downloader.GetLicense().NameOnLicense = strBoundLicenseKey;
                EventLogger.SaveValue("Name", StringTools.SecureStringFromString(Downloader.GetLicense().NameOnLicense, false));
            }
            PopulateValues();
        }
        catch { }
    }

    // Visit product home page
    private void picHomePage_DoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            // Double-clicking the logo opens the home page and closes the form; a failed start
            // leaves the form open.
            Process.Start("http://www.product-site.example/");
            Close();
        }
        catch { }
    }

    // Visit to Payment Processor
    private void picPayPal_DoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            // Double-clicking the new-version picture, which is hidden unless something shows it,
            // opens the payment page and closes the form.
            Process.Start("https://www.paypal.com/us/mrb/pal=YOUR_MERCHANT_ID");
            Close();
        }
        catch { }
    }

    #endregion

}
