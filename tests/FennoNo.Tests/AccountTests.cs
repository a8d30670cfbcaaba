using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FennoNo.Tests
{
    /// <summary>
    /// The Account menus, each on a user row of its own (password pw1) that is removed at the end.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// Each test gets a new user name from a GUID. The row starts with a 32-character key and a
        /// 16-character IV of fixed letters, so a change can be seen. Names in alsoRemove are rows
        /// the test creates; they are deleted with the user even when the body throws.
        /// </summary>
        static void WithUser(Action<string> body, params string[] alsoRemove)
        {
            string user = "acct" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The password is stored as "pw1".MD5(), the same form the tests compare the column
            // with.
            Db.Scalar("INSERT INTO qSYSTEM_users (Id, Name, NickName, Email, Comment, Password, MagicWord, PrivateKeySystem, PrivateIVSystem) VALUES (@p0, @p1, 'Nick', '', '', @p2, 'old magic', @p3, @p4)",
                Guid.NewGuid().ToString(), user, "pw1".MD5(), new string('K', 32), new string('V', 16));
            try { Ui.Run(() => body(user)); }
            finally
            {
                foreach (string name in alsoRemove.Concat(new[] { user }))
                    Db.Scalar("DELETE FROM qSYSTEM_users WHERE Name = @p0", name);
            }
        }

        static string Column(string column, string name)
        {
            // The column name goes into the SQL text, not a parameter, so callers pass fixed
            // column names only.
            return Convert.ToString(Db.Scalar("SELECT " + column + " FROM qSYSTEM_users WHERE Name = @p0", name));
        }

        static Main SignInAgain(string user, string password)
        {
            // The list is copied first because disposing a form changes Application.OpenForms. No
            // form of the previous sign-in stays open.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // The tests read null here as a refused sign-in.
            return Ui.Login(user, password);
        }

        static T Open<T>(Main main, string menu) where T : Form
        {
            Ui.Menu(main, menu);
            return Ui.Open<T>();
        }

        static void Type(Form form, string textBox, string text)
        {
            Ui.Get<TextBox>(form, textBox).Text = text;
        }

        [Fact]
        public void NewPasswordSignsInAndTheOldNoLonger()
        {
            WithUser(user =>
            {
                var form = Open<ChangePassword>(Ui.Login(user, "pw1"), "changePasswordToolStripMenuItem");
                // First a wrong current password, then a confirmation that differs. Neither may
                // change the stored hash, and the form stays open.
                Type(form, "textBoxPassword", "wrong");
                Type(form, "textBoxNew", "pw2");
                Type(form, "textBoxNew2", "pw2");
                Ui.Click(form, "buttonOK");
                // textBoxNew still holds "pw2" from above, so only the confirmation is wrong this
                // time.
                Type(form, "textBoxPassword", "pw1");
                Type(form, "textBoxNew2", "pw3");
                Ui.Click(form, "buttonOK");
                Assert.Equal("pw1".MD5(), Column("Password", user));
                // Only now do all three agree, so the form closes.
                Type(form, "textBoxNew2", "pw2");
                Ui.Click(form, "buttonOK");
                Assert.True(form.IsDisposed);
                Assert.Equal("pw2".MD5(), Column("Password", user));
                Assert.Null(SignInAgain(user, "pw1"));
                Assert.NotNull(SignInAgain(user, "pw2"));
                // The first two messages come from the form; the third comes from the refused
                // sign-in with the old password.
                Assert.Equal(new[] { "The current password is wrong.", "The new password and its confirmation are not the same.", "The user name or the password is wrong." }, Ui.Messages);
            });
        }

        [Fact]
        public void NickNameIsStoredAndEmptyOneRefused()
        {
            WithUser(user =>
            {
                var form = Open<ChangeNickName>(Ui.Login(user, "pw1"), "changeNickNameToolStripMenuItem");
                Assert.Equal("Nick", Ui.Get<TextBox>(form, "textBoxNickName").Text);
                // A single space counts as no nick name.
                Type(form, "textBoxNickName", " ");
                Ui.Click(form, "buttonOK");
                Assert.Equal(new[] { "Please write the nick name." }, Ui.Messages);
                Assert.Equal("Nick", Column("NickName", user));
                Type(form, "textBoxNickName", "New Nick");
                Ui.Click(form, "buttonOK");
                Assert.Equal("New Nick", Column("NickName", user));
                // The global changes at once without a new sign-in.
                Assert.Equal("New Nick", Globals.NickNameUser);
                SignInAgain(user, "pw1");
                // After signing in again the global is read back from the stored row.
                Assert.Equal("New Nick", Globals.NickNameUser);
            });
        }

        [Fact]
        public void MagicWordIsStoredAndShownAgain()
        {
            WithUser(user =>
            {
                Main main = Ui.Login(user, "pw1");
                var form = Open<ChangeMagicWord>(main, "changeMagicWordToolStripMenuItem");
                Assert.Equal("old magic", Ui.Get<TextBox>(form, "textBoxMagicWord").Text);
                Type(form, "textBoxMagicWord", "new magic");
                Ui.Click(form, "buttonOK");
                Assert.Equal("new magic", Column("MagicWord", user));
                // The form is reopened from the same Main without signing in again, and still
                // shows the stored word.
                form = Open<ChangeMagicWord>(main, "changeMagicWordToolStripMenuItem");
                Assert.Equal("new magic", Ui.Get<TextBox>(form, "textBoxMagicWord").Text);
            });
        }

        [Fact]
        public void NewSystemKeyIsStoredAndLoadedAtTheNextSignIn()
        {
            WithUser(user =>
            {
                var form = Open<ChangeSystemKey>(Ui.Login(user, "pw1"), "changeSystemKeyToolStripMenuItem");
                // OK with no input makes a new key and IV; only their lengths and the change from
                // the fixed letters are checked.
                Ui.Click(form, "buttonOK");
                string key = Column("PrivateKeySystem", user), iv = Column("PrivateIVSystem", user);
                Assert.Equal(32, key.Length);
                Assert.Equal(16, iv.Length);
                Assert.NotEqual(new string('K', 32), key);
                Assert.Equal(key, Globals.PrivateKeySystemUser);
                Assert.Equal(iv, Globals.PrivateIVSystemUser);
                // The globals are blanked first, so equal values after the sign-in must come from
                // the database.
                Globals.PrivateKeySystemUser = Globals.PrivateIVSystemUser = "";
                SignInAgain(user, "pw1");
                Assert.Equal(key, Globals.PrivateKeySystemUser);
                Assert.Equal(iv, Globals.PrivateIVSystemUser);
            });
        }

        [Fact]
        public void AvatarImageIsStoredAndShownAfterReopening()
        {
            WithUser(user =>
            {
                // The dialog lists a folder without images: Mono's thumbnail thread waits on the
                // UI thread, and pressing Open while it does hangs both.
                string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), user)).FullName;
                string txt = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "text")).FullName, "note.txt"), png = Path.Combine(dir, "avatar.png");
                File.WriteAllText(txt, "not an image");
                using (var bmp = new Bitmap(8, 8))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
                    bmp.Save(png, ImageFormat.Png);
                }
                try
                {
                    Main main = Ui.Login(user, "pw1");
                    var form = Open<ChangeAvatarImage>(main, "changeAvatarImageToolStripMenuItem");
                    // A user who has stored no avatar still gets an image in the box.
                    Assert.NotNull(Ui.Get<PictureBox>(form, "pictureBox1").Image);
                    Ui.Get<OpenFileDialog>(form, "openFileDialog1").InitialDirectory = Path.GetDirectoryName(txt);
                    Ui.PickFile = txt;
                    Ui.Click(form, "buttonChoose");
                    // A file that is not an image only gives this message.
                    Assert.Equal(new[] { "Please choose an image file (.png, .jpg, .jpeg, .bmp, .gif)." }, Ui.Messages);
                    Ui.PickFile = png;
                    Ui.Click(form, "buttonChoose");
                    Ui.Click(form, "buttonSave");
                    var stored = (byte[])Db.Scalar("SELECT AvatarImage FROM qSYSTEM_users WHERE Name = @p0", user);
                    Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, stored.Take(4));
                    form = Open<ChangeAvatarImage>(SignInAgain(user, "pw1"), "changeAvatarImageToolStripMenuItem");
                    var shown = (Bitmap)Ui.Get<PictureBox>(form, "pictureBox1").Image;
                    // Size and the middle pixel show that the image saved above comes back after a
                    // new sign-in.
                    Assert.Equal(new Size(8, 8), shown.Size);
                    Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(4, 4).ToArgb());
                }
                // The folders stay: the dialog opens next time in the last one it used.
                finally { File.Delete(png); File.Delete(txt); }
            });
        }

        [Fact]
        public void AdminAddsAndDeletesAnAccountOthersGetAMessage()
        {
            // The name is made outside WithUser so it can be passed as alsoRemove. The row is then
            // deleted even if the test stops midway.
            string added = "added" + Guid.NewGuid().ToString("N").Substring(0, 12);
            WithUser(user =>
            {
                Ui.Menu(Ui.Login(user, "pw1"), "editAdminUserToolStripMenuItem");
                Assert.Equal(new[] { "Only the administrator can edit the users." }, Ui.Messages);
                // Pending window messages are run, so a UserAdmin form that was about to open
                // would show before the check.
                Application.DoEvents();
                Assert.Empty(Application.OpenForms.OfType<UserAdmin>());

                // Only the administrator account gets the form.
                var form = Open<UserAdmin>(SignInAgain("admin", "admin2026"), "editAdminUserToolStripMenuItem");
                Type(form, "textBoxName", added);
                Type(form, "textBoxPassword", "pw9");
                Type(form, "textBoxEmail", added + "@localhost");
                Type(form, "textBoxComment", "added by admin");
                Ui.Click(form, "buttonAdd");
                Assert.Equal("pw9".MD5(), Column("Password", added));
                Ui.Select(form, "listBox1", added);
                Assert.Equal(added + "@localhost", Ui.Get<Label>(form, "labelEmail").Text);
                Assert.Equal("added by admin", Ui.Get<Label>(form, "labelComment").Text);

                Assert.NotNull(SignInAgain(added, "pw9"));
                // The new account has a key of 32 and an IV of 16 characters at its first sign-in.
                Assert.Equal(32, Globals.PrivateKeySystemUser.Length);
                Assert.Equal(16, Globals.PrivateIVSystemUser.Length);

                // The last sign-in was as the new account, so the administrator signs in again to
                // delete it.
                form = Open<UserAdmin>(SignInAgain("admin", "admin2026"), "editAdminUserToolStripMenuItem");
                Ui.Select(form, "listBox1", added);
                Ui.Click(form, "buttonDelete");
                Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM qSYSTEM_users WHERE Name = @p0", added));
                // The list drops the name at once, without reopening the form.
                Assert.DoesNotContain(added, Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>());
            }, added);
        }
    }
}
