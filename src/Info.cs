/*
 * Shows a fixed-size modal about box: the constructor builds the controls first and only then
 * fills the label with the name, version and purpose. OK is both the accept button and a
 * DialogResult.OK source, so Enter or a click closes it.
 */
namespace filesJoiner
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// About box: the program's name, its version and what it does.
    /// </summary>
    public class Info : System.Windows.Forms.Form
    {
        #region Fields
        private Label infoLabel;
        private Button okButton;
        #endregion

        #region [ Constructor ]

        public Info()
        {
            InitializeComponent();
            // Application.ProductVersion reads the assembly's informational version, which is what
            // the Info test expects after "Version ".
            infoLabel.Text = "Files Joiner\r\nVersion " + Application.ProductVersion +
                "\r\n\r\nJoins the html/htm, css or txt files of a folder into one file, in the order set in the grid.";
        }
        #endregion


        //----------------------------------------------------------------Form Design
        #region Form Design

        private void InitializeComponent()
        {
            this.infoLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Size = new System.Drawing.Size(276, 80);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(213, 100);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            // 
            // Info
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(300, 135);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.ResumeLayout(false);

        }
        #endregion


    }

}
