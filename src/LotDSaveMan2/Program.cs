/*
 * Runs the NewSession form in its own message loop and, only if it closed with OK, opens the
 * editor in a second loop.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LotDSaveMan2 {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NewSession newsession = new NewSession();
            Application.Run(newsession);
            if (newsession.DialogResult == DialogResult.OK) {
                // The subfolders are listed again here rather than reused from Continue; a missing
                // VirtualStore location gives an empty array.
                Editor e = new Editor(newsession.prgmpath.GetDirectories(), newsession.virtpath.Exists ? newsession.virtpath.GetDirectories() : new DirectoryInfo[0]);
                newsession.Dispose();
                Application.Run(e);
            }
        }
    }
}
