/*
 * Checks the program's outside effects: mail written to the web service's outbox on sign-in and
 * from the feedback forms, the banner forms showing the local images, and the admin's list of
 * public answers. Mail is detected by taking a snapshot of the outbox before the action and then
 * polling for a new file that holds all expected texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FennoNoWebService;
using Xunit;

namespace FennoNo.Tests
{
    public class ServiceTests
    {
        // Waits up to 10 s, pumping the UI, for a new outbox file holding all the texts.
        static bool Mailed(string[] before, params string[] texts)
        {
            // 100 tries × 100 ms gives the 10 s wait; DoEvents lets the UI finish sending
            // meanwhile.
            for (int i = 0; i < 100; i++)
            {
                Application.DoEvents();
                // Only files absent from the snapshot count, and one file must contain every
                // expected text.
                if (Directory.Exists(FennoNoService.PathOutbox) && Directory.GetFiles(FennoNoService.PathOutbox).Except(before)
                    .Any(f => texts.All(File.ReadAllText(f).Contains)))
                    return true;
                System.Threading.Thread.Sleep(100);
            }
            return false;
        }

        static string[] Outbox()
        {
            // An empty array when the outbox does not exist yet, so Except in Mailed still works.
            return Directory.Exists(FennoNoService.PathOutbox) ? Directory.GetFiles(FennoNoService.PathOutbox) : new string[0];
        }

        [Fact]
        public void SigningInMailsTheUser()
        {
            Ui.Run(() =>
            {
                string[] before = Outbox();
                Assert.NotNull(Ui.Login("maria", "maria2026"));
                Assert.True(Mailed(before, "To: maria@localhost", "Subject: New Login To FennoNo"));
            });
        }

        [Fact]
        public void FeedbackFormsMailTheAdmin()
        {
            Ui.Run(() =>
            {
                Main main = Ui.Login("maria", "maria2026");
                // One snapshot serves all four kinds; each kind still needs its own GUID text, so
                // an earlier mail cannot satisfy a later check.
                string[] before = Outbox();
                Ui.Menu(main, "addBugReportToolStripMenuItem");
                // Sending an empty text must only give the refusal message.
                Ui.Click(Ui.Open<AddBugReport>(), "buttonSend");
                Assert.Equal(new[] { "Please write the text first." }, Ui.Messages);
                // Each entry is "menu item:subject word", split on the colon below.
                foreach (var kind in new[] { "addBugReportToolStripMenuItem:Bug Report", "addFeatureToolStripMenuItem:Feature", "addFeedBackToolStripMenuItem:FeedBack", "advertisingUrlToIndexToolStripMenuItem:Url To Index" })
                {
                    string[] p = kind.Split(':');
                    string text = "text " + Guid.NewGuid();
                    Ui.Menu(main, p[0]);
                    MailForm form = Ui.Open<MailForm>();
                    Ui.Get<TextBox>(form, "textBox1").Text = text;
                    Ui.Click(form, "buttonSend");
                    Assert.StartsWith("The message was delivered", Ui.Messages.Last());
                    // The kind is passed as the failure message, naming which form did not mail.
                    Assert.True(Mailed(before, "To: admin@localhost", "Subject: FennoNo " + p[1] + " from maria", text), p[1]);
                }
            });
        }

        [Fact]
        public void BannersShowTheLocalEntries()
        {
            Ui.Run(() =>
            {
                Main main = Ui.Login("maria", "maria2026");
                Ui.Menu(main, "advertisingCrazyBannerToolStripMenuItem");
                Assert.EndsWith("banner1.png", Ui.Get<PictureBox>(Ui.Open<CrazyBanner>(), "PictureBox1").ImageLocation);
                // The crazy banner shows both images at once, one per picture box.
                Assert.EndsWith("banner2.png", Ui.Get<PictureBox>(Ui.Open<CrazyBanner>(), "PictureBox2").ImageLocation);
                Ui.Menu(main, "advertisingAdvertisingBannerToolStripMenuItem");
                AdvertisingBanner ad = Ui.Open<AdvertisingBanner>();
                PictureBox box = Ui.Get<PictureBox>(ad, "pictureBox1");
                Assert.EndsWith("banner1.png", box.ImageLocation);
                Assert.NotNull(box.Image);
                // With two banners, Next moves to the second and then wraps back to the first.
                Ui.Click(ad, "buttonNext");
                Assert.EndsWith("banner2.png", box.ImageLocation);
                Ui.Click(ad, "buttonNext");
                Assert.EndsWith("banner1.png", box.ImageLocation);
            });
        }

        [Fact]
        public void PublicAnswersOfOthersAreListed()
        {
            string pub = "public " + Guid.NewGuid(), priv = "private " + Guid.NewGuid();
            // Status is a parameter so the same insert makes the public and the private row.
            string sql = "INSERT INTO qDATA_Papers (IdAnswer, Question, AnswerFileName, AnswerStatus, AnswerOwner, AnswerDelete) VALUES (@p0, @p1, 'a.txt', @p2, 'maria', 0);";
            try
            {
                Db.Scalar(sql, Guid.NewGuid().ToString(), pub, 0);
                // Status 2 marks the row that must stay hidden.
                Db.Scalar(sql, Guid.NewGuid().ToString(), priv, 2);
                Ui.Run(() =>
                {
                    // The public answers list is opened from the admin account.
                    Main main = Ui.Login("admin", "admin2026");
                    Ui.Menu(main, "getPublicAnswersToolStripMenuItem");
                    getPublicAnswer form = Ui.Open<getPublicAnswer>();
                    Ui.Click(form, "buttonStart");
                    var lines = Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>().ToList();
                    // Each line reads "question | owner | file name".
                    Assert.Contains(pub + " | maria | a.txt", lines);
                    Assert.DoesNotContain(lines, l => l.Contains(priv));
                });
            }
            finally
            {
                // Cleanup sits outside Ui.Run, so the rows go even if the UI part throws.
                Db.Scalar("DELETE FROM qDATA_Papers WHERE Question IN (@p0, @p1);", pub, priv);
            }
        }
    }
}
