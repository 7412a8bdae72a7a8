/*
 * Drives the main window through its private controls and handlers, reached by reflection, and
 * checks the folder, order, join, formation and dialog jobs against the settings and the files
 * written. A 50 ms UI timer answers dialogs while they run modally: on each tick it handles at
 * most one new visible form. A message box has its text recorded and is cancelled. Any other
 * dialog takes the next queued answer, or is cancelled when none is queued. Each test gets its own
 * temporary folder, which Dispose deletes.
 */
namespace filesJoiner.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using filesJoiner.Properties;
    using Xunit;

    /// <summary>
    /// The jobs of the main window, driven through Form1 as Program starts it. Dialogs are answered
    /// by a timer: each new dialog takes the next queued answer, a MessageBox is closed and its text
    /// kept in messages, and a dialog with no answer is cancelled.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        #region Helpers
        /// <summary>
        /// Private fields are not returned for base types, so fields declared on FileDialog need
        /// the declaring type passed to Get.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Consumed in the order the dialogs appear, so a test must queue its answers in the order
        /// its presses open the dialogs.
        /// </summary>
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Stops a dialog that stays open over several ticks from being answered twice.
        /// </summary>
        private readonly List<Form> answered = new List<Form>();
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal dialog's
        /// message loop. That lets the answer run while ShowDialog is blocked.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly string dir = Path.Combine(Path.GetTempPath(), "fj" + Guid.NewGuid().ToString("N"));
        private Form1 form;

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            timer.Tick += delegate
            {
                // Form1 is skipped because it is the window under test, and hidden forms are
                // skipped because they are not yet or no longer shown as dialogs.
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Form1 || answered.Contains(f) || !f.Visible) continue;
                    answered.Add(f);
                    // Only message box forms have this private field, so it tells them apart from
                    // the other dialogs.
                    FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                    if (text != null) messages.Add(((string)text.GetValue(f)).Trim());
                    // A message box never consumes a queued answer, so an unexpected message does
                    // not steal the answer meant for the next dialog.
                    if (text == null && answers.Count > 0) answers.Dequeue()(f); else f.DialogResult = DialogResult.Cancel;
                    // Leaving the loop after one form also avoids going on over OpenForms after
                    // the answer may have closed a form.
                    return;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // The timer stops first so no tick can touch forms that are being disposed; disposing
            // Form1 then saves the settings.
            timer.Dispose();
            if (form != null) form.Dispose();
            Directory.Delete(dir, true);
        }

        private static T Get<T>(object o, string name, Type declaring = null)
        {
            // An unknown field name makes GetField return null, and the test fails with a
            // NullReferenceException.
            return (T)(declaring ?? o.GetType()).GetField(name, Private).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Lets handlers that no UI event raises be run directly; their exceptions arrive
            // wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, Private).Invoke(o, args);
        }

        //------------------------------the window, started from the settings
        private void Start(string extension, string files, string folder, bool style = false)
        {
            // Written before Form1 is built and shown, because the window restores its state from
            // these settings.
            Settings.Default.extension = extension;
            Settings.Default.lastFiles = files;
            Settings.Default.folderAdress = folder;
            Settings.Default.style = style;
            Settings.Default.img = false;
            form = new Form1();
            form.Show();
        }

        private void Press(string name)
        {
            // Mono shows a dialog in the same form each time, so a press may bring an answered one again.
            answered.Clear();
            object item = Get<object>(form, name);
            // PerformClick runs the handler synchronously, so any dialogs it opens are answered
            // and closed before Press returns.
            if (item is Button) ((Button)item).PerformClick(); else ((ToolStripItem)item).PerformClick();
        }

        private string[] Files()
        {
            // Rows whose first cell is null, such as the grid's new-row placeholder, are left out.
            return Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells[0].Value != null).Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        private void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(dir, name), text);
        }

        //------------------------------answers to the dialogs
        private void AnswerFile(string dialog, string path)
        {
            // The dialog is fetched now, but the answer only runs once it is shown. It types the
            // path and clicks the open/save button as a user would.
            FileDialog fd = Get<FileDialog>(form, dialog);
            answers.Enqueue(f =>
            {
                Get<ComboBox>(fd, "fileNameComboBox", typeof(FileDialog)).Text = path;
                Get<Button>(fd, "openSaveButton", typeof(FileDialog)).PerformClick();
            });
        }

        private void AnswerFolder(string folder)
        {
            answers.Enqueue(f =>
            {
                // The path is set before the OK result closes the dialog, so Form1 reads it
                // afterwards.
                Get<FolderBrowserDialog>(form, "folderDialog").SelectedPath = folder;
                f.DialogResult = DialogResult.OK;
            });
        }

        private string Join(string name)
        {
            string output = Path.Combine(dir, name);
            AnswerFile("saveFD", output);
            // The save dialog is answered inside the press, so the output file exists once Press
            // returns.
            Press("runJoinButton");
            return File.ReadAllText(output);
        }
        #endregion

        #region Start and list
        [Fact]
        public void Start_RestoresTheSettings_AndClosingSavesThem()
        {
            // The trailing comma in "b.css,a.css," yields two rows and no empty one.
            Start("css", "b.css,a.css,", dir, style: true);
            ListBox list = Get<ListBox>(form, "listBox1");
            Assert.Equal(new object[] { "html/htm", "css", "txt", "*" }, list.Items.Cast<object>());
            Assert.Equal("css", list.SelectedItem);
            Assert.Equal(new[] { "b.css", "a.css" }, Files());
            Assert.Equal(dir, Get<ToolStripStatusLabel>(form, "statusLabel1").Text);
            Assert.True(Get<CheckBox>(form, "chkStyle").Checked);
            Assert.False(Get<CheckBox>(form, "chkImage").Checked);
            // The HTML options group is enabled only while "html/htm" is chosen.
            Assert.False(Get<GroupBox>(form, "groupBox1").Enabled);

            // Index 2 is "txt", so closing must save "txt" in place of the "css" the window
            // started with.
            list.SelectedIndex = 2;
            Get<CheckBox>(form, "chkImage").Checked = true;
            form.Close();
            Assert.Equal("txt", Settings.Default.extension);
            Assert.Equal("b.css,a.css,", Settings.Default.lastFiles);
            Assert.True(Settings.Default.img);

            // A window with no entry chosen still closes and saves.
            Start("", "a.txt,", dir);
            form.Close();
            Assert.Equal("", Settings.Default.extension);
            Assert.Equal("a.txt,", Settings.Default.lastFiles);
        }

        [Fact]
        public void ChoosingAnEntry_EnablesTheHtmlOptionsForHtmlOnly()
        {
            Start("html/htm", "", dir);
            ListBox list = Get<ListBox>(form, "listBox1");
            GroupBox group = Get<GroupBox>(form, "groupBox1");
            Assert.True(group.Enabled);
            list.SelectedIndex = 3;
            // Setting SelectedIndex does not raise Click, so the handler is invoked by hand after
            // each change.
            Call(form, "listBox1_Click", list, EventArgs.Empty);
            Assert.False(group.Enabled);
            list.SelectedIndex = 0;
            Call(form, "listBox1_Click", list, EventArgs.Empty);
            Assert.True(group.Enabled);
        }

        [Fact]
        public void ListingAFolder_ShowsItsFilesOfTheChosenType()
        {
            foreach (string name in new[] { "a.html", "b.htm", "c.css", "d.txt" }) Write(name, name);
            // The window starts on the placeholder folder with a stale row; each listing must
            // replace both.
            Start("html/htm", "x.txt,", ".......");
            ListBox list = Get<ListBox>(form, "listBox1");
            // Per entry index: html/htm takes .html and .htm, css and txt take their own
            // extension, and "*" takes every file.
            string[][] expected = { new[] { "a.html", "b.htm" }, new[] { "c.css" }, new[] { "d.txt" }, new[] { "a.html", "b.htm", "c.css", "d.txt" } };
            for (int i = 0; i < 4; i++)
            {
                list.SelectedIndex = i;
                AnswerFolder(dir);
                // A double click on the list and the view button must both list the chosen folder.
                if (i == 0) Call(form, "listBox1_MouseDoubleClick", list, null); else Press("viewFolderButton");
                // Sorted because the order in which files are listed is not relied on.
                Assert.Equal(expected[i], Files().OrderBy(n => n));
                Assert.Equal(dir, Get<ToolStripStatusLabel>(form, "statusLabel1").Text);
            }
            Assert.Empty(messages);

            string empty = Directory.CreateDirectory(Path.Combine(dir, "empty")).FullName;
            list.SelectedIndex = 2;
            AnswerFolder(empty);
            Press("viewFolderButton");
            list.SelectedIndex = -1;
            AnswerFolder(dir);
            Press("viewFolderButton");
            // The message names the chosen type; with no entry selected the type is empty, giving
            // "()".
            Assert.Equal(new[] { "There is no (txt) files in this folder!!", "There is no () files in this folder!!" }, messages);
        }
        #endregion

        #region Order and rows
        private void Drag(int from, int to, DragDropEffects effect)
        {
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");
            // The row rectangles are in grid coordinates; the point 60 pixels across and 5 down
            // falls inside the row.
            System.Drawing.Rectangle src = grid.GetRowDisplayRectangle(from, false), tar = grid.GetRowDisplayRectangle(to, false);
            Call(form, "dataGridView1_MouseDown", grid, new MouseEventArgs(MouseButtons.Left, 1, src.X + 60, src.Y + 5, 0));
            // DragEventArgs carries screen coordinates, so the drop point is converted from grid
            // coordinates.
            System.Drawing.Point drop = grid.PointToScreen(new System.Drawing.Point(tar.X + 60, tar.Y + 5));
            Call(form, "dataGridView1_DragDrop", grid, new DragEventArgs(new DataObject(grid.Rows[from]), 0, drop.X, drop.Y, DragDropEffects.Move, effect));
        }

        [Fact]
        public void DroppingARowOnAnother_MovesItThere()
        {
            Start("txt", "A,B,C,D,", dir);
            // The dragged row is taken out and put in at the target index: A,B,C,D with 3 dropped
            // on 1 gives A,D,B,C.
            Drag(3, 1, DragDropEffects.Move);
            Assert.Equal(new[] { "A", "D", "B", "C" }, Files());
            // Taking D out of A,D,B,C gives A,B,C, and putting it in at index 3 restores A,B,C,D.
            Drag(1, 3, DragDropEffects.Move);
            Assert.Equal(new[] { "A", "B", "C", "D" }, Files());
            // A drop whose effect is None must leave the order as it is.
            Drag(1, 3, DragDropEffects.None);
            Assert.Equal(new[] { "A", "B", "C", "D" }, Files());
        }

        [Fact]
        public void Delete_RemovesTheSelectedRowsOnly()
        {
            Start("txt", "a,b,c,", dir);
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");
            // Clears the selection that the grid sets by default, so only row 1 is deleted.
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            Press("deleteToolStripMenuItem");
            Assert.Equal(new[] { "a", "c" }, Files());
        }

        [Fact]
        public void SelectAllThenDelete_EmptiesTheList()
        {
            Start("txt", "a,b,c,", dir);
            Press("selectAllToolStripMenuItem");
            Press("deleteToolStripMenuItem");
            Assert.Empty(Files());
        }
        #endregion

        #region Joins
        [Fact]
        public void TxtAndCssJoins_WriteTheFilesInGridOrder_EachAfterItsSeparator()
        {
            Write("a.txt", "A");
            Write("b.txt", "B");
            Settings.Default.options1 = "-txt-";
            Settings.Default.options2 = "-css-";
            Start("txt", "b.txt,a.txt,", dir);
            // Grid order puts b.txt first, and the separator comes before each file, with nothing
            // after the last.
            Assert.Equal("-txt-B-txt-A", Join("out.txt"));
            Get<ListBox>(form, "listBox1").SelectedIndex = 1;
            // Choosing css switches to options2 even though the rows still name .txt files.
            Assert.Equal("-css-B-css-A", Join("out.css"));
            Assert.Equal(new[] { "TXT file saved successfully!", "CSS file saved successfully!" }, messages);
        }

        [Fact]
        public void HtmlJoin_PutsStylesAndBodiesInGridOrder_BetweenHeadAndTail()
        {
            // Style tags with attributes, BODY in upper case, and img tags in three spellings
            // (self-closed, open, and capitalized Img) must all be handled.
            Write("a.html", "<html><head>\n<style>\np{a}\n</style>\n</head>\n<body class=x>\nA <img src=i/>, <img src=j>.<Img src=k />\n</body></html>");
            Write("b.html", "<style type=t>p{b}</style><BODY>B</BODY>");
            Settings.Default.options3 = "<hr>";
            Settings.Default.options4 = "<head>[style]</head><body>";
            Settings.Default.options5 = "</body>";
            Start("html/htm", "a.html,b.html,", dir, style: true);
            // Each style's content is followed by "\r\n" inside one style element at [style]. Each
            // body's inner text, with its img tags removed, follows the "<hr>" separator: a gives
            // "\nA , .\n" and b gives "B".
            Assert.Equal("<head><style>\np{a}\n\r\np{b}\r\n</style></head><body><hr>\nA , .\n<hr>B</body>", Join("out.html"));

            Get<CheckBox>(form, "chkStyle").Checked = false;
            Get<CheckBox>(form, "chkImage").Checked = true;
            // With style off, [style] becomes nothing; with images on, the img tags stay as
            // written.
            Assert.Equal("<head></head><body><hr>\nA <img src=i/>, <img src=j>.<Img src=k />\n<hr>B</body>", Join("out2.html"));
        }

        [Fact]
        public void Join_IsRefusedWithNoFolderOrNoFiles()
        {
            Write("a.txt", "A");
            Start("txt", "a.txt,", ".......");
            // Refused because the folder is still the placeholder.
            Press("runJoinButton");
            Call(form, "setLastFiles", ",");
            Get<ToolStripStatusLabel>(form, "statusLabel1").Text = dir;
            // Refused because the list "," holds no files.
            Press("runJoinButton");
            Assert.Equal(new[] { "There are no files to join!", "There are no files to join!" }, messages);
            // Neither refusal writes an output file.
            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName));
        }
        #endregion

        #region Formation
        [Fact]
        public void SavedFormation_OpensBackIntoTheWindow()
        {
            string nfj = Path.Combine(dir, "f.nfj");
            Start("html/htm", "b.html,a.html,", dir, style: true);
            AnswerFile("saveFD", nfj);
            Press("saveFormationToolStripMenuItem");
            // A formation file has five lines: extension, file list, folder, then style and img
            // written as 1 or 0.
            Assert.Equal(new[] { "html/htm", "b.html,a.html,", dir, "1", "0" }, File.ReadAllLines(nfj));

            // Every part of the state is changed, so each assertion below can only pass if opening
            // the file restored it.
            Get<ListBox>(form, "listBox1").SelectedIndex = 2;
            Call(form, "setLastFiles", "x.txt,");
            Get<ToolStripStatusLabel>(form, "statusLabel1").Text = ".......";
            Get<CheckBox>(form, "chkStyle").Checked = false;
            Get<CheckBox>(form, "chkImage").Checked = true;
            AnswerFile("openFD", nfj);
            Press("openFormationToolStripMenuItem");
            Assert.Equal("html/htm", Get<ListBox>(form, "listBox1").SelectedItem);
            Assert.Equal(new[] { "b.html", "a.html" }, Files());
            Assert.Equal(dir, Get<ToolStripStatusLabel>(form, "statusLabel1").Text);
            Assert.True(Get<CheckBox>(form, "chkStyle").Checked);
            Assert.False(Get<CheckBox>(form, "chkImage").Checked);
        }
        #endregion

        #region Dialogs
        private void AnswerOptions(string txtSeparator, string button)
        {
            answers.Enqueue(f =>
            {
                // Box 0 is the TXT separator, options1; the button is chosen by its field name.
                Get<TextBox[]>(f, "optionBoxes")[0].Text = txtSeparator;
                Get<Button>(f, button).PerformClick();
            });
            Press("optionsToolStripMenuItem");
        }

        [Fact]
        public void Options_OkStoresWhatTheJoinUses_CancelKeepsIt()
        {
            Write("a.txt", "A");
            Settings.Default.options1 = "old";
            Start("txt", "a.txt,", dir);
            AnswerOptions("new", "okButton");
            Assert.Equal("new", Settings.Default.options1);
            AnswerOptions("other", "cancelButton");
            // Cancel closes without writing the box back, so the value stored by OK survives.
            Assert.Equal("new", Settings.Default.options1);
            // The join reads options1 again at join time, so the value edited in the dialog is
            // what gets written before "A".
            Assert.Equal("newA", Join("out.txt"));
        }

        [Fact]
        public void Info_ShowsTheVersion()
        {
            Start("txt", "", dir);
            string text = null;
            answers.Enqueue(f =>
            {
                text = Get<Label>(f, "infoLabel").Text;
                // Closing the dialog directly ends its modal loop, with no DialogResult needed.
                f.Close();
            });
            Press("infoToolStripMenuItem");
            // Application.ProductVersion reads this same attribute, so the label must contain it.
            string version = typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.Contains("Version " + version, text);
        }
        #endregion
    }
}
