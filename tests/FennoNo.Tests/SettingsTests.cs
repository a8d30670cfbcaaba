/*
 * Checks that each settings editor opened from Main's menus writes a file that the program then
 * reads back. The cases are the HTML program that Help launches, a config value, the external
 * system key and IV, the About and Donate texts, and the removal of per-extension temp files. Each
 * test does its UI work inside Ui.Run and reads the setting file before changing it, so its
 * finally block can write the text back and restore any Globals field the test changed. SaveLine
 * is the one shared path into an editor.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FennoNo.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Signs in as maria, opens the editor T from its Settings menu, sets the line that sits
        /// offset lines below each header to its value (header, value pairs) and saves.
        /// </summary>
        static void SaveLine<T>(string menu, int offset, params string[] headerValue) where T : Form
        {
            // Login returns null when no Main window opened, and the assertion message then lists
            // every message-box text recorded so far, which is where a refused sign-in explains
            // itself.
            Main main = Ui.Login("maria", "maria2026");
            Assert.True(main != null, string.Join("\n", Ui.Messages));
            Ui.Menu(main, menu);
            T form = Ui.Open<T>();
            TextBox box = Ui.Get<TextBox>(form, "textBox1");
            // Each header must match a whole line of the editor text; the value replaces the line
            // offset below it, so offset 2 writes the second line under the header.
            string[] lines = box.Lines;
            for (int i = 0; i < headerValue.Length; i += 2)
                lines[Array.IndexOf(lines, headerValue[i]) + offset] = headerValue[i + 1];
            // Lines hands back a separate array, so the edits reach the box only when the array is
            // assigned back.
            box.Lines = lines;
            Ui.Click(form, "buttonSave");
            // The save handler reports success in a message box, which Ui answers and records in
            // Messages.
            Assert.Contains("The file was saved.", Ui.Messages);
        }

        [Fact]
        public void MimeProgramForHtmlIsWhatHelpStarts()
        {
            string tmp = Path.GetTempPath();
            // A fresh GUID keeps this run's script and output file apart from any other run's.
            string id = Guid.NewGuid().ToString("N");
            string script = Path.Combine(tmp, "fennonohelp" + id + ".sh"), args = Path.Combine(tmp, "fennonohelp" + id + ".txt");
            string mime = null, original = null, help = null;
            try
            {
                // The script echoes whatever arguments it is started with into the .txt file,
                // which shows what the program passed to the HTML program.
                File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > " + args + "\n");
                // The script is made executable, and the test waits for chmod to finish before the
                // script path is saved as a program.
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                Ui.Run(() =>
                {
                    // These are read inside Ui.Run because the UI thread first points the Globals
                    // paths at the test folder.
                    mime = Globals.FileMime;
                    original = File.ReadAllText(mime);
                    help = "file://" + Globals.FileHelp;
                    SaveLine<FileMime>("editMimeFileToolStripMenuItem", 1, "[.html]", script);
                    // The saved program must come back as the one retFileExe returns for ".html".
                    Assert.Equal(script, Program.retFileExe(null, EventArgs.Empty, ".html"));
                    Ui.Menu(Ui.Open<Main>(), "helpToolStripMenuItem");
                });
                // The script runs in its own process, so the test polls for up to 100 × 100 ms =
                // 10 s for its output, then waits 200 ms more so the write has finished.
                for (int i = 0; i < 100 && !File.Exists(args); i++) Thread.Sleep(100);
                Thread.Sleep(200);
                // Trim drops the newline that echo appends.
                Assert.Equal(help, File.ReadAllText(args).Trim());
            }
            finally
            {
                // A null original means the read failed before anything was changed, so there is
                // nothing to write back.
                if (original != null) File.WriteAllText(mime, original);
                File.Delete(script);
                File.Delete(args);
            }
        }

        [Fact]
        public void BannerSettingSavedIsReadByFileConfigRead()
        {
            string config = null, original = null, banner = null;
            try
            {
                Ui.Run(() =>
                {
                    config = Globals.FileConfig;
                    original = File.ReadAllText(config);
                    banner = Globals.AdvertisingBannerLoad;
                    SaveLine<FileConfig>("editConfigFileToolStripMenuItem", 1, "[AdvertisingBannerLoad (Yes, No, Cancel)]", "no");
                    // The test re-reads the config so the saved "no" must come through
                    // fileConfigRead into the global.
                    Assert.True(Program.fileConfigRead(null, EventArgs.Empty));
                    Assert.Equal("no", Globals.AdvertisingBannerLoad);

                    // A cluster list without its END line ends with the file.
                    File.WriteAllText(config, File.ReadAllText(config).Replace("END", ""));
                    // The list is emptied so the assertion sees only what this second read adds.
                    Globals.AppIDList.Clear();
                    Assert.True(Program.fileConfigRead(null, EventArgs.Empty));
                    Assert.Equal(new[] { "1" }, Globals.AppIDList);
                });
            }
            finally
            {
                if (original != null) File.WriteAllText(config, original);
                // The global is restored because fileConfigRead overwrote it from the edited file.
                Globals.AdvertisingBannerLoad = banner;
            }
        }

        [Fact]
        public void ExternalKeySavedIsLoadedBySystemFile()
        {
            string system = null, original = null, key = null, iv = null;
            // A GUID in "N" form is 32 hex digits, and its first 16 make the IV, matching the
            // lengths the two headers ask for.
            string newKey = Guid.NewGuid().ToString("N").ToUpper(), newIV = newKey.Substring(0, 16);
            try
            {
                Ui.Run(() =>
                {
                    system = Globals.FileSystem;
                    original = File.ReadAllText(system);
                    key = Globals.PrivateKeySystemExternal;
                    iv = Globals.PrivateIVSystemExternal;
                    // In this editor each value sits two lines below its header, hence offset 2.
                    SaveLine<KeyCripthography>("editKeyCripthographyToolStripMenuItem", 2, "[KeySystem(32 char)]", newKey, "[IVSystem(16 char)]", newIV);
                    Assert.True(Program.LoadSystemFile(null, EventArgs.Empty));
                    Assert.Equal(newKey, Globals.PrivateKeySystemExternal);
                    Assert.Equal(newIV, Globals.PrivateIVSystemExternal);
                });
            }
            finally
            {
                if (original != null) File.WriteAllText(system, original);
                // The loaded key and IV stay in Globals after the test, so they are put back by
                // hand.
                Globals.PrivateKeySystemExternal = key;
                Globals.PrivateIVSystemExternal = iv;
            }
        }

        [Fact]
        public void AboutAndDonateShowTheirText()
        {
            Ui.Run(() =>
            {
                Main main = Ui.Login("maria", "maria2026");
                Ui.Menu(main, "aboutToolStripMenuItem");
                Ui.Menu(main, "donateToolStripMenuItem");
                // Open picks the last open form of the type, which is the window the menu just
                // opened.
                Assert.Contains(Globals.ApplicationFennoNoCurrentVersion, Ui.Get<Label>(Ui.Open<About>(), "label1").Text);
                Assert.Contains(Globals.ApplicationID, Ui.Get<Label>(Ui.Open<About>(), "label2").Text);
                Assert.Contains("donation", Ui.Get<Label>(Ui.Open<Donate>(), "label1").Text);
            });
        }

        [Fact]
        public void TempFilesOfMimeExtensionsAreDeleted()
        {
            Ui.Run(() =>
            {
                // Each "[.ext]" header maps to a temp path built from "temp" plus the lower-cased
                // extension: "[.PDF]" trims to ".PDF" and becomes PathFennoNoTemp + "temp.pdf".
                string[] temps = File.ReadAllLines(Globals.FileMime).Where(l => l.StartsWith("["))
                    .Select(l => Globals.PathFennoNoTemp + "temp" + l.Trim('[', ']').ToLower()).ToArray();
                // The test requires a pdf entry, so the deletion check below cannot pass on an
                // empty list.
                Assert.Contains(temps, t => t.EndsWith("temp.pdf"));
                // Every temp file is created first, so its removal by fileTempDelete can be
                // observed.
                foreach (string t in temps) File.WriteAllText(t, "x");
                Assert.True(Program.fileTempDelete(null, EventArgs.Empty));
                Assert.DoesNotContain(temps, File.Exists);
            });
        }
    }
}
