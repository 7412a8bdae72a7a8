/*
 * Lets the user edit the five join texts held in settings. The constructor copies each setting
 * into its text box. OK writes every box back and saves; Cancel only closes through its
 * DialogResult, so the settings keep their values.
 */
namespace filesJoiner
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using filesJoiner.Properties;

    /// <summary>
    /// Edits options1..options5 of the settings: the TXT, CSS and HTML separators, the HTML head
    /// with its [style] marker and the HTML tail. OK stores and saves them; Cancel keeps the old ones.
    /// </summary>
    public class Options : System.Windows.Forms.Form
    {
        #region Fields
        private TextBox[] optionBoxes;
        private Button okButton;
        private Button cancelButton;
        #endregion

        #region [ Constructor ]

        public Options()
        {
            InitializeComponent();
            // Box i is tied to setting "options" + (i + 1), so the order of titles in
            // InitializeComponent must stay in step with options1..options5.
            for (int i = 0; i < optionBoxes.Length; i++)
                optionBoxes[i].Text = (string)Settings.Default["options" + (i + 1)];
        }
        #endregion

        #region Buttons
        //------------------------------------------ok
        private void okButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < optionBoxes.Length; i++)
                Settings.Default["options" + (i + 1)] = optionBoxes[i].Text;
            // Save persists all user settings, not only these five.
            Settings.Default.Save();
        }
        #endregion


        //----------------------------------------------------------------Form Design
        #region Form Design

        private void InitializeComponent()
        {
            string[] titles = { "TXT separator", "CSS separator", "HTML separator", "HTML head with [style]", "HTML tail" };
            this.optionBoxes = new TextBox[titles.Length];
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels and text boxes
            // 
            for (int i = 0; i < titles.Length; i++)
            {
                Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(12, 12 + i * 80);
                label.Size = new System.Drawing.Size(360, 16);
                label.Text = titles[i];
                this.optionBoxes[i] = new System.Windows.Forms.TextBox();
                this.optionBoxes[i].AcceptsReturn = true;
                this.optionBoxes[i].Multiline = true;
                this.optionBoxes[i].ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.optionBoxes[i].Location = new System.Drawing.Point(12, 30 + i * 80);
                this.optionBoxes[i].Size = new System.Drawing.Size(360, 56);
                this.optionBoxes[i].TabIndex = i;
                this.Controls.Add(label);
                this.Controls.Add(this.optionBoxes[i]);
            }
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(216, 412);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 412);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // Options
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 447);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.ResumeLayout(false);

        }
        #endregion


    }

}
