/*
 * Builds a temporary root with Program Files and VirtualStore save areas, writes profile and save
 * folders holding meta.mtd lines, and returns each folder's path. Dispose removes the whole tree,
 * so tests wrap it in using.
 */
using System;
using System.IO;

namespace LotDSaveMan2.Tests {
    /// <summary>
    /// A throwaway saves folder of meta.mtd files, laid out as the game writes it.
    /// </summary>
    class SaveFolder : IDisposable {
        /// <summary>
        /// A 32-hex-digit GUID name keeps each instance's root apart from other instances and runs.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly DirectoryInfo Programs;
        public readonly DirectoryInfo Virtuals;

        public SaveFolder() {
            Programs = Directory.CreateDirectory(Path.Combine(root, "Program Files", "Saves"));
            Virtuals = Directory.CreateDirectory(Path.Combine(root, "VirtualStore", "Saves"));
        }

        public string AddProfile(DirectoryInfo area, string folder, string name) {
            // The bare first line is 2 for a profile and 1 for a save, and the KEY=value lines
            // follow it.
            return Write(area, folder, "2", "CONTAINERNAME=" + name, "DATATYPE=PROFILE", "DIFFLEVEL=1",
                         "SENSITIVITY=4.25", "SUBTITLES=True", "VIBRATION=False", "VOICEMASKING=True");
        }

        public string AddSave(DirectoryInfo area, string folder, string owner, string title, string containername) {
            string dir = Write(area, folder, "1", "AUTOSAVE=False", "CONTAINERNAME=" + containername, "DATATYPE=SAVEGAME",
                               "OWNER=" + owner, "QUICKSAVE=True", "TITLE=" + title);
            // Each save also gets an empty Save.usa beside its meta.mtd.
            File.WriteAllText(Path.Combine(dir, "Save.usa"), "");
            return dir;
        }

        private static string Write(DirectoryInfo area, string folder, params string[] lines) {
            // CreateDirectory also succeeds when the folder already exists, and WriteAllLines then
            // overwrites its meta.mtd.
            string dir = Directory.CreateDirectory(Path.Combine(area.FullName, folder)).FullName;
            File.WriteAllLines(Path.Combine(dir, "meta.mtd"), lines);
            return dir;
        }

        public void Dispose() {
            // The recursive delete removes both areas and every folder under them.
            Directory.Delete(root, true);
        }
    }
}
