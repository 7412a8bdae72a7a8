/*
 * Joins the text files of one folder into a single output file, in the order the user arranges
 * them in a grid. The user picks an extension in the list box and then a folder. The matching file
 * names fill the grid, and dragging a row moves it with the rows between shifting along. The join
 * button asks for an output path and concatenates the files in grid order, adding separator
 * templates from settings; HTML mode keeps only each page's body and can gather styles and strip
 * images. The status label's text is the folder path every join reads, and the grid, folder,
 * extension and check boxes are saved to settings on Dispose, restored on Load, and also kept in
 * five-line .nfj formation files.
 */
namespace filesJoiner
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using filesJoiner.Properties;
    using System.Resources;
    using System.ComponentModel;
    using System.Collections.Generic;

    public class Form1 : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Rectangle of the system drag size whose top-left corner is the mouse-down point;
        /// MouseMove starts a move only once the pointer leaves it, and it is Empty when the press
        /// missed a row.
        /// </summary>
        private Rectangle dragBoxSrc;
        /// <summary>
        /// Row under the last mouse-down, or -1 when the press was outside the rows; MouseMove and
        /// DragDrop both use it as the drag source.
        /// </summary>
        private int rowIndexSrc;
        /// <summary>
        /// Row under the drop point, set in DragDrop; -1 when the drop lands below the last row.
        /// </summary>
        private int rowIndexTar;

        private DataGridView dataGridView1;
        private Button runJoinButton;
        private Button viewFolderButton;
        private ListBox listBox1;
        private CheckBox chkStyle;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private FolderBrowserDialog folderDialog;
        private OpenFileDialog openFD;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel1;
        private CheckBox chkImage;
        private GroupBox groupBox1;
        private DataGridViewTextBoxColumn filesColumn;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private SaveFileDialog saveFD;
        private ToolStripMenuItem openFormationToolStripMenuItem;
        private ToolStripMenuItem saveFormationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        #endregion

        #region Dispose
        /// <summary>
        /// Besides freeing components, writes the current folder, extension, grid file list and
        /// check box states to settings and saves them, so that the next Form1_Load restores the
        /// session.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The folder is kept nowhere but in the status label's text, so that text is what gets
            // stored.
            Settings.Default.folderAdress = statusLabel1.Text;
            Settings.Default.extension = Convert.ToString(listBox1.SelectedItem);
            // Comma-joined names with a trailing comma, in the form setLastFiles reads back.
            Settings.Default.lastFiles = lastfiles();
            if (chkStyle.Checked) Settings.Default.style = true; else Settings.Default.style = false;
            if (chkImage.Checked) Settings.Default.img = true; else Settings.Default.img = false;
            Settings.Default.Save();
            base.Dispose(disposing);
        }
        #endregion

        #region Variables
        /// <summary>
        /// Path last chosen in a save dialog, either a join output or a .nfj formation; the join
        /// methods write to it and skip a grid file whose full path equals it, so the output is not
        /// read back in as input.
        /// </summary>
        private string savedFile = "";
        /// <summary>
        /// Number in the suggested output name join_N; it grows after each join whose dialog was
        /// not cancelled.
        /// </summary>
        private int joinNr = 0;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region [ Constructor ]

        public Form1()
        {
            InitializeComponent();

        }
        #endregion

        #region Form Load
        //------------------------------FORM-------------------------
        private void Form1_Load(object sender, EventArgs e)
        {
            // Restores what Dispose stored; the extension is selected by its item text.
            statusLabel1.Text = Settings.Default.folderAdress;
            listBox1.SelectedItem = Settings.Default.extension;

            // "html/htm" is the entry that enables the HTML option group, as index 0 does in
            // listBox1_Click.
            if (Settings.Default.extension == "html/htm") groupBox1.Enabled = true;
            if (Settings.Default.style == true) chkStyle.Checked = true; else chkStyle.Checked = false;
            if (Settings.Default.img == true) chkImage.Checked = true; else chkImage.Checked = false;
            // An empty argument makes setLastFiles take the list stored in settings.
            setLastFiles("");

        }
        #endregion

        #region DataGridView
        //------------------datagridview
        private bool IsCellOrRowHeader(int x, int y)
        {
            // Coordinates are client coordinates of the grid; DragOver and DragDrop convert screen
            // points before calling this.
            DataGridViewHitTestType type = dataGridView1.HitTest(x, y).Type;
            return type == DataGridViewHitTestType.Cell || type == DataGridViewHitTestType.RowHeader;
        }

        /// <summary>
        /// With the left button held, a move drag starts once the pointer leaves dragBoxSrc; if the
        /// pointer is off the cells and headers while a row was pressed, a drag allowing no effect
        /// starts instead and the handler returns. Any exception, such as a -1 row index, is
        /// swallowed.
        /// </summary>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    if (!(IsCellOrRowHeader(e.X, e.Y) || rowIndexSrc < 0))
                    {
                        dataGridView1.DoDragDrop(dataGridView1.Rows[rowIndexSrc], DragDropEffects.None);
                        return;
                    }

                    if (dragBoxSrc != Rectangle.Empty && !dragBoxSrc.Contains(e.X, e.Y))
                    {
                        dataGridView1.DoDragDrop(dataGridView1.Rows[rowIndexSrc], DragDropEffects.Move);
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Records the pressed row for the drag; pressing outside the rows empties dragBoxSrc so no
        /// move can start.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                rowIndexSrc = dataGridView1.HitTest(e.X, e.Y).RowIndex;
                if (rowIndexSrc != -1)
                {
                    dragBoxSrc = new Rectangle(new Point(e.X, e.Y), SystemInformation.DragSize);
                }
                else
                    dragBoxSrc = Rectangle.Empty;

            }
            catch { }
        }

        /// <summary>
        /// Only a drop whose effect DragOver set to Move reorders rows. A target of -1 makes
        /// SwapCell throw before any cell is written, and ShiftRows' catch leaves the grid
        /// unchanged.
        /// </summary>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Point clientPoint = dataGridView1.PointToClient(new Point(e.X, e.Y));
                rowIndexTar = dataGridView1.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

                if (e.Effect == DragDropEffects.Move)
                {
                    MoveRow(rowIndexSrc, rowIndexTar);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the source value into the target cell and hands back the target's old value in
        /// tmp0, to be pushed along by ShiftRows; the source cell is not written here but is
        /// overwritten by the shift loop.
        /// </summary>
        private void SwapCell(int c, int srcRow, int tarRow, out object tmp0, out object tmp1)
        {
            var srcCell = dataGridView1.Rows[srcRow].Cells[c];
            var tarCell = dataGridView1.Rows[tarRow].Cells[c];
            tmp0 = tarCell.Value;
            tmp1 = srcCell.Value;

            tarCell.Value = tmp1;
        }

        /// <summary>
        /// Shifts one column at a time, using the source row's cell count.
        /// </summary>
        private void MoveRow(int srcRow, int tarRow)
        {
            int colcount = dataGridView1.Rows[srcRow].Cells.Count;
            for (int c = 0; c < colcount; c++)
                ShiftRows(srcRow, tarRow, c);
        }
        /// <summary>
        /// Moves a value with a shift, not a swap. For A,B,C,D in rows 0 to 3, moving 3 to 1 gives
        /// A,D,B,C, and moving 0 to 2 gives B,C,A,D. When source equals target the loop starts at
        /// its end value and nothing moves.
        /// </summary>
        private void ShiftRows(int srcRow, int tarRow, int c)
        {
            try
            {
                object tmp0, tmp1;
                SwapCell(c, srcRow, tarRow, out tmp0, out tmp1);
                // i steps from the target toward the source: +1 when moving up, -1 when moving
                // down, and the loop stops one step past the source row.
                int i = tarRow < srcRow ? 1 : -1;
                for (int j = tarRow + i; j != srcRow + i; j += i)
                {
                    tmp1 = dataGridView1.Rows[j].Cells[c].Value;
                    dataGridView1.Rows[j].Cells[c].Value = tmp0;
                    tmp0 = tmp1;
                }
                // The selection follows the moved row; this runs once per column with the same
                // result.
                dataGridView1.Rows[tarRow].Selected = true;
                dataGridView1.CurrentCell = dataGridView1.Rows[tarRow].Cells[0];
            }
            catch { }
        }

        /// <summary>
        /// The effect set here is what DragDrop tests, so drops outside cells and row headers do
        /// nothing.
        /// </summary>
        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            Point clientPoint = dataGridView1.PointToClient(new Point(e.X, e.Y));
            if (IsCellOrRowHeader(clientPoint.X, clientPoint.Y))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;

        }
        #endregion

        #region File Join
        //File Options
        private string options(int opt)
        {
            // Template text from settings: 1 precedes each txt file, 2 each css file, 3 each HTML
            // body, 4 is the HTML head holding a [style] marker, 5 the HTML tail. Any other number
            // gives "".
            string text = "";
            switch (opt)
            {
                case 1:
                    text = Settings.Default.options1;
                    break;

                case 2:
                    text = Settings.Default.options2;
                    break;

                case 3:
                    text = Settings.Default.options3;
                    break;

                case 4:
                    text = Settings.Default.options4;
                    break;

                case 5:
                    text = Settings.Default.options5;
                    break;

            }
            return text;
        }

        /// <summary>
        /// Reads each grid file from the status label's folder in grid order, puts options(1)
        /// before each, and writes the concatenation to savedFile. A missing file, or a row with no
        /// value (its path ends in a backslash), fails File.Exists and is skipped.
        /// </summary>
        private void runTxt()
        {

            int RowsCnt = dataGridView1.Rows.Count;
            string fullPath = statusLabel1.Text;
            string finalTxt = "";
            for (int i = 0; i < RowsCnt; i++)
            {
                string nameTmp = fullPath + "\\" + dataGridView1.Rows[i].Cells[0].Value;
                // Keeps the output file out of its own input.
                if (File.Exists(nameTmp) && nameTmp != savedFile)
                {
                    TextReader readText = new StreamReader(nameTmp, Encoding.Default);
                    finalTxt = finalTxt + options(1) + readText.ReadToEnd();
                    readText.Close();
                }
            }
            TextWriter writeL = new StreamWriter(savedFile);
            writeL.Write(finalTxt);
            writeL.Close();
            MessageBox.Show("TXT file saved successfully!       ", "TXT",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Writes options(4) with [style] replaced, then each body preceded by options(3), then
        /// options(5). With two pages whose bodies are b1 and b2 and the style box unchecked, the
        /// result is options(4) without the marker, options(3), b1, options(3), b2, options(5).
        /// </summary>
        private void runHtml()
        {

            int RowsCnt = dataGridView1.Rows.Count;
            string fullPath = statusLabel1.Text;
            string finalTxt = "";
            string finalStyle = "";

            for (int i = 0; i < RowsCnt; i++)
            {
                string nameTmp = fullPath + "\\" + dataGridView1.Rows[i].Cells[0].Value;
                if (File.Exists(nameTmp) && nameTmp != savedFile)
                {
                    TextReader readText = new StreamReader(nameTmp, Encoding.Default);
                    string readtxt = readText.ReadToEnd();
                    finalTxt = finalTxt + options(3) + getBody(readtxt);
                    // Styles are appended in grid order, as the bodies are: sA then sB give
                    // "sA\r\nsB\r\n"; a file without a style adds only "\r\n".
                    finalStyle = finalStyle + getStyle(readtxt) + "\r\n";
                    readText.Close();

                }
            }
            string OpenStyle = "";
            if (chkStyle.Checked) OpenStyle = options(4).Replace("[style]", "<style>" + finalStyle + "</style>"); else OpenStyle = options(4).Replace("[style]", "");
            // Image tags are removed from the joined bodies only; the head and tail templates are
            // untouched.
            if (!chkImage.Checked) finalTxt = getImg(finalTxt);
            TextWriter writeL = new StreamWriter(savedFile);
            writeL.Write(OpenStyle + finalTxt + options(5));
            writeL.Close();
            MessageBox.Show("HTML file saved successfully!       ", "HTML",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Same flow as runTxt, with options(2) before each file.
        /// </summary>
        private void runCss()
        {
            int RowsCnt = dataGridView1.Rows.Count;
            string fullPath = statusLabel1.Text;
            string finalTxt = "";
            for (int i = 0; i < RowsCnt; i++)
            {
                string nameTmp = fullPath + "\\" + dataGridView1.Rows[i].Cells[0].Value;
                if (File.Exists(nameTmp) && nameTmp != savedFile)
                {
                    TextReader readText = new StreamReader(nameTmp, Encoding.Default);
                    finalTxt = finalTxt + options(2) + readText.ReadToEnd();
                    readText.Close();
                }
            }
            TextWriter writeL = new StreamWriter(savedFile);
            writeL.Write(finalTxt);
            writeL.Close();
            MessageBox.Show("CSS file saved successfully!       ", "CSS",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        //--------------------body
        private string getBody(string con)
        {
            // Returns the text between the body tags, or "" when the page has none.
            string output = "";
            try
            {
                // (\s|.)* crosses lines and is greedy, so the match runs from the first <body to
                // the last </body>. With no match matches[0] throws and the file adds "" to the
                // body text.
                MatchCollection matches = Regex.Matches(con, @"<(body|BODY|Body)(\s|.)*>(\s|.)*</(body|BODY|Body)>");
                output = matches[0].Value;
                // [^>]* stops at the tag's own '>', so content on the tag's line stays.
                output = Regex.Replace(output, "<(body|BODY|Body)[^>]*>", "");
                output = Regex.Replace(output, "</(body|BODY|Body)>", "");

            }
            catch { }
            return output;
        }

        //--------------------style
        private string getStyle(string con)
        {
            // Only matches[0] is used, so just the first style block is collected; its tags are
            // then removed, leaving the rules.
            string output = "";
            try
            {
                MatchCollection matches = Regex.Matches(con, @"<(style|STYLE|Style)(.*)?>(.|\s|\n)*?<\/(style|STYLE|Style)>");
                output = matches[0].Value;
                output = Regex.Replace(output, @"<(style|STYLE|Style)[^>]*>", "");
                output = Regex.Replace(output, @"<\/(style|STYLE|Style)>", "");

            }
            catch { }
            return output;
        }

        //--------------------images
        private string getImg(string con)
        {
            // Returns con with its image tags removed; the output stays "" if the replace throws.
            string output = "";
            try
            {
                // Each tag is removed up to its own '>', with or without the closing slash.
                output = Regex.Replace(con, @"<(img|IMG|Img)[^>]*>", "");

            }
            catch { }
            return output;
        }
        #endregion

        #region Form methods
        //---------------------
        private void deleteRows()
        {
            // Removes each selected row; the context menu's Delete calls this.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                dataGridView1.Rows.Remove(row);
            }
        }

        //------------------sortfiles
        private void sortfiles()
        {
            // Asks for a folder and refills the grid with the names there that match the chosen
            // extension.
            string ext = "";
            string lastName = "";
            bool last = false;

            // Index 0 allows .htm and .html; other entries put their item text into the pattern,
            // so "css" gives \.css$. Names are lowercased first, so Page.HTML matches.
            if (listBox1.SelectedIndex == 0) ext = "\\.htm[l]*$"; else ext = "\\." + Convert.ToString(listBox1.SelectedItem) + "$";
            DialogResult result = folderDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Stored in the label because the join methods and the settings read the folder
                // from there.
                statusLabel1.Text = folderDialog.SelectedPath;
                DirectoryInfo di = new DirectoryInfo(statusLabel1.Text);
                // The grid holds bare names; the folder is joined to them at join time.
                FileInfo[] rgFiles = di.GetFiles("*.*");

                foreach (FileInfo fi in rgFiles)
                {
                    lastName = fi.Name.ToLower();
                    if (Regex.IsMatch(lastName, ext))
                    {

                        // The grid is cleared at the first match, or below when nothing matched,
                        // so it never keeps the last folder's list.
                        if (!last) { dataGridView1.Rows.Clear(); }
                        dataGridView1.Rows.Add(fi.Name);
                        last = true;

                    }
                }
                if (!last) dataGridView1.Rows.Clear();
                // Shown after the grid was cleared, so the old list is gone either way.
                if (!last) MessageBox.Show("There is no (" + Convert.ToString(listBox1.SelectedItem) + ") files in this folder!!    ", "Files Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //----------------------------list of current files
        private string lastfiles()
        {
            // Builds "a.txt,b.txt," from the grid, skipping rows whose cell value is null; any
            // exception yields what was built so far.
            string saveStr = "";
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    if (dataGridView1.Rows[i].Cells[0].Value != null) saveStr = saveStr + dataGridView1.Rows[i].Cells[0].Value + ",";

            }
            catch { }
            return saveStr;
        }

        //----------------------------fill the grid with saved files
        private void setLastFiles(string x)
        {
            // Clears the grid and adds one row per non-empty comma-separated name, so
            // "a.txt,b.txt," gives two rows; "" falls back to the list in settings, and an error
            // is shown with its full text.
            try
            {
                dataGridView1.Rows.Clear();

                if (x == "") x = Settings.Default.lastFiles;
                string[] lastFiles = x.Split(',');
                for (int i = 0; i < lastFiles.Length; i++)
                {
                    if (lastFiles[i] != "")
                        dataGridView1.Rows.Add(lastFiles[i]);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }


        //--------------------------save formation
        private void saveFormation()
        {

            // Writes five lines in the order openFormationToolStripMenuItem_Click reads them:
            // extension, file list, folder, style flag, image flag, with "1" for checked and "0"
            // otherwise. The chosen path also becomes savedFile.
            try
            {
                string Style = "";
                string Images = "";
                string saveStr;
                if (chkStyle.Checked) Style = "1"; else Style = "0";
                if (chkImage.Checked) Images = "1"; else Images = "0";
                saveStr = Convert.ToString(listBox1.SelectedItem) + "\r\n" + lastfiles() + "\r\n" + statusLabel1.Text + "\r\n" + Style + "\r\n" + Images;

                saveFD.Title = "Saving NFJ";
                saveFD.FileName = "";
                saveFD.Filter = "nfj|*.nfj";
                saveFD.OverwritePrompt = true;
                if (saveFD.ShowDialog() != DialogResult.Cancel)
                {
                    savedFile = saveFD.FileName;
                    TextWriter writeS = new StreamWriter(savedFile);
                    writeS.Write(saveStr);
                    writeS.Close();
                    MessageBox.Show(saveFD.FileName + "   \r\nsaved successfully!       ", "Saving NFJ",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Saving NFJ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// The HTML option group is usable only for the first list entry.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex == 0) groupBox1.Enabled = true; else groupBox1.Enabled = false;
        }
        //------------------------------------------
        private void viewFolderButton_Click(object sender, EventArgs e)
        {
            sortfiles();
        }
        //------------------------------------------join
        private void runJoinButton_Click(object sender, EventArgs e)
        {
            // A grid with one row or none, or a status label still showing the dots, stops the
            // join.
            if (dataGridView1.Rows.Count <= 1 || statusLabel1.Text == ".......")
            {
                MessageBox.Show("There are no files to join!        ", "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                string ext = "";
                int listIndex = listBox1.SelectedIndex;
                saveFD.Title = "File name";
                // ext stays "", so the suggested names are join_0, join_1 and so on, and the
                // extension comes from the chosen filter.
                saveFD.FileName = "join_" + joinNr + ext;
                saveFD.Filter = "Html|*.html|Css|*.css|Txt|*.txt|Any file|*.*";
                // FilterIndex counts from 1, so list indexes 0 to 2 pick Html, Css and Txt, and
                // index 3 picks Any file.
                saveFD.FilterIndex = listIndex + 1;
                saveFD.OverwritePrompt = true;
                if (saveFD.ShowDialog() != DialogResult.Cancel)
                {
                    savedFile = saveFD.FileName;
                    // Index 0 joins HTML, index 1 CSS; every other index is joined as plain text
                    // by runTxt.
                    if (listIndex == 0)
                    {
                        runHtml();
                    }
                    else if (listIndex == 1)
                    {
                        runCss();
                    }
                    else
                    {
                        runTxt();
                    }
                    // Counts only joins whose dialog was not cancelled.
                    joinNr++;
                }
            }
        }
        //------------------------------------ContextMenu
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteRows();

        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The empty new row is left out: it cannot be deleted.
            foreach (DataGridViewRow row in dataGridView1.Rows) row.Selected = !row.IsNewRow;
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            sortfiles();
        }
        //------------------------------------
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally; this form waits until it closes.
            Options opt = new Options();
            opt.ShowDialog();
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Info info = new Info();
            info.ShowDialog();
        }

        private void saveFormationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFormation();

        }

        private void openFormationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A file with fewer than five lines leaves later entries null: the list then becomes
            // "," and gives an empty grid, and null flags leave both boxes unchecked.
            string[] retF = new string[5];
            openFD.Title = "Opening NFJ file";
            openFD.FileName = "";
            openFD.Filter = "nfj|*.nfj";
            if (openFD.ShowDialog() != DialogResult.Cancel)
            {
                TextReader readF = new StreamReader(openFD.FileName);
                for (int i = 0; i < retF.Length; i++)
                {
                    retF[i] = readF.ReadLine();

                }
                readF.Close();

                listBox1.SelectedItem = retF[0];
                // The added comma keeps an empty list line from loading the list kept in settings.
                setLastFiles(retF[1] + ",");
                if (retF[0] == "html/htm") groupBox1.Enabled = true;
                // The stored folder goes back into the label, where joins read it.
                statusLabel1.Text = retF[2];
                if (retF[3] == "1") chkStyle.Checked = true; else chkStyle.Checked = false;
                if (retF[4] == "1") chkImage.Checked = true; else chkImage.Checked = false;

            }

        }
        #endregion


        //----------------------------------------------------------------Form Design
        #region Form Design

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.filesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.chkStyle = new System.Windows.Forms.CheckBox();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkImage = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.saveFD = new System.Windows.Forms.SaveFileDialog();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.openFormationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewFolderButton = new System.Windows.Forms.Button();
            this.runJoinButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filesColumn});
            this.dataGridView1.ContextMenuStrip = this.contextMenu;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            this.dataGridView1.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragOver);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            // 
            // filesColumn
            // 
            this.filesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.filesColumn, "filesColumn");
            this.filesColumn.Name = "filesColumn";
            this.filesColumn.ReadOnly = true;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFormationToolStripMenuItem,
            this.saveFormationToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.optionsToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.listBox1.ContextMenuStrip = this.contextMenu;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            resources.GetString("listBox1.Items"),
            resources.GetString("listBox1.Items1"),
            resources.GetString("listBox1.Items2"),
            resources.GetString("listBox1.Items3")});
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
            // 
            // chkStyle
            // 
            resources.ApplyResources(this.chkStyle, "chkStyle");
            this.chkStyle.Name = "chkStyle";
            this.chkStyle.UseVisualStyleBackColor = true;
            // 
            // folderDialog
            // 
            this.folderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // openFD
            // 
            this.openFD.FileName = "openFileDialog1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabStop = true;
            // 
            // statusLabel1
            // 
            this.statusLabel1.ForeColor = System.Drawing.Color.SteelBlue;
            this.statusLabel1.Name = "statusLabel1";
            resources.ApplyResources(this.statusLabel1, "statusLabel1");
            // 
            // chkImage
            // 
            resources.ApplyResources(this.chkImage, "chkImage");
            this.chkImage.Name = "chkImage";
            this.chkImage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkStyle);
            this.groupBox1.Controls.Add(this.chkImage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // openFormationToolStripMenuItem
            // 
            this.openFormationToolStripMenuItem.Image = global::filesJoiner.Properties.Resources._21;
            this.openFormationToolStripMenuItem.Name = "openFormationToolStripMenuItem";
            resources.ApplyResources(this.openFormationToolStripMenuItem, "openFormationToolStripMenuItem");
            this.openFormationToolStripMenuItem.Click += new System.EventHandler(this.openFormationToolStripMenuItem_Click);
            // 
            // saveFormationToolStripMenuItem
            // 
            this.saveFormationToolStripMenuItem.Image = global::filesJoiner.Properties.Resources._51;
            this.saveFormationToolStripMenuItem.Name = "saveFormationToolStripMenuItem";
            resources.ApplyResources(this.saveFormationToolStripMenuItem, "saveFormationToolStripMenuItem");
            this.saveFormationToolStripMenuItem.Click += new System.EventHandler(this.saveFormationToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::filesJoiner.Properties.Resources.clear_co;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Image = global::filesJoiner.Properties.Resources.all_obj;
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::filesJoiner.Properties.Resources.Compile;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = global::filesJoiner.Properties.Resources.Doc_Info;
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // viewFolderButton
            // 
            this.viewFolderButton.ContextMenuStrip = this.contextMenu;
            this.viewFolderButton.Image = global::filesJoiner.Properties.Resources.tangerine_32x32;
            resources.ApplyResources(this.viewFolderButton, "viewFolderButton");
            this.viewFolderButton.Name = "viewFolderButton";
            this.viewFolderButton.UseVisualStyleBackColor = true;
            this.viewFolderButton.Click += new System.EventHandler(this.viewFolderButton_Click);
            // 
            // runJoinButton
            // 
            this.runJoinButton.ContextMenuStrip = this.contextMenu;
            this.runJoinButton.Image = global::filesJoiner.Properties.Resources.arrowRight2_32x32;
            resources.ApplyResources(this.runJoinButton, "runJoinButton");
            this.runJoinButton.Name = "runJoinButton";
            this.runJoinButton.UseVisualStyleBackColor = true;
            this.runJoinButton.Click += new System.EventHandler(this.runJoinButton_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.viewFolderButton);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.runJoinButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }

}
