using System.Drawing;
using System.Windows.Forms;

namespace WindowControls
{
    /// <summary>
    /// A bar docked at the bottom of a dialog with an OK button and, while HasCancel is true, a
    /// Cancel button; each button's own DialogResult closes the dialog with its result.
    /// </summary>
    public sealed class ucDialogResult : UserControl
    {
        private Button btnOK;

        private Button btnCancel;

        private bool hasCancel = true;

        public ucDialogResult()
        {
            InitializeComponent();
        }

        /// <summary>Whether the Cancel button shows beside OK.</summary>
        public bool HasCancel
        {
            get
            {
                return hasCancel;
            }
            set
            {
                hasCancel = value;
                btnCancel.Visible = value;
                PlaceButtons();
            }
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ucDialogResult
            // 
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "ucDialogResult";
            this.Size = new System.Drawing.Size(330, 35);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ucDialogResult_Layout);
            this.ResumeLayout(false);
        }

        private void ucDialogResult_Layout(object sender, LayoutEventArgs e)
        {
            PlaceButtons();
        }

        /// <summary>
        /// The buttons stand at the right, centred in the bar's height; OK stands left of Cancel
        /// while Cancel shows.
        /// </summary>
        private void PlaceButtons()
        {
            int top = (this.ClientSize.Height - btnOK.Height) / 2;
            int right = this.ClientSize.Width - 8;
            if (hasCancel)
            {
                btnCancel.Location = new Point(right - btnCancel.Width, top);
                right = btnCancel.Left - 6;
            }
            btnOK.Location = new Point(right - btnOK.Width, top);
        }
    }
}
