/*
 * Tests Main's group, item and field jobs by clicking its buttons and then counting rows in the
 * qSYSTEM_ tables directly through Db. Run seeds the rows and an answer table copied from
 * qDATA_Papers before any UI work, then signs in and selects the seeded group and item. Its
 * finally block deletes by a LIKE on T, so names a test adds that contain T also go, such as T +
 * "n", T + "r" and P + ">s". It also drops the n and r tables the tests may create. xUnit builds a
 * new instance for each test, so every test gets its own T, G and I.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FennoNo.Tests
{
    // Structure jobs of Main as maria. Each test seeds group, item and field all named |T with a
    // unique T (answer table qDATA_T), selects group and item, and removes all named after T.
    public class StructureTests
    {
        /// <summary>
        /// "zs" plus ten hex digits keeps T unique and short, since it also ends up in table names
        /// such as qDATA_T, qDATA_Tn and qDATA_Tr.
        /// </summary>
        readonly string T = "zs" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly string G = Guid.NewGuid().ToString(), I = Guid.NewGuid().ToString();
        /// <summary>
        /// P is the root path as the lists show it, and child paths append "&gt;name", for example
        /// "|zs…&gt;s".
        /// </summary>
        string P { get { return "|" + T; } }
        string Like { get { return "%" + T + "%"; } }

        static string[] List(Main m, string box) { return Ui.Get<ListBox>(m, box).Items.Cast<string>().ToArray(); }
        /// <summary>
        /// Rows prefixes qSYSTEM_, so "group WHERE …" counts rows of qSYSTEM_group.
        /// </summary>
        static long Rows(string where, params object[] p) { return Db.Count("SELECT COUNT(*) FROM qSYSTEM_" + where, p); }
        static bool Table(string name)
        {
            // A count of 1 means the table exists in the schema of the current connection.
            return Db.Count("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = @p0", name) == 1;
        }

        /// <summary>
        /// Each field made here names qDATA_T as its answer table; tests that need a sub-field call
        /// this with P + "&gt;s" before Run adds the root field.
        /// </summary>
        void Field(string path) { Db.Scalar("INSERT INTO qSYSTEM_field (IdField, IdItem, ownerField, pathField, nameDB) VALUES (UUID(), @p0, 'maria', @p1, @p2)", I, path, "qDATA_" + T); }

        // Opens a form by Main's button, types the name, presses OK; returns what the box showed.
        static string Type<F>(Main m, string button, string name) where F : Form
        {
            Ui.Click(m, button);
            F f = Ui.Open<F>();
            TextBox box = Ui.Get<TextBox>(f, "textBox1");
            // The text is captured before typing because edit forms open filled with the current
            // name without the leading "|", which the rename tests compare with T.
            string shown = box.Text;
            box.Text = name;
            Ui.Click(f, "buttonOK");
            return shown;
        }

        void Run(Action<Main> body)
        {
            Db.Scalar("INSERT INTO qSYSTEM_group (IdGroup, ownerGroup, pathName) VALUES (@p0, 'maria', @p1)", G, P);
            Db.Scalar("INSERT INTO qSYSTEM_item (IdItem, IdGroup, ownerItem, pathItem) VALUES (@p0, @p1, 'maria', @p2)", I, G, P);
            Field(P);
            // LIKE copies only the structure of qDATA_Papers, giving the seeded field an existing
            // answer table.
            Db.Scalar("CREATE TABLE `qDATA_" + T + "` LIKE qDATA_Papers");
            try
            {
                Ui.Run(() =>
                {
                    Main m = Ui.Login("maria", "maria2026");
                    Assert.True(m != null, string.Join("\n", Ui.Messages));
                    // From the assertions, listBox3 lists groups, listBox4 lists the items of the
                    // selected group, and listBox5 lists the fields of the selected item.
                    Ui.Select(m, "listBox3", P);
                    Ui.Select(m, "listBox4", P);
                    body(m);
                });
            }
            finally
            {
                // The cleanup matches by name and not by id, so rows the UI created with new ids
                // are removed as well.
                Db.Scalar("DELETE FROM qSYSTEM_group WHERE pathName LIKE @p0", Like);
                Db.Scalar("DELETE FROM qSYSTEM_item WHERE pathItem LIKE @p0", Like);
                Db.Scalar("DELETE FROM qSYSTEM_field WHERE pathField LIKE @p0", Like);
                Db.Scalar("DROP TABLE IF EXISTS `qDATA_" + T + "`, `qDATA_" + T + "n`, `qDATA_" + T + "r`");
            }
        }

        [Fact]
        public void LoadPublicStructureFillsTheLists()
        {
            // GROUP_CONCAT returns the comma-separated ids of the |Library groups that already
            // exist, and FIND_IN_SET later spares them; when there are none, every |Library group
            // of the user counts as new.
            string before = Convert.ToString(Db.Scalar("SELECT GROUP_CONCAT(IdGroup) FROM qSYSTEM_group WHERE ownerGroup = 'maria' AND pathName = '|Library'"));
            // Tables the import makes: dropped at the end if new and named by no field.
            var newTables = new[] { "qDATA_Novels", "qDATA_Poetry", "qDATA_Albums" }.Where(t => !Table(t)).ToList();
            try
            {
                Run(m =>
                {
                    string file = Globals.FilePublicStructure;
                    // Moving the file away makes the menu take its not-found path, and the inner
                    // finally puts the file back even if the handler throws.
                    File.Move(file, file + ".away");
                    try { Ui.Menu(m, "loadPublicStructureToolStripMenuItem"); }
                    finally { File.Move(file + ".away", file); }
                    Assert.Equal("The public structure file was not found : " + file, Ui.Messages.Last());

                    Ui.Menu(m, "loadPublicStructureToolStripMenuItem");
                    m.Close(); // the import asks to sign in again
                    // The old Main is closed, so this sign-in yields the single Main that Login
                    // looks for.
                    m = Ui.Login("maria", "maria2026");
                    Ui.Select(m, "listBox3", "|Library");
                    Ui.Select(m, "listBox4", "|Books");
                    Assert.Contains("|Music", List(m, "listBox4"));
                    Assert.Contains("|Poetry", List(m, "listBox5"));
                    Assert.True(Table("qDATA_Novels"));
                });
            }
            finally
            {
                // Only the rows this import added: groups |Library of maria not there before, and their items and fields.
                const string mine = "ownerGroup = 'maria' AND pathName = '|Library' AND FIND_IN_SET(IdGroup, @p0) = 0";
                // Fields and then items are deleted before groups, because both are found only
                // through their parent group's row.
                Db.Scalar("DELETE FROM qSYSTEM_field WHERE IdItem IN (SELECT IdItem FROM qSYSTEM_item WHERE IdGroup IN (SELECT IdGroup FROM qSYSTEM_group WHERE " + mine + "))", before);
                Db.Scalar("DELETE FROM qSYSTEM_item WHERE IdGroup IN (SELECT IdGroup FROM qSYSTEM_group WHERE " + mine + ")", before);
                Db.Scalar("DELETE FROM qSYSTEM_group WHERE " + mine, before);
                // A table is dropped only if it did not exist before the test and no field row
                // names it now.
                foreach (string t in newTables.Where(t => Rows("field WHERE nameDB = @p0", t) == 0))
                    Db.Scalar("DROP TABLE IF EXISTS `" + t + "`");
            }
        }

        [Fact]
        public void EmptyNameIsRefusedByEveryForm()
        {
            Run(m =>
            {
                // A field is selected so the field edit and sub-field forms have something to open
                // on.
                Ui.Select(m, "listBox5", P);
                // Messages left over from sign-in and selection are cleared, so only the eight
                // refusals are counted.
                Ui.Messages.Clear();
                Type<plusGroup>(m, "button6", ""); Type<editGroup>(m, "button4", "");
                Type<newItem>(m, "button7", ""); Type<plusItem>(m, "button10", ""); Type<editItem>(m, "button8", "");
                Type<newField>(m, "button11", ""); Type<plusField>(m, "button14", ""); Type<editField>(m, "button12", "");
                Assert.Equal(Enumerable.Repeat("Please write the name.", 8), Ui.Messages);
                // The total of 3 is just the seeded group, item and field, so no refused form
                // added a row.
                Assert.Equal(3, Rows("group WHERE pathName LIKE @p0", Like) + Rows("item WHERE pathItem LIKE @p0", Like) + Rows("field WHERE pathField LIKE @p0", Like));
            });
        }

        [Fact]
        public void SubGroupIsAdded()
        {
            Run(m =>
            {
                Type<plusGroup>(m, "button6", "s");
                // A sub-group's path joins its parent's path and the typed name with ">".
                Assert.Contains(P + ">s", List(m, "listBox3"));
                Assert.Equal(1, Rows("group WHERE ownerGroup = 'maria' AND pathName = @p0", P + ">s"));
            });
        }

        [Fact]
        public void ItemIsAdded()
        {
            Run(m =>
            {
                // The name includes T so that the LIKE cleanup in Run also removes this row.
                Type<newItem>(m, "button7", T + "n");
                Assert.Contains(P + "n", List(m, "listBox4"));
                Assert.Equal(1, Rows("item WHERE ownerItem = 'maria' AND IdGroup = @p0 AND pathItem = @p1", G, P + "n"));
            });
        }

        [Fact]
        public void SubItemIsAdded()
        {
            Run(m =>
            {
                Type<plusItem>(m, "button10", "s");
                Assert.Contains(P + ">s", List(m, "listBox4"));
                Assert.Equal(1, Rows("item WHERE ownerItem = 'maria' AND IdGroup = @p0 AND pathItem = @p1", G, P + ">s"));
            });
        }

        [Fact]
        public void FieldIsAddedWithItsAnswerTable()
        {
            Run(m =>
            {
                Type<newField>(m, "button11", T + "n");
                Assert.Contains(P + "n", List(m, "listBox5"));
                // A new root field gets its own answer table, named qDATA_ plus its name without
                // the "|".
                Assert.Equal(1, Rows("field WHERE ownerField = 'maria' AND IdItem = @p0 AND pathField = @p1 AND nameDB = @p2", I, P + "n", "qDATA_" + T + "n"));
                Assert.True(Table("qDATA_" + T + "n"));
            });
        }

        [Fact]
        public void SubFieldSharesTheAnswerTable()
        {
            Run(m =>
            {
                Ui.Select(m, "listBox5", P);
                Type<plusField>(m, "button14", "s");
                Assert.Contains(P + ">s", List(m, "listBox5"));
                // A sub-field records its parent's table qDATA_T instead of making a new one.
                Assert.Equal(1, Rows("field WHERE IdItem = @p0 AND pathField = @p1 AND nameDB = @p2", I, P + ">s", "qDATA_" + T));
            });
        }

        [Fact]
        public void GroupIsRenamed()
        {
            Run(m =>
            {
                // A sub-group is seeded so the test can see that renaming the parent rewrites the
                // child's path.
                Db.Scalar("INSERT INTO qSYSTEM_group (IdGroup, ownerGroup, pathName) VALUES (UUID(), 'maria', @p0)", P + ">s");
                Assert.Equal(T, Type<editGroup>(m, "button4", T + "r"));
                Assert.Contains(P + "r>s", List(m, "listBox3")); // the sub-group follows
                Assert.Equal(1, Rows("group WHERE IdGroup = @p0 AND pathName = @p1", G, P + "r"));
            });
        }

        [Fact]
        public void ItemIsRenamed()
        {
            Run(m =>
            {
                Assert.Equal(T, Type<editItem>(m, "button8", T + "r"));
                Assert.Contains(P + "r", List(m, "listBox4"));
                Assert.Equal(1, Rows("item WHERE IdItem = @p0 AND pathItem = @p1", I, P + "r"));
            });
        }

        [Fact]
        public void RenamedRootFieldTakesSubFieldsAndAnswerTableAlong()
        {
            Field(P + ">s");
            Run(m =>
            {
                Ui.Select(m, "listBox5", P);
                // Renaming the root field must rewrite the sub-field's path and move both onto a
                // table named after the new name.
                Assert.Equal(T, Type<editField>(m, "button12", T + "r"));
                Assert.Equal(new[] { P + "r", P + "r>s" }, List(m, "listBox5"));
                Assert.Equal(2, Rows("field WHERE IdItem = @p0 AND nameDB = @p1", I, "qDATA_" + T + "r"));
                Assert.True(Table("qDATA_" + T + "r"));
                // The old table is gone, so the data moved by rename and was not copied.
                Assert.False(Table("qDATA_" + T));
            });
        }

        [Fact]
        public void DeletingAFieldDropsTheTableOnlyWithTheLastFieldNamingIt()
        {
            Field(P + ">s");
            Run(m =>
            {
                Ui.Click(m, "button13"); // no field chosen: nothing is deleted
                Assert.Equal(2, Rows("field WHERE IdItem = @p0", I));
                // Deleting the sub-field keeps qDATA_T because the root field still names it.
                Ui.Select(m, "listBox5", P + ">s");
                Ui.Click(m, "button13");
                Assert.Equal(new[] { P }, List(m, "listBox5"));
                Assert.True(Table("qDATA_" + T));
                Ui.Select(m, "listBox5", P);
                // Once the last field naming the table is deleted, the table is dropped as well.
                Ui.Click(m, "button13");
                Assert.Equal(0, Rows("field WHERE IdItem = @p0", I));
                Assert.False(Table("qDATA_" + T));
            });
        }

        [Fact]
        public void DeletingAnItemRemovesItsRow()
        {
            Run(m =>
            {
                // The seeded item is already selected by Run, so button9 acts on it.
                Ui.Click(m, "button9");
                Assert.Equal(0, Rows("item WHERE IdItem = @p0", I));
            });
        }

        [Fact]
        public void DeletingAGroupRemovesItsRows()
        {
            Run(m =>
            {
                Ui.Click(m, "button5");
                // Deleting the group also removes its items and their fields, so all three counts
                // must be 0.
                Assert.Equal(0, Rows("group WHERE IdGroup = @p0", G) + Rows("item WHERE IdGroup = @p0", G) + Rows("field WHERE IdItem = @p0", I));
            });
        }
    }
}
