/*
 * Drives the main form through its answer workflows against a live database: each test signs in,
 * picks the Papers field and then uploads, lists, searches, edits or deletes answers, checking
 * both the form's controls and the table qDATA_Papers. Every question text carries a fresh GUID,
 * so a test finds only its own rows even when the table holds others. The finally blocks delete
 * those rows and put back any shared file a test changed, such as the MIME map or the exclude
 * list. The helpers keep the order the form needs: group, item and field are chosen before any
 * upload or listing, and a question is typed before Display Answer is clicked.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FennoNo.Tests
{
    public class AnswerTests
    {
        /// <summary>
        /// Signs in as maria with the seed field |Home > |Documents > |Papers selected.
        /// </summary>
        static Main OpenPapers()
        {
            // Each later tests' assertions expect "> Papers" in the question list and rows in
            // qDATA_Papers, so the field |Papers must end up as the selected field.
            Main main = Ui.Login("maria", "maria2026");
            Ui.Select(main, "listBox3", "|Home");
            Ui.Select(main, "listBox4", "|Documents");
            Ui.Select(main, "listBox5", "|Papers");
            return main;
        }

        /// <summary>
        /// The kind radio button is checked before the click, so the upload done by button1 uses
        /// that key kind.
        /// </summary>
        static void Upload(Main main, string question, string file, string kindRadio)
        {
            Ui.Get<RadioButton>(main, kindRadio).Checked = true;
            Ui.Get<TextBox>(main, "textBox1").Text = question;
            // Set before the click, so the file chosen during the upload is this path.
            Ui.PickFile = file;
            Ui.Click(main, "button1");
        }

        /// <summary>
        /// Shows the answers of the only question that matches, as Display Answer lists them.
        /// </summary>
        static ListBox Display(Main main, string question)
        {
            // Typing filters listBox1, and the assertion demands exactly one entry in the form "1:
            // <question>> Papers", so index 0 is surely this test's question.
            Ui.Get<TextBox>(main, "textBox1").Text = question;
            ListBox questions = Ui.Get<ListBox>(main, "listBox1");
            Assert.Equal(new[] { "1: " + question + "> Papers" }, questions.Items.Cast<string>());
            questions.SelectedIndex = 0;
            // The answers of the selected question land in listBox2, which the caller reads as
            // pipe-separated lines.
            Ui.Click(main, "DisplayAnswer");
            return Ui.Get<ListBox>(main, "listBox2");
        }

        static void DeleteQuestion(string question)
        {
            // Removes every answer row with this exact question text; running it when none exist
            // changes nothing, so finally blocks can call it unconditionally.
            Db.Scalar("DELETE FROM qDATA_Papers WHERE Question = @p0", question);
        }

        static void AddRow(string table, string question, string owner = "maria")
        {
            // Writes the row straight to the table, bypassing the form; Substring(6) drops the
            // six-letter "qDATA_" prefix, so "qDATA_Papers" stores "Papers" as QuestionToAnswerDB.
            // The row is unencrypted, status 0, not deleted and dated one day back.
            Db.Scalar("INSERT INTO " + table + " (IdAnswer, QuestionToAnswerDB, Question, AnswerDescription, AnswerData, AnswerFileName, AnswerFileMime, AnswerFileSize, AnswerFileDate, AnswerMotivationRestriction, AnswerEncrypted, AnswerStatus, AnswerOwner, AnswerDelete)"
                + " VALUES (UUID(), @p0, @p1, '', 'data', 'a.txt', '.txt', 4, NOW() - INTERVAL 1 DAY, '', 0, 0, @p2, 0)", table.Substring(6), question, owner);
        }

        [Fact]
        public void UploadedFileOpensByteIdenticalWithEachKeyKind()
        {
            Ui.Run(() =>
            {
                string question = "upload " + Guid.NewGuid().ToString("N");
                // The MIME map is saved here so the finally block can restore it after the .bin
                // entry is appended.
                string mime = File.ReadAllText(Globals.FileMime);
                // A folder of its own: Mono's file dialog hangs on a folder with images in it.
                string file = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fennono-upload")).FullName + "/answer.bin";
                // The script appends each call's arguments as one line to the args file, so every
                // time the program opens temp.bin the call is recorded there.
                string script = Path.GetTempFileName() + ".sh";
                string args = script + ".args";
                // 3000 bytes of i * 7 cut to a byte (i = 40 gives 280, stored as 24), so every
                // byte of the file round trip is checked against a known pattern.
                byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(file, data);
                File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> " + args + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                try
                {
                    // Registers the script as the opener for .bin, so opening an answer runs the
                    // script rather than a real viewer.
                    File.AppendAllText(Globals.FileMime, "\n[.bin]\n" + script + "\n");
                    Main main = OpenPapers();
                    // One upload per key kind under the same question, so Display lists four
                    // answers for it.
                    foreach (string kind in new[] { "radioButton6", "radioButton7", "radioButton8", "radioButton9" })
                        Upload(main, question, file, kind);
                    ListBox answers = Display(main, question);
                    // Field 6 of each answer line is its key kind; sorting makes the check
                    // independent of the list order.
                    Assert.Equal(new[] { "EncryptedExternalKey", "EncryptedInternalKey", "EncryptedPrivateKey", "NoEncrypted" },
                        answers.Items.Cast<string>().Select(a => a.Split('|')[6].Trim()).OrderBy(k => k));
                    for (int i = 0; i < answers.Items.Count; i++)
                    {
                        // Deleting first proves that the next double-click wrote temp.bin afresh
                        // rather than leaving an earlier copy.
                        File.Delete(Globals.PathFennoNoTemp + "temp.bin");
                        answers.SelectedIndex = i;
                        Ui.Call(main, "listBox2_DoubleClick");
                        Assert.Equal(data, File.ReadAllBytes(Globals.PathFennoNoTemp + "temp.bin"));
                    }
                    // The script runs outside the test, so this waits up to 50 × 100 ms = 5 s for
                    // all four recorded calls.
                    for (int w = 0; w < 50 && (!File.Exists(args) || File.ReadAllLines(args).Length < 4); w++)
                        Thread.Sleep(100);
                    Assert.Equal(Enumerable.Repeat("file://" + Globals.PathFennoNoTemp + "temp.bin", 4), File.ReadAllLines(args));
                }
                finally
                {
                    // Put back even when an assertion fails, so other tests see the original MIME
                    // map.
                    File.WriteAllText(Globals.FileMime, mime);
                    DeleteQuestion(question);
                }
            });
        }

        [Fact]
        public void LinkIsStoredThroughLinkPageAndEmptyQuestionIsRefused()
        {
            Ui.Run(() =>
            {
                string question = "link " + Guid.NewGuid().ToString("N");
                try
                {
                    Main main = OpenPapers();
                    // radioButton13 selects storing a link instead of a file.
                    Ui.Get<RadioButton>(main, "radioButton13").Checked = true;
                    // Clicking with an empty question must only show the refusal message, and
                    // Messages.Single fails if any other message appears.
                    Ui.Click(main, "button1");
                    Assert.Equal("Please write the description of the answer first.", Ui.Messages.Single());
                    Ui.Get<TextBox>(main, "textBoxHTTP").Text = "https://www.example.org/page";
                    Ui.Get<TextBox>(main, "textBox1").Text = question;
                    Ui.Click(main, "button1");
                    // The generated link page must carry the URL in a URL='...' redirect.
                    Assert.Contains("URL='https://www.example.org/page'", File.ReadAllText(Globals.FileLink));
                    // Field 1 of the answer line is the stored file name, which must be LINK.html.
                    Assert.Equal("LINK.html", Display(main, question).Items.Cast<string>().Single().Split('|')[1].Trim());
                    // AnswerData is read as utf8 text, since the page is kept as data in the row.
                    Assert.Contains("https://www.example.org/page", (string)Db.Scalar("SELECT CONVERT(AnswerData USING utf8) FROM qDATA_Papers WHERE Question = @p0", question));
                }
                finally
                {
                    DeleteQuestion(question);
                }
            });
        }

        [Fact]
        public void TypingNarrowsTheQuestionsWithEveryWord()
        {
            Ui.Run(() =>
            {
                string word = Guid.NewGuid().ToString("N");
                try
                {
                    // Both questions share "car" and the GUID word, and differ only in the colour.
                    AddRow("qDATA_Papers", "red car " + word);
                    AddRow("qDATA_Papers", "blue car " + word);
                    Main main = OpenPapers();
                    ListBox questions = Ui.Get<ListBox>(main, "listBox1");
                    // Both rows hold "car" and the word, so both are listed.
                    Ui.Get<TextBox>(main, "textBox1").Text = "car " + word;
                    Assert.Equal(2, questions.Items.Count);
                    // Word order does not matter and each word narrows the list: the word followed
                    // by "red" leaves only the red question.
                    Ui.Get<TextBox>(main, "textBox1").Text = word + " red";
                    Assert.Equal(new[] { "1: red car " + word + "> Papers" }, questions.Items.Cast<string>());
                }
                finally
                {
                    DeleteQuestion("red car " + word);
                    DeleteQuestion("blue car " + word);
                }
            });
        }

        [Fact]
        public void ApplySettingsThenDeleteAnswerAndQuestion()
        {
            Ui.Run(() =>
            {
                string question = "settings " + Guid.NewGuid().ToString("N");
                try
                {
                    // Two answers under one question, so deleting one answer still leaves the
                    // question listed.
                    AddRow("qDATA_Papers", question);
                    AddRow("qDATA_Papers", question);
                    Main main = OpenPapers();
                    ListBox answers = Display(main, question);
                    answers.SelectedIndex = 0;
                    // Field 9 of the answer line is its IdAnswer, used below to query that row.
                    string id = answers.Items[0].ToString().Split('|')[9].Trim();
                    Ui.Get<RadioButton>(main, "radioButton3").Checked = true;
                    Ui.Get<TextBox>(main, "textBox2").Text = "checked by hand";
                    Ui.Click(main, "ApplySettings");
                    // The query yields the row's AnswerStatus, so it matches only if the
                    // description was saved and radioButton3 set the status to 2.
                    Assert.Equal(2, Db.Count("SELECT AnswerStatus FROM qDATA_Papers WHERE IdAnswer = @p0 AND AnswerDescription = 'checked by hand'", id));

                    // The queued Cancel answers the first confirmation, so this DeleteAnswer must
                    // keep the row; the second click, with no queued reply, deletes it.
                    Ui.Replies.Enqueue(DialogResult.Cancel);
                    Ui.Click(main, "DeleteAnswer");
                    Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM qDATA_Papers WHERE IdAnswer = @p0", id));
                    Ui.Click(main, "DeleteAnswer");
                    Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM qDATA_Papers WHERE IdAnswer = @p0", id));
                    // Only the other answer of the question remains listed.
                    Assert.Single(answers.Items);

                    // DeleteQuestion acts on the selected question, so it is selected again before
                    // the same Cancel-then-confirm pattern.
                    Ui.Get<ListBox>(main, "listBox1").SelectedIndex = 0;
                    Ui.Replies.Enqueue(DialogResult.Cancel);
                    Ui.Click(main, "DeleteQuestion");
                    Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM qDATA_Papers WHERE Question = @p0", question));
                    Ui.Click(main, "DeleteQuestion");
                    // Count 0 means every answer under the question is gone, not only the selected
                    // one.
                    Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM qDATA_Papers WHERE Question = @p0", question));
                }
                finally
                {
                    DeleteQuestion(question);
                }
            });
        }

        [Fact]
        public void SearchThatFailsOnAClusterSaysSo()
        {
            Ui.Run(() =>
            {
                // No field chosen, as at the start, so the search reads the fallback answer table
                // qDATA_NewsPapers, which this database lacks.
                Globals.NameField = "";
                Main main = Ui.Login("maria", "maria2026");
                // radioButton10 picks the star search over the answer tables.
                Ui.Get<RadioButton>(main, "radioButton10").Checked = true;
                Ui.Get<TextBox>(main, "textBox1").Text = "car";
                Ui.Click(main, "button15");
                // The messages must be exactly the general error once, so a failure raises no
                // further dialog.
                Assert.Equal(new[] { Globals.GeneralErrMsg }, Ui.Messages);
            });
        }

        [Fact]
        public void RefreshAndAutoRefreshRerunTheStarSearch()
        {
            Ui.Run(() =>
            {
                string word = Guid.NewGuid().ToString("N");
                try
                {
                    AddRow("qDATA_Papers", "first " + word);
                    Main main = OpenPapers();
                    Ui.Get<RadioButton>(main, "radioButton10").Checked = true;
                    // A leading "* " makes button15 search across tables for the remaining word.
                    Ui.Get<TextBox>(main, "textBox1").Text = "* " + word;
                    Ui.Click(main, "button15");
                    ListBox questions = Ui.Get<ListBox>(main, "listBox1");
                    Assert.Single(questions.Items);
                    AddRow("qDATA_Papers", "second " + word);
                    // button2 reruns the last search, which now finds the row added after it.
                    Ui.Click(main, "button2");
                    Assert.Equal(2, questions.Items.Count);
                    AddRow("qDATA_Papers", "third " + word);
                    // comboBox1 holds the auto refresh setting and checkBox1 turns auto refresh
                    // on.
                    Ui.Get<ComboBox>(main, "comboBox1").Text = "1";
                    Ui.Get<CheckBox>(main, "checkBox1").Checked = true;
                    // Waits up to 50 × 100 ms = 5 s; DoEvents lets the form handle its pending
                    // events so the refresh can run during the wait.
                    for (int w = 0; w < 50 && questions.Items.Count < 3; w++)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    // Turned off before asserting, so the form stops refreshing whatever the
                    // result.
                    Ui.Get<CheckBox>(main, "checkBox1").Checked = false;
                    Assert.Equal(3, questions.Items.Count);
                }
                finally
                {
                    foreach (string first in new[] { "first ", "second ", "third " })
                        DeleteQuestion(first + word);
                }
            });
        }

        [Fact]
        public void StarSearchFindsEveryTableButTheExcludedOne()
        {
            Ui.Run(() =>
            {
                string word = Guid.NewGuid().ToString("N");
                // A table name of its own, using the first eight hex digits of the GUID.
                string other = "qDATA_Other" + word.Substring(0, 8);
                // The exclude list is saved so the finally block can put it back.
                string exclude = File.ReadAllText(Globals.FileExclude);
                try
                {
                    // LIKE copies the layout of qDATA_Papers, so AddRow's insert fits the new
                    // table.
                    Db.Scalar("CREATE TABLE " + other + " LIKE qDATA_Papers");
                    AddRow("qDATA_Papers", "in papers " + word);
                    AddRow(other, "in other " + word, "demo");
                    Main main = OpenPapers();
                    Ui.Get<RadioButton>(main, "radioButton10").Checked = true;
                    Ui.Get<TextBox>(main, "textBox1").Text = "* " + word;
                    Ui.Click(main, "button15");
                    ListBox questions = Ui.Get<ListBox>(main, "listBox1");
                    // After " » " each entry holds the question text; one hit must come from each
                    // table.
                    Assert.Equal(new[] { "in other " + word, "in papers " + word }, questions.Items.Cast<string>().Select(q => q.Split(new[] { " » " }, StringSplitOptions.None)[1]).OrderBy(q => q));
                    questions.SelectedIndex = 0;
                    Ui.Click(main, "DisplayAnswer");
                    // The first listed question shows its single answer, whichever table it came
                    // from.
                    Assert.Single(Ui.Get<ListBox>(main, "listBox2").Items);

                    Ui.Menu(main, "excludeFieldSearchInLineToolStripMenuItem");
                    excludeFieldSearchInLine form = Ui.Open<excludeFieldSearchInLine>();
                    // The exclude form lists tables without the "qDATA_" prefix.
                    Ui.Select(form, "listBox1", other.Substring(6));
                    Ui.Click(form, "buttonAdd");
                    // The name is stored under the [tablename] section of the exclude file.
                    Assert.Contains("[tablename]\n" + other.Substring(6), File.ReadAllText(Globals.FileExclude));
                    Ui.Get<RadioButton>(main, "radioButton11").Checked = true;
                    Ui.Get<TextBox>(main, "textBox1").Text = "* " + word;
                    Ui.Click(main, "button15");
                    // With the table excluded, only the Papers hit remains.
                    Assert.Equal("in papers " + word, questions.Items.Cast<string>().Single().Split(new[] { " » " }, StringSplitOptions.None)[1]);
                }
                finally
                {
                    File.WriteAllText(Globals.FileExclude, exclude);
                    DeleteQuestion("in papers " + word);
                    // IF EXISTS lets cleanup run even when the CREATE TABLE step failed.
                    Db.Scalar("DROP TABLE IF EXISTS " + other);
                }
            });
        }
    }
}
