/*
 * Drives the Editor and NewSession forms in process against a temporary SaveFolder. The tests
 * check the tree of profiles, loading of saves by the background loader, editing, sorting, saving
 * with backups, and the About and help wiring. The helpers reach private fields by reflection and
 * pump the Windows message loop by hand, because the forms run without Application.Run. The
 * assembly attribute runs tests one at a time, because they share the process-wide
 * Application.OpenForms list, and the About test expects that list to hold exactly one About.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MTDManager;
using MTDManager.Torvavia.PropComp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LotDSaveMan2.Tests {
    public class EditorTests {
        /// <summary>
        /// Searches child controls recursively and takes the first match. A wrong name throws
        /// IndexOutOfRangeException on the empty result, and a wrong type throws
        /// InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Show creates the window handles that the tree, grid and loader callbacks need; the
        /// caller disposes the returned form.
        /// </summary>
        private static Editor Open(SaveFolder saves) {
            // The same arrays Program.Main hands over once New Session closes.
            Editor editor = new Editor(saves.Programs.GetDirectories(), saves.Virtuals.GetDirectories());
            editor.Show();
            return editor;
        }

        /// <summary>
        /// Selects a profile node and pumps messages until the loader has reported every save.
        /// </summary>
        private static void Select(Editor editor, TreeNode node) {
            // loaderWorker is private, so reflection fetches it; renaming that field breaks every
            // test that uses Select.
            BackgroundWorker loader = (BackgroundWorker)typeof(Editor).GetField("loaderWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
            Find<TreeView>(editor, "treeView").SelectedNode = node;
            // Setting SelectedNode starts the load, and DoEvents delivers the worker's progress
            // and completion callbacks, which are posted to this thread, until IsBusy turns false.
            // The extra pass after the loop handles messages that those callbacks left queued.
            while (loader.IsBusy)
                Application.DoEvents();
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a button whose handler shows a message box, and closes the box with the answer.
        /// </summary>
        private static void ClickAndAnswer(Button button, DialogResult answer) {
            // PerformClick blocks in the modal loop of the dialog its handler opens. That loop
            // still dispatches timer messages, so Tick runs every 100 ms while the click is
            // pending and ends the dialog by setting DialogResult on the modal forms.
            using (Timer timer = new Timer()) {
                timer.Interval = 100;
                timer.Tick += (sender, e) => {
                    // ToArray copies the list first, because setting DialogResult closes a form
                    // and would change OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        form.DialogResult = answer;
                };
                timer.Start();
                // The using block disposes the timer once the click returns, so the timer cannot
                // answer a later dialog.
                button.PerformClick();
            }
        }

        private static void EditTitle(DataGridView grid, int row, string title) {
            // BeginEdit(true) opens the cell's editing control with its text selected. Assigning
            // Text and then calling EndEdit commits the value into the bound SaveFile's Title, as
            // typing would.
            grid.CurrentCell = grid.Rows[row].Cells["Title"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = title;
            grid.EndEdit();
        }

        private static string[] Titles(DataGridView grid) {
            // Reads rows in display order through DataBoundItem, so the result follows the grid's
            // current sort.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((SaveFile)r.DataBoundItem).Title).ToArray();
        }

        [Fact]
        public void NewSessionStartsWithTheDefaultPathsInItsBoxes() {
            using (NewSession session = new NewSession()) {
                session.Show();
                // The Program Files box must show the fixed default path and match prgmpath's
                // string form.
                Assert.Equal("C:\\Program Files\\Groove Games\\Land Of The Dead\\Saves", session.prgmpath_text.Text);
                Assert.Equal(session.prgmpath_text.Text, session.prgmpath.ToString());
                // Only the not-found prefix is checked, so the test expects the virtual store
                // folder to be absent on the machine running it.
                Assert.StartsWith("(Directory not found;", Find<TextBox>(session, "virtpath_text").Text);
            }
        }

        [Fact]
        public void TreeListsOnlyProfilesUnderTheirArea() {
            using (SaveFolder saves = new SaveFolder()) {
                saves.AddProfile(saves.Programs, "P1", "Alice");
                saves.AddSave(saves.Programs, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                saves.AddProfile(saves.Virtuals, "P2", "Bob");
                using (Editor editor = Open(saves)) {
                    TreeView tree = Find<TreeView>(editor, "treeView");
                    // S1 is a save folder in Program Files, yet only Alice appears under PF Saves,
                    // so save folders are not listed as profiles. Each area becomes its own root,
                    // Program Files first.
                    Assert.Equal(new[] { "PF Saves", "VS Saves" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("Alice", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                    Assert.Equal("Bob", tree.Nodes[1].Nodes.Cast<TreeNode>().Single().Text);
                }
            }
        }

        [Fact]
        public void SelectingAProfileLoadsItAndOnlyItsOwnSaves() {
            // Of the three saves, only S1 is Alice's in Program Files: S2 belongs to Bob, and S3,
            // though Alice's, is in the virtual store. The grid must therefore show just Bridge.
            using (SaveFolder saves = new SaveFolder()) {
                saves.AddProfile(saves.Programs, "P1", "Alice");
                saves.AddSave(saves.Programs, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                saves.AddSave(saves.Programs, "S2", "Bob", "Farm", "L05-02:00:00-Q");
                saves.AddSave(saves.Virtuals, "S3", "Alice", "Elsewhere", "L01-00:10:05-A");
                saves.AddProfile(saves.Programs, "P2", "Bob");
                using (Editor editor = Open(saves)) {
                    TreeView tree = Find<TreeView>(editor, "treeView");
                    TreeNode[] nodes = tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
                    // Bob's load is still running when Alice is selected.
                    tree.SelectedNode = nodes.Single(n => n.Text == "Bob");
                    // Select waits until the loader is idle, so both grids must reflect the last
                    // selection, Alice, and not Bob's earlier load.
                    Select(editor, nodes.Single(n => n.Text == "Alice"));
                    Assert.Equal("Alice", ((Profile)Find<PropertyGrid>(editor, "profileProperties").SelectedObject).Name);
                    DataGridView grid = Find<DataGridView>(editor, "DataGV");
                    Assert.Equal(new[] { "Bridge" }, Titles(grid));
                    // The value comes from the time piece of S1's container name, L03-01:22:45-A.
                    Assert.Equal("01:22:45", grid.Rows[0].Cells["TimeInGame"].Value);
                    // Once the load finishes, the bar ends at 100.
                    Assert.Equal(100, Find<ProgressBar>(editor, "loadingBar").Value);
                }
            }
        }

        [Fact]
        public void VirtualStoreProfilesOpenWhenProgramFilesHasNoFolders() {
            using (SaveFolder saves = new SaveFolder()) {
                saves.AddProfile(saves.Virtuals, "P1", "Alice");
                saves.AddSave(saves.Virtuals, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                using (Editor editor = Open(saves)) {
                    // With no folders in Program Files, the tree holds one root, VS Saves, and its
                    // profile still loads its save.
                    TreeNode root = Find<TreeView>(editor, "treeView").Nodes.Cast<TreeNode>().Single();
                    Assert.Equal("VS Saves", root.Text);
                    Select(editor, root.Nodes[0]);
                    Assert.Equal(new[] { "Bridge" }, Titles(Find<DataGridView>(editor, "DataGV")));
                }
            }
        }

        [Fact]
        public void SavingTheSelectedProfileWritesItsFolderWithABackup() {
            using (SaveFolder saves = new SaveFolder()) {
                string dir = saves.AddProfile(saves.Programs, "P1", "Alice");
                using (Editor editor = Open(saves)) {
                    Select(editor, Find<TreeView>(editor, "treeView").Nodes[0].Nodes[0]);
                    Profile profile = (Profile)Find<PropertyGrid>(editor, "profileProperties").SelectedObject;
                    // AddProfile wrote DIFFLEVEL=1, so setting 2 makes the change visible in the
                    // file.
                    profile.Difficulty = 2;
                    // The profile stays in the property grid when its root is selected.
                    Find<TreeView>(editor, "treeView").SelectedNode = Find<TreeView>(editor, "treeView").Nodes[0];
                    ClickAndAnswer(Find<Button>(editor, "saveprof"), DialogResult.OK);
                    // Saving writes DIFFLEVEL=2 to meta.mtd and keeps the previous content in
                    // meta.mtd.bak, which is still at DIFFLEVEL=1.
                    Assert.Contains("DIFFLEVEL=2", File.ReadAllLines(Path.Combine(dir, "meta.mtd")));
                    Assert.Contains("DIFFLEVEL=1", File.ReadAllLines(Path.Combine(dir, "meta.mtd.bak")));
                    Directory.Delete(dir, true);
                    // With the profile's folder removed, composeProfile reports failure by
                    // returning false.
                    Assert.False(new MTDSystems().composeProfile(profile));
                }
            }
        }

        [Fact]
        public void EditedSavesAreWrittenByTheSaveButton() {
            using (SaveFolder saves = new SaveFolder()) {
                saves.AddProfile(saves.Programs, "P1", "Alice");
                saves.AddSave(saves.Programs, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                // dir is S2's folder, the save titled Alley.
                string dir = saves.AddSave(saves.Programs, "S2", "Alice", "Alley", "L01-00:10:05-A");
                using (Editor editor = Open(saves)) {
                    Select(editor, Find<TreeView>(editor, "treeView").Nodes[0].Nodes[0]);
                    DataGridView grid = Find<DataGridView>(editor, "DataGV");
                    // Ascending by title gives Alley, Bridge, so row 0 is Alley and becomes
                    // Tunnel, and the button then counts one pending change.
                    grid.Sort(grid.Columns["Title"], ListSortDirection.Ascending);
                    EditTitle(grid, 0, "Tunnel");
                    Button saveSaves = Find<Button>(editor, "saveSaves");
                    Assert.Equal("Save changes to 1 saves", saveSaves.Text);
                    // The edited save moves to the second row.
                    grid.Sort(grid.Columns["Title"], ListSortDirection.Ascending);
                    saveSaves.PerformClick();
                    Assert.Equal("Saved 1 save(s).", saveSaves.Text);
                    // After the save, meta.mtd holds the new title and meta.mtd.bak holds the old
                    // one.
                    Assert.Contains("TITLE=Tunnel", File.ReadAllLines(Path.Combine(dir, "meta.mtd")));
                    Assert.Contains("TITLE=Alley", File.ReadAllLines(Path.Combine(dir, "meta.mtd.bak")));
                    // A save whose folder is gone is not counted as saved.
                    EditTitle(grid, 1, "Cellar");
                    Directory.Delete(dir, true);
                    // ClickAndAnswer is used here because this failure path is expected to open a
                    // dialog; the saved count stays at 0.
                    ClickAndAnswer(saveSaves, DialogResult.OK);
                    Assert.Equal("Saved 0 save(s).", saveSaves.Text);
                }
            }
        }

        [Fact]
        public void SortingAColumnOrdersTheSavesBothWays() {
            using (SaveFolder saves = new SaveFolder()) {
                saves.AddProfile(saves.Programs, "P1", "Alice");
                saves.AddSave(saves.Programs, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                saves.AddSave(saves.Programs, "S2", "Alice", "Alley", "L01-00:10:05-A");
                saves.AddSave(saves.Programs, "S3", "Alice", "Church", "L05-02:00:00-Q");
                using (Editor editor = Open(saves)) {
                    Select(editor, Find<TreeView>(editor, "treeView").Nodes[0].Nodes[0]);
                    DataGridView grid = Find<DataGridView>(editor, "DataGV");
                    grid.Sort(grid.Columns["Title"], ListSortDirection.Ascending);
                    // Ascending by title gives Alley, Bridge, Church.
                    Assert.Equal(new[] { "Alley", "Bridge", "Church" }, Titles(grid));
                    // The time strings are zero-padded, so descending order runs 02:00:00,
                    // 01:22:45, 00:10:05 and yields Church, Bridge, Alley.
                    grid.Sort(grid.Columns["TimeInGame"], ListSortDirection.Descending);
                    Assert.Equal(new[] { "Church", "Bridge", "Alley" }, Titles(grid));
                }
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(SaveFile));
                PropertyComparer<SaveFile> comparer = new PropertyComparer<SaveFile>(properties["Title"], ListSortDirection.Ascending);
                // This call replaces the Title ascending setup, so the comparer now orders by
                // IsAutoSave descending. An autosave must come before a fresh SaveFile, which
                // gives a negative result.
                comparer.SetPropertyAndDirection(properties["IsAutoSave"], ListSortDirection.Descending);
                SaveFile autosave = new SaveFile();
                autosave.IsAutoSave = true;
                Assert.True(comparer.Compare(autosave, new SaveFile()) < 0);
            }
        }

        [Fact]
        public void DeletingASaveRemovesItsFolder() {
            using (SaveFolder saves = new SaveFolder()) {
                string dir = saves.AddSave(saves.Programs, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                // The Yes branch of Delete, without its question.
                new MTDSystems().removeSaveFile(new MTDSystems().parseSaveFile(dir));
                // The whole folder, Save.usa included, must be gone.
                Assert.False(Directory.Exists(dir));
            }
        }

        [Fact]
        public void AboutOpensFromTheHelpMenu() {
            using (SaveFolder saves = new SaveFolder())
            using (Editor editor = Open(saves)) {
                MenuStrip menu = Find<MenuStrip>(editor, "menuStrip1");
                ToolStripMenuItem help = (ToolStripMenuItem)menu.Items["helpToolStripMenuItem"];
                // PerformClick returns while About is still open, so About must be shown
                // modelessly, and OpenForms then holds exactly one About.
                help.DropDownItems["aboutToolStripMenuItem"].PerformClick();
                About about = Application.OpenForms.OfType<About>().Single();
                Assert.True(about.Visible);
                // Closing About here keeps it out of any later OpenForms lookup.
                about.Close();
            }
        }

        [Fact]
        public void HelpNamesTheCompiledHelpFileShippedWithTheProgram() {
            using (SaveFolder saves = new SaveFolder())
            using (Editor editor = Open(saves)) {
                // helpProvider is private, and its HelpNamespace is a path relative to the
                // program's base directory.
                HelpProvider help = (HelpProvider)typeof(Editor).GetField("helpProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, help.HelpNamespace);
                // The first four bytes must read ITSF, the signature at the start of a compiled
                // HTML Help file.
                Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
            }
        }
    }
}
