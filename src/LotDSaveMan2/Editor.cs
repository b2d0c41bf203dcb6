/*
 * Lists game profiles from two save locations in a tree and loads the selected profile's saves
 * into a sortable, editable grid. The constructor receives the subfolders of each location.
 * Editor_Load builds one root per location, and CollectProfiles attaches a parsed Profile to a
 * child node for each profile folder. Selecting a node starts loaderWorker, which scans the
 * folders off the UI thread and hands each matching save back through progress reports, so it is
 * added to savefiles on the UI thread. Grid edits are queued in savestocompose until saveSaves
 * writes them; deletions remove the save at once through mtdsys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MTDManager;
using MTDManager.Torvavia.SortBindList;

namespace LotDSaveMan2 {
    public partial class Editor : Form {
        /// <summary>
        /// mtdsys does every profile and save parse, write and removal in this form.
        /// </summary>
        private MTDSystems mtdsys = new MTDSystems();
        private List<Profile> profiles = new List<Profile>();
        /// <summary>
        /// This is the grid's data source, so adding or removing items here adds or removes grid
        /// rows. It is cleared before each load starts.
        /// </summary>
        private SortableBindingList<SaveFile> savefiles = new SortableBindingList<SaveFile>();
        /// <summary>
        /// Each entry is one subfolder of a save location, which may hold either a profile or a
        /// save.
        /// </summary>
        private DirectoryInfo[] programdirs;
        private DirectoryInfo[] virtualdirs;
        /// <summary>
        /// Saves edited in the grid and not yet written. DataGV_CellEndEdit keeps it free of
        /// duplicates, and saveSaves_Click empties it.
        /// </summary>
        private List<SaveFile> savestocompose = new List<SaveFile>();

        public Editor(DirectoryInfo[] prgmdirs, DirectoryInfo[] virtdirs) {
            programdirs = prgmdirs;
            virtualdirs = virtdirs;
            InitializeComponent();
            // Column generation is off so that only the designer's columns appear, bound to
            // SaveFile properties through their DataPropertyName.
            DataGV.AutoGenerateColumns = false;
            DataGV.DataSource = savefiles;
        }

        private void Editor_Load(object sender, EventArgs e) {
            // The PF root node is added before the VS root, which is why CollectProfiles uses
            // Nodes[0] for PF. The VS profiles go under the last root added, which is Nodes[0]
            // when there are no PF folders.
            if (programdirs.Length > 0) {
                treeView.Nodes.Add("PF Saves");
                CollectProfiles("PF");
            }
            if (virtualdirs.Length > 0) {
                treeView.Nodes.Add("VS Saves");
                CollectProfiles("VS");
            }
        }

        /// <summary>
        /// Any location other than "PF" scans virtualdirs. A folder is treated as a profile when
        /// its first .mtd file contains the text "DATATYPE=PROFILE"; the file is read in full just
        /// for this test.
        /// </summary>
        private void CollectProfiles(string location) {
            if (location == "PF") {
                foreach (DirectoryInfo prdir in programdirs) {
                    FileInfo profiletest = prdir.GetFiles("*.mtd")[0];
                    StreamReader test = new StreamReader(profiletest.FullName);
                    bool isprofile = test.ReadToEnd().Contains("DATATYPE=PROFILE");
                    // Closed at once: an open reader keeps the file from being saved later.
                    test.Close();
                    if (isprofile) {
                        Profile prof = mtdsys.parseProfile(profiletest.DirectoryName);
                        TreeNode node = treeView.Nodes[0].Nodes.Add(profiletest.Directory.Name, prof.Name);
                        node.Name = profiletest.Directory.Name;
                        node.Tag = prof;

                    }
                }
            } else {
                foreach (DirectoryInfo vsdir in virtualdirs) {
                    FileInfo profiletest = vsdir.GetFiles("*.mtd")[0];
                    StreamReader test = new StreamReader(profiletest.FullName);
                    bool isprofile = test.ReadToEnd().Contains("DATATYPE=PROFILE");
                    test.Close();
                    if (isprofile) {
                        Profile prof = mtdsys.parseProfile(profiletest.DirectoryName);
                        // The last root is the one Editor_Load has just added before calling this
                        // method.
                        TreeNode node = treeView.Nodes[treeView.Nodes.Count - 1].Nodes.Add(profiletest.Directory.Name, prof.Name);
                        node.Name = profiletest.Directory.Name;
                        node.Tag = prof;

                    }
                }
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
            // The root nodes have no Tag, so selecting them does nothing. A load still running
            // is left to finish; its completed handler then loads the profile selected now.
            if (e.Node.Tag != null) {
                Profile selprof = (Profile)e.Node.Tag;
                // The grid edits the Profile object itself; nothing is written until saveprof is
                // clicked.
                profileProperties.SelectedObject = selprof;
                saveprof.Enabled = true;
                if (!loaderWorker.IsBusy) {
                    savefiles.Clear();
                    // The Profile is passed as the argument and comes back as the result, so the
                    // completed handler can tell whether the selection changed during the load.
                    loaderWorker.RunWorkerAsync(selprof);
                }
            }
        }

        private void saveprof_Click(object sender, EventArgs e) {
            // The profile in the property grid, which stays there when a root node is selected.
            if (mtdsys.composeProfile((Profile)profileProperties.SelectedObject))
                MessageBox.Show("The profile has been saved, with a backup copy alongside it.");
            else
                MessageBox.Show("Unable to save the profile.");
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls; found saves travel back only through
        /// ReportProgress.
        /// </summary>
        private void loaderWorker_DoWork(object sender, DoWorkEventArgs e) {
            Profile prof = (Profile)e.Argument;
            e.Result = prof;
            int i = 0;
            // The folder set is chosen from the profile's own path: VirtualStore profiles only see
            // VirtualStore saves.
            if (prof.Directory.Contains("VirtualStore")) {
                foreach (DirectoryInfo saveloc in virtualdirs) {
                    i++;
                    // Integer percentage after each folder; with 3 folders this gives 33, 66, then
                    // 100.
                    loaderWorker.ReportProgress(i * 100 / virtualdirs.Length);
                    List<string> contfiles = new List<string>();
                    foreach (FileInfo fi in saveloc.GetFiles()) {
                        contfiles.Add(fi.Name);
                    }
                    // A folder is taken as a save only when both file names match exactly.
                    if (contfiles.Contains("meta.mtd") && contfiles.Contains("Save.usa")) {
                        SaveFile save = mtdsys.parseSaveFile(saveloc.FullName);
                        // Saves belong to the profile whose Name equals the save's Owner string
                        // exactly.
                        if (save.Owner == prof.Name)
                            loaderWorker.ReportProgress(i * 100 / virtualdirs.Length, save);
                    }
                }
            } else {
                foreach (DirectoryInfo saveloc in programdirs) {
                    i++;
                    loaderWorker.ReportProgress(i * 100 / programdirs.Length);
                    List<string> contfiles = new List<string>();
                    foreach (FileInfo fi in saveloc.GetFiles()) {
                        contfiles.Add(fi.Name);
                    }
                    if (contfiles.Contains("meta.mtd") && contfiles.Contains("Save.usa")) {
                        SaveFile save = mtdsys.parseSaveFile(saveloc.FullName);
                        if (save.Owner == prof.Name)
                            loaderWorker.ReportProgress(i * 100 / programdirs.Length, save);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. A report with a save as its state repeats the current percentage
        /// and also adds that save to the grid.
        /// </summary>
        private void loaderWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            loadingBar.Value = e.ProgressPercentage;
            if(e.UserState != null)
                savefiles.Add((SaveFile)e.UserState);
        }

        private void loaderWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Error is checked first because reading Result after a failed run throws.
            if (e.Error != null) {
                MessageBox.Show("Unable to load all saves: " + e.Error.Message);
            } else if (e.Result != profileProperties.SelectedObject) {
                // Another profile was selected during the load.
                savefiles.Clear();
                // The worker is no longer busy by the time this handler runs, so it can be
                // restarted from here.
                loaderWorker.RunWorkerAsync(profileProperties.SelectedObject);
            }
        }

        /// <summary>
        /// Edits are tracked by save, not by row index, so sorting, deleting rows or selecting
        /// another profile afterwards does not change which saves are written.
        /// </summary>
        private void DataGV_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // The row is mapped to its bound object, so a sorted grid still yields the right save.
            SaveFile edited = (SaveFile)DataGV.Rows[e.RowIndex].DataBoundItem;
            if (!savestocompose.Contains(edited))
                savestocompose.Add(edited);

            if (savestocompose.Count > 0) {
                saveSaves.Text = "Save changes to " + savestocompose.Count + " saves";
                saveSaves.Enabled = true;
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. The save is removed from the grid
        /// and its files are removed through mtdsys; a save already queued in savestocompose stays
        /// queued.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult r = MessageBox.Show("Are you sure you want to permenantly delete the selected " + DataGV.SelectedRows.Count + " save(s)?", "Confirm Save Deleteion", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes) {
                foreach (DataGridViewRow row in DataGV.SelectedRows) {
                    SaveFile save = (SaveFile)row.DataBoundItem;
                    savefiles.Remove(save);
                    mtdsys.removeSaveFile(save);
                }
            }
        }

        /// <summary>
        /// Application.Exit ends the editor's message loop, and Main then returns.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult r = MessageBox.Show("Are you sure you want to quit? Any unsaved changed will not be saved.", "Quit?", MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes) {
                Application.Exit();
            }
        }

        private void saveSaves_Click(object sender, EventArgs e) {
            int fails = 0;
            foreach (SaveFile save in savestocompose) {
                // A save that cannot be written, such as one whose folder is deleted, counts as
                // a failure.
                if (!mtdsys.composeSaveFile(save))
                    fails++;
            }
            if(fails > 0)
                MessageBox.Show("Unable to save " + fails + " saves. (This is most likely due to some being deleted.)");
            // The count of saves written is the queue length minus the failures, for example 5
            // queued with 2 failing shows "Saved 3 save(s)." Failed saves are dropped from the
            // queue too.
            saveSaves.Text = "Saved " + (savestocompose.Count-fails) + " save(s).";
            saveSaves.Enabled = false;
            savestocompose.Clear();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            About aboutbox = new About();
            // Shown modeless, so the editor stays usable while it is open.
            aboutbox.Show();
        }

        private void tsm_Help_Click(object sender, EventArgs e) {
            Help.ShowHelp(this, helpProvider.HelpNamespace);
        }
    }
}
