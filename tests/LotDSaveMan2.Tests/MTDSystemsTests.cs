/*
 * Checks that MTDSystems parses the meta.mtd files written by SaveFolder into Profile and SaveFile
 * objects and composes them back to identical lines. It also covers how SaveFile derives Gametime
 * from its container name and the null result for a folder without meta.mtd.
 */
using System.IO;
using MTDManager;
using Xunit;

namespace LotDSaveMan2.Tests {
    public class MTDSystemsTests {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own MTDSystems.
        /// </summary>
        private readonly MTDSystems mtdsys = new MTDSystems();

        [Fact]
        public void ProfileIsReadAndWrittenBackLineForLine() {
            using (SaveFolder saves = new SaveFolder()) {
                string dir = saves.AddProfile(saves.Programs, "P1", "Alice");
                string[] original = File.ReadAllLines(Path.Combine(dir, "meta.mtd"));
                Profile profile = mtdsys.parseProfile(dir);
                // Weirdnumber comes from the bare first line, which AddProfile writes as 2.
                Assert.Equal(2, profile.Weirdnumber);
                Assert.Equal("PROFILE", profile.Datatype);
                Assert.Equal(4.25, profile.MouseSensitivty);
                Assert.True(profile.Subtitles);
                Assert.False(profile.Vibration);
                // Writing back unchanged values must reproduce the file exactly, with the same
                // lines in the same order.
                mtdsys.composeProfile(profile);
                Assert.Equal(original, File.ReadAllLines(Path.Combine(dir, "meta.mtd")));
            }
        }

        [Fact]
        public void SaveIsReadAndWrittenBackLineForLine() {
            using (SaveFolder saves = new SaveFolder()) {
                string dir = saves.AddSave(saves.Programs, "S1", "Alice", "Bridge", "L03-01:22:45-A");
                string[] original = File.ReadAllLines(Path.Combine(dir, "meta.mtd"));
                SaveFile save = mtdsys.parseSaveFile(dir);
                Assert.Equal("Alice", save.Owner);
                // The flags come from QUICKSAVE=True and AUTOSAVE=False in the file AddSave
                // writes.
                Assert.True(save.IsQuickSave);
                Assert.False(save.IsAutoSave);
                mtdsys.composeSaveFile(save);
                Assert.Equal(original, File.ReadAllLines(Path.Combine(dir, "meta.mtd")));
            }
        }

        [Fact]
        public void GametimeIsTheTimePieceOfTheContainerName() {
            SaveFile save = new SaveFile();
            save.FullName = "L03-01:22:45-A";
            Assert.Equal("01:22:45", save.Gametime);
            save.FullName = "L04-A";
            // L04-A has no time piece, so Gametime keeps the value taken from the earlier name
            // instead of changing.
            Assert.Equal("01:22:45", save.Gametime);
        }

        [Fact]
        public void AFolderWithoutMetaFileParsesToNull() {
            using (SaveFolder saves = new SaveFolder()) {
                // The empty Programs folder has no meta.mtd, so both parsers return null.
                Assert.Null(mtdsys.parseProfile(saves.Programs.FullName));
                Assert.Null(mtdsys.parseSaveFile(saves.Programs.FullName));
            }
        }
    }
}
