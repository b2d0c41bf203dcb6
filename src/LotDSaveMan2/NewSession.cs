/*
 * Asks for the two save locations before the editor opens. The program-files path comes from the
 * text box, and the VirtualStore path is built from the current user name; typing a path or
 * browsing replaces the matching DirectoryInfo field. Continue counts the subfolders of both
 * locations and, once confirmed, closes the form with DialogResult.OK. Program then reads both
 * public fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace LotDSaveMan2 {
    public partial class NewSession : Form {
        public DirectoryInfo prgmpath;
        /// <summary>
        /// Built under C:\Users for the current user. It is only used later if the folder exists.
        /// </summary>
        public DirectoryInfo virtpath = new DirectoryInfo("C:\\Users\\" + Environment.UserName + "\\AppData\\Local\\VirtualStore\\Program Files\\Groove Games\\Land Of The Dead\\Saves");

        public NewSession() {
            InitializeComponent();
        }

        private void NewSession_Load(object sender, EventArgs e) {
            prgmpath = new DirectoryInfo(prgmpath_text.Text);
            if (virtpath.Exists) {
                virtpath_text.Text = virtpath.ToString();
            } else {
                // virtpath keeps its missing default here; only the text box shows the message.
                virtpath_text.Text = "(Directory not found; either you are not using Windows Vista or up, or you have not saved a game running in standard-user privelages yet)";
            }
        }

        /// <summary>
        /// Runs once when focus leaves the text box, not on each keystroke. A bad path is only
        /// reported and is still stored.
        /// </summary>
        private void prgmpath_text_Leave(object sender, EventArgs e) {
            prgmpath = new DirectoryInfo(prgmpath_text.Text);
            if (!prgmpath.Exists) {
                MessageBox.Show("Program files path: Invalid path entered!");
            }
        }

        /// <summary>
        /// The dialog's result is not checked, so after Cancel the preset path is still copied into
        /// the text box and the field.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            FolderBrowserDialog d = new FolderBrowserDialog();
            d.Description = "Select where Saves folder is located, by default in the LotD program files folder.";
            d.RootFolder = Environment.SpecialFolder.ProgramFiles;
            d.SelectedPath = "C:\\Program Files\\Groove Games\\Land Of The Dead\\Saves";
            d.ShowDialog();

            prgmpath_text.Text = d.SelectedPath;
            prgmpath = new DirectoryInfo(d.SelectedPath);
        }

        private void virtpath_text_Leave(object sender, EventArgs e) {
            virtpath = new DirectoryInfo(virtpath_text.Text);
            if (!virtpath.Exists) {
                MessageBox.Show("VirtualStore path: Invalid path entered!");
            }
        }

        /// <summary>
        /// The preset is the current virtpath, so Cancel leaves the location as it was.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            FolderBrowserDialog d = new FolderBrowserDialog();
            d.Description = "Select where VirtualStore Saves folder is located, by default in the LotD program files folder, in your VirtualStore folder.";
            d.RootFolder = Environment.SpecialFolder.LocalApplicationData;
            d.SelectedPath = virtpath.ToString();
            d.ShowDialog();

            virtpath_text.Text = d.SelectedPath;
            virtpath = new DirectoryInfo(d.SelectedPath);
        }

        private void cont_Click(object sender, EventArgs e) {
            DirectoryInfo[] prgmdirs = prgmpath.GetDirectories();
            // A missing VirtualStore folder counts as zero subfolders instead of being listed.
            DirectoryInfo[] virtdirs = virtpath.Exists ? virtpath.GetDirectories() : new DirectoryInfo[0];
            DialogResult r = MessageBox.Show("Found: " + prgmdirs.Length + " saves/profiles in the Program Files area, and\n" +
                                             virtdirs.Length + " saves/profiles in the VirtualStore area.\nEverything check out, boss?", "Just checking...", MessageBoxButtons.YesNo);

            // Answering No leaves the form open so the paths can be changed.
            if (r == DialogResult.Yes) {
                // The form runs through Application.Run, not ShowDialog, so setting DialogResult
                // does not close it; Close is still needed, and Program reads the value
                // afterwards.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
