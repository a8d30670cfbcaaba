/*
 * Sends a telex from one account to another through the TELEX form, then checks the stored row and
 * what the recipient's inbox shows. The sender's UI run first checks the refusals for an empty
 * message and an unknown recipient, then makes one real send. The row count is checked outside the
 * UI thread, and a second run signs in as the recipient to open the message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FennoNo.Tests
{
    public class TelexTests
    {
        [Fact]
        public void MessageReachesTheOtherUserWithTheSendersAvatar()
        {
            // A GUID makes the text unique, so the count, the inbox lookup and the cleanup match
            // only this run's message.
            string text = "telex " + Guid.NewGuid();
            try
            {
                Ui.Run(() =>
                {
                    Ui.Menu(Ui.Login("admin", "admin2026"), "telexToolStripMenuItem");
                    TELEX telex = Ui.Open<TELEX>();
                    Ui.Get<TextBox>(telex, "textBoxTo").Text = "maria";
                    // The message box is still empty here, so this send must be refused.
                    Ui.Click(telex, "buttonSend");
                    Ui.Get<TextBox>(telex, "textBoxTo").Text = "nobody-" + text;
                    Ui.Get<TextBox>(telex, "textBoxMessage").Text = text;
                    Ui.Click(telex, "buttonSend");
                    Ui.Get<TextBox>(telex, "textBoxTo").Text = "maria";
                    Ui.Click(telex, "buttonSend");
                    Assert.Equal(new[] { "Please write the message first.", "There is no user named 'nobody-" + text + "'.", "The message was sent to maria." }, Ui.Messages);
                });
                // The row must also carry the sender's avatar bytes, which the inbox later shows.
                Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM qSYSTEM_msgTelex WHERE Message=@p0 AND OwnerName='admin' AND LENGTH(OwnerAvatarImage)>0", text));
                Ui.Run(() =>
                {
                    Ui.Menu(Ui.Login("maria", "maria2026"), "tELEXToolStripMenuItem1");
                    TELEX telex = Ui.Open<TELEX>();
                    ListBox inbox = Ui.Get<ListBox>(telex, "listBox1");
                    // Single fails if the message is missing or listed twice, and inbox lines
                    // start with the sender's name.
                    string line = inbox.Items.Cast<string>().Single(l => l.EndsWith(text));
                    Assert.StartsWith("admin | ", line);
                    inbox.SelectedItem = line;
                    Assert.Equal(text, Ui.Get<TextBox>(telex, "textBoxRead").Text);
                    Assert.NotNull(Ui.Get<PictureBox>(telex, "pictureBox1").Image);
                });
            }
            finally
            {
                // The row is deleted in finally, so a failed assertion does not leave the message
                // behind.
                Db.Scalar("DELETE FROM qSYSTEM_msgTelex WHERE Message=@p0;", text);
            }
        }
    }
}
