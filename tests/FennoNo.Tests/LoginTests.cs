/*
 * Checks sign-in: an ordinary account reaches Main with its groups, wrong input keeps the login
 * form open with a message, a missing system key file stops sign-in, and the demo account runs
 * with account menus locked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FennoNo.Tests
{
    public class LoginTests
    {
        [Fact]
        public void OrdinaryUserSignsInAndSeesOwnGroups()
        {
            Ui.Run(() =>
            {
                Main main = Ui.Login("maria", "maria2026");
                // On failure the recorded messages explain why no Main form came back.
                Assert.True(main != null, string.Join("\n", Ui.Messages));
                Assert.False(Globals.DemoMode);
                Assert.Contains("|Home", Ui.Get<ListBox>(main, "listBox3").Items.Cast<string>());

                // Choosing group and item again and again holds no connection open.
                Func<long> connections = () => Convert.ToInt64(Db.Scalar("SELECT VARIABLE_VALUE FROM information_schema.GLOBAL_STATUS WHERE VARIABLE_NAME = 'THREADS_CONNECTED'"));
                long before = connections();
                for (int i = 0; i < 10; i++)
                {
                    // Cleared first so each pass selects |Home afresh.
                    Ui.Get<ListBox>(main, "listBox3").ClearSelected();
                    Ui.Select(main, "listBox3", "|Home");
                    Ui.Select(main, "listBox4", "|Documents");
                }
                // Up to two extra connections are tolerated for other clients of the server.
                Assert.InRange(connections() - before, long.MinValue, 2);
            });
        }

        [Fact]
        public void WrongPasswordAndEmptyNameStayOnLogin()
        {
            Ui.Run(() =>
            {
                Assert.Null(Ui.Login("maria", "nope"));
                Assert.Null(Ui.Login("", "maria2026"));
                // The two refusals appear in the order the attempts were made.
                Assert.Equal(new[] { "The user name or the password is wrong.", "Please write the user name." }, Ui.Messages);
                Assert.True(Ui.Open<Login>().Visible);

                // Without the system key file the sign-in stops with its error.
                File.Move(Globals.FileSystem, Globals.FileSystem + ".away");
                try { Assert.Null(Ui.Login("maria", "maria2026")); }
                finally { File.Move(Globals.FileSystem + ".away", Globals.FileSystem); }
                // The last message is the error that stopped the sign-in.
                Assert.StartsWith("Error 3 :", Ui.Messages.Last());
            });
        }

        [Fact]
        public void DemoSignsInWithTheAccountMenusLocked()
        {
            Ui.Run(() =>
            {
                Main main = Ui.Login("demo", "demo");
                Assert.True(Globals.DemoMode);
                Ui.Menu(main, "changePasswordToolStripMenuItem");
                // The menu only shows the demo message and opens no ChangePassword form.
                Assert.Equal(new[] { "In demo mode Change Password Menu is inactiv." }, Ui.Messages);
                Assert.Empty(Application.OpenForms.OfType<ChangePassword>());
            });
        }
    }
}
