/*
 * Shows a fixed 6 by 6 grid of clickable picture slots, fills it from the banner record held in
 * Main.retBannerAddress, and opens a slot's web address in a browser when it is clicked. On Load
 * the form starts Timer1 with Globals.QTime as its interval and stores the record reference. It
 * then starts async image loads for each non-null logo address, but only when the record's
 * httpAddress array is non-null. Slot index i links PictureBox(i+1), logoAddress[i] and
 * httpAddress[i]. A click passes that link through WebLink, which accepts only absolute http or
 * https URIs, and then launches firefox under "ubuntu" or hands the URI to Process.Start on any
 * other platform value. The Ok button and Timer1's tick both stop the timer and clear
 * Globals.AdvertisingTimer, but only the button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace FennoNo
{
    /// <summary>
    /// Form whose 36 picture slots are indexed 0 to 35 against both arrays of the banner record.
    /// PictureBoxN always uses index N minus 1, so PictureBox14 reads logoAddress[13] and
    /// httpAddress[13]. Adding a slot means adding a control, a load step, a click handler and the
    /// designer wiring for the same index.
    /// </summary>
    public class CrazyBanner : Form
    {

        /// <summary>
        /// Gate for the image-loading pass in Load. It starts true and is set false only when that
        /// pass finishes without an exception. A later Load on the same instance then skips
        /// reloading, while a pass that threw leaves it true.
        /// </summary>
        bool runThreadEnable = true;
        /// <summary>
        /// Banner record that every click handler reads. It starts as a fresh record and is
        /// replaced in Load by the reference Main.retBannerAddress holds at that moment.
        /// Reassigning Main.retBannerAddress afterwards does not reach this form, which keeps the
        /// reference it took.
        /// </summary>
        FennoNoWebService.retAdvertisingBanner retBannerAdr = new FennoNoWebService.retAdvertisingBanner();

        /// <summary>
        /// Blocks the creating thread for 100 ms, then builds the controls. InitializeComponent
        /// also wires every handler, including CrazyBanner_Load, so the form does nothing until it
        /// has run.
        /// </summary>
        public CrazyBanner()
        {
            Thread.Sleep(100);
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the form first loads. It arms Timer1, takes the banner record and starts the
        /// logo downloads. Every exception is swallowed by the empty catch, so a failure partway
        /// leaves the earlier slots loading and the later slots blank, with no error shown.
        /// </summary>
        void CrazyBanner_Load(object sender, EventArgs e)
        {
            try
            {
                // The interval is replaced after the timer is enabled, overriding the designer's
                // 600000 ms. A Windows Forms timer's Interval setter throws for values below 1, so
                // a QTime of 0 goes straight to the catch and no logo is loaded at all.
                Timer1.Enabled = true;
                Timer1.Interval = Globals.QTime;
                Timer1.Start();

                // The click handlers read this same reference, so they see the link array as it is
                // at click time, not as it was at load.
                retBannerAdr = Main.retBannerAddress;
                // True on the first pass. After a complete pass it is false, and the logo block is
                // skipped.
                if (runThreadEnable == true)
                {
                    // Logos load only when the link array is present: with httpAddress null, every
                    // slot stays empty even if logoAddress is filled. Each indexed read below
                    // assumes logoAddress has at least 36 entries. A shorter array throws at its
                    // first missing index and the catch ends the pass there, so 20 entries fill
                    // PictureBox1 to PictureBox20 only.
                    if (retBannerAdr.httpAddress != null)
                    {
                        // Each slot follows the same pattern. Image is cleared first so no older
                        // picture shows while the download runs. LoadAsync then fetches the
                        // address in the background and sets the image when it finishes. A null
                        // entry skips the slot entirely.
                        if (retBannerAdr.logoAddress[0] != null)
                        {
                            PictureBox1.Image = null;
                            PictureBox1.LoadAsync(retBannerAdr.logoAddress[0]);
                        }
                        // Second slot of the top row. A null here does not stop the pass; only an
                        // exception does.
                        if (retBannerAdr.logoAddress[1] != null)
                        {
                            PictureBox2.Image = null;
                            PictureBox2.LoadAsync(retBannerAdr.logoAddress[1]);
                        }
                        if (retBannerAdr.logoAddress[2] != null)
                        {
                            PictureBox3.Image = null;
                            PictureBox3.LoadAsync(retBannerAdr.logoAddress[2]);
                        }
                        if (retBannerAdr.logoAddress[3] != null)
                        {
                            PictureBox4.Image = null;
                            PictureBox4.LoadAsync(retBannerAdr.logoAddress[3]);
                        }
                        if (retBannerAdr.logoAddress[4] != null)
                        {
                            PictureBox5.Image = null;
                            PictureBox5.LoadAsync(retBannerAdr.logoAddress[4]);
                        }
                        if (retBannerAdr.logoAddress[5] != null)
                        {
                            PictureBox6.Image = null;
                            PictureBox6.LoadAsync(retBannerAdr.logoAddress[5]);
                        }
                        // Second grid row starts here: slots 7 to 12 read indexes 6 to 11.
                        if (retBannerAdr.logoAddress[6] != null)
                        {
                            PictureBox7.Image = null;
                            PictureBox7.LoadAsync(retBannerAdr.logoAddress[6]);
                        }
                        if (retBannerAdr.logoAddress[7] != null)
                        {
                            PictureBox8.Image = null;
                            PictureBox8.LoadAsync(retBannerAdr.logoAddress[7]);
                        }
                        if (retBannerAdr.logoAddress[8] != null)
                        {
                            PictureBox9.Image = null;
                            PictureBox9.LoadAsync(retBannerAdr.logoAddress[8]);
                        }
                        if (retBannerAdr.logoAddress[9] != null)
                        {
                            PictureBox10.Image = null;
                            PictureBox10.LoadAsync(retBannerAdr.logoAddress[9]);
                        }
                        if (retBannerAdr.logoAddress[10] != null)
                        {
                            PictureBox11.Image = null;
                            PictureBox11.LoadAsync(retBannerAdr.logoAddress[10]);
                        }
                        if (retBannerAdr.logoAddress[11] != null)
                        {
                            PictureBox12.Image = null;
                            PictureBox12.LoadAsync(retBannerAdr.logoAddress[11]);
                        }

                        // Third grid row starts here: slots 13 to 18 read indexes 12 to 17.
                        if (retBannerAdr.logoAddress[12] != null)
                        {
                            PictureBox13.Image = null;
                            PictureBox13.LoadAsync(retBannerAdr.logoAddress[12]);
                        }
                        if (retBannerAdr.logoAddress[13] != null)
                        {
                            PictureBox14.Image = null;
                            PictureBox14.LoadAsync(retBannerAdr.logoAddress[13]);
                        }
                        if (retBannerAdr.logoAddress[14] != null)
                        {
                            PictureBox15.Image = null;
                            PictureBox15.LoadAsync(retBannerAdr.logoAddress[14]);
                        }
                        if (retBannerAdr.logoAddress[15] != null)
                        {
                            PictureBox16.Image = null;
                            PictureBox16.LoadAsync(retBannerAdr.logoAddress[15]);
                        }
                        if (retBannerAdr.logoAddress[16] != null)
                        {
                            PictureBox17.Image = null;
                            PictureBox17.LoadAsync(retBannerAdr.logoAddress[16]);
                        }
                        if (retBannerAdr.logoAddress[17] != null)
                        {
                            PictureBox18.Image = null;
                            PictureBox18.LoadAsync(retBannerAdr.logoAddress[17]);
                        }

                        // Fourth grid row: slots 19 to 24 read indexes 18 to 23.
                        if (retBannerAdr.logoAddress[18] != null)
                        {
                            PictureBox19.Image = null;
                            PictureBox19.LoadAsync(retBannerAdr.logoAddress[18]);
                        }
                        if (retBannerAdr.logoAddress[19] != null)
                        {
                            PictureBox20.Image = null;
                            PictureBox20.LoadAsync(retBannerAdr.logoAddress[19]);
                        }
                        if (retBannerAdr.logoAddress[20] != null)
                        {
                            PictureBox21.Image = null;
                            PictureBox21.LoadAsync(retBannerAdr.logoAddress[20]);
                        }
                        if (retBannerAdr.logoAddress[21] != null)
                        {
                            PictureBox22.Image = null;
                            PictureBox22.LoadAsync(retBannerAdr.logoAddress[21]);
                        }
                        if (retBannerAdr.logoAddress[22] != null)
                        {
                            PictureBox23.Image = null;
                            PictureBox23.LoadAsync(retBannerAdr.logoAddress[22]);
                        }
                        if (retBannerAdr.logoAddress[23] != null)
                        {
                            PictureBox24.Image = null;
                            PictureBox24.LoadAsync(retBannerAdr.logoAddress[23]);
                        }

                        // Fifth grid row: slots 25 to 30 read indexes 24 to 29.
                        if (retBannerAdr.logoAddress[24] != null)
                        {
                            PictureBox25.Image = null;
                            PictureBox25.LoadAsync(retBannerAdr.logoAddress[24]);
                        }
                        if (retBannerAdr.logoAddress[25] != null)
                        {
                            PictureBox26.Image = null;
                            PictureBox26.LoadAsync(retBannerAdr.logoAddress[25]);
                        }
                        if (retBannerAdr.logoAddress[26] != null)
                        {
                            PictureBox27.Image = null;
                            PictureBox27.LoadAsync(retBannerAdr.logoAddress[26]);
                        }
                        if (retBannerAdr.logoAddress[27] != null)
                        {
                            PictureBox28.Image = null;
                            PictureBox28.LoadAsync(retBannerAdr.logoAddress[27]);
                        }
                        if (retBannerAdr.logoAddress[28] != null)
                        {
                            PictureBox29.Image = null;
                            PictureBox29.LoadAsync(retBannerAdr.logoAddress[28]);
                        }
                        if (retBannerAdr.logoAddress[29] != null)
                        {
                            PictureBox30.Image = null;
                            PictureBox30.LoadAsync(retBannerAdr.logoAddress[29]);
                        }

                        // Sixth and last grid row: slots 31 to 36 read indexes 30 to 35.
                        if (retBannerAdr.logoAddress[30] != null)
                        {
                            PictureBox31.Image = null;
                            PictureBox31.LoadAsync(retBannerAdr.logoAddress[30]);
                        }
                        if (retBannerAdr.logoAddress[31] != null)
                        {
                            PictureBox32.Image = null;
                            PictureBox32.LoadAsync(retBannerAdr.logoAddress[31]);
                        }
                        if (retBannerAdr.logoAddress[32] != null)
                        {
                            PictureBox33.Image = null;
                            PictureBox33.LoadAsync(retBannerAdr.logoAddress[32]);
                        }
                        if (retBannerAdr.logoAddress[33] != null)
                        {
                            PictureBox34.Image = null;
                            PictureBox34.LoadAsync(retBannerAdr.logoAddress[33]);
                        }
                        if (retBannerAdr.logoAddress[34] != null)
                        {
                            PictureBox35.Image = null;
                            PictureBox35.LoadAsync(retBannerAdr.logoAddress[34]);
                        }
                        // Last slot. Index 35 is the highest the form reads, so any logoAddress
                        // entries beyond it are ignored.
                        if (retBannerAdr.logoAddress[35] != null)
                        {
                            PictureBox36.Image = null;
                            PictureBox36.LoadAsync(retBannerAdr.logoAddress[35]);
                        }
                    }
                    // Reached only when every step above ran without throwing. That includes the
                    // case where httpAddress was null and nothing was loaded, which still closes
                    // the gate.
                    runThreadEnable = false;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Turns a raw banner address into a launchable link, or null. It returns a value only for
        /// an absolute URI whose scheme is http or https, and the result is the URI's escaped
        /// AbsoluteUri form. Every click handler checks the result for null before starting any
        /// process.
        /// </summary>
        internal static string WebLink(string address)
        {
            Uri uri;
            if (address != null && Uri.TryCreate(address, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                return uri.AbsoluteUri;
            // Null covers null input, relative or unparseable text, and every scheme other than
            // http and https.
            return null;
        }
        /// <summary>
        /// Top-left slot, row 1, column 1, index 0. It checks httpAddress[0] with WebLink and opens
        /// it, or does nothing when the check fails. Reading retBannerAdr.httpAddress assumes the
        /// record and its array are non-null with at least one entry.
        /// </summary>
        void PictureBox1_Click(object sender, EventArgs e)
        {
            // WebLink's escaping means a link containing spaces reaches the browser as one
            // argument rather than several.
            string link = WebLink(retBannerAdr.httpAddress[0]);
            // Rejected or missing links end the click silently, with no message to the user.
            if (link == null)
                return;
            // The platform string from Globals picks how the link is opened. Only the exact value
            // "ubuntu" takes the firefox path.
            switch (Globals.FennoNoRunOn)
            {
                // Starts the firefox executable with the escaped link as its only argument. Start
                // throws if firefox cannot be launched, and nothing in this handler catches it.
                case "ubuntu":
                    System.Diagnostics.Process linux_1 = new System.Diagnostics.Process();
                    linux_1.StartInfo.FileName = "firefox";
                    linux_1.StartInfo.Arguments = link;
                    linux_1.Start();
                    break;
                // Passes the link string to Process.Start as the thing to open.
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                // Any other platform value, including null, behaves exactly like "windows".
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 1, column 2, index 1: the same check-and-open steps as PictureBox1_Click, applied to
        /// httpAddress[1].
        /// </summary>
        void PictureBox2_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[1]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_2 = new System.Diagnostics.Process();
                    linux_2.StartInfo.FileName = "firefox";
                    linux_2.StartInfo.Arguments = link;
                    linux_2.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 1, column 3, index 2: it opens httpAddress[2] if WebLink accepts it. The array must
        /// have at least three entries.
        /// </summary>
        void PictureBox3_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[2]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_3 = new System.Diagnostics.Process();
                    linux_3.StartInfo.FileName = "firefox";
                    linux_3.StartInfo.Arguments = link;
                    linux_3.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 1, column 4, index 3. A null or non-web httpAddress[3] makes WebLink return null,
        /// and the click does nothing.
        /// </summary>
        void PictureBox4_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[3]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_4 = new System.Diagnostics.Process();
                    linux_4.StartInfo.FileName = "firefox";
                    linux_4.StartInfo.Arguments = link;
                    linux_4.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 1, column 5, index 4: it opens httpAddress[4], choosing firefox or Process.Start
        /// from Globals.FennoNoRunOn.
        /// </summary>
        void PictureBox5_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[4]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_5 = new System.Diagnostics.Process();
                    linux_5.StartInfo.FileName = "firefox";
                    linux_5.StartInfo.Arguments = link;
                    linux_5.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 1, column 6, the top-right slot, index 5. It opens httpAddress[5] after WebLink
        /// validates it.
        /// </summary>
        void PictureBox6_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[5]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_6 = new System.Diagnostics.Process();
                    linux_6.StartInfo.FileName = "firefox";
                    linux_6.StartInfo.Arguments = link;
                    linux_6.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 2, column 1, index 6: it opens httpAddress[6], the link paired with logoAddress[6]
        /// shown in this box.
        /// </summary>
        void PictureBox7_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[6]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_7 = new System.Diagnostics.Process();
                    linux_7.StartInfo.FileName = "firefox";
                    linux_7.StartInfo.Arguments = link;
                    linux_7.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 2, column 2, index 7. It follows the same validation and platform switch as
        /// PictureBox1_Click, for httpAddress[7].
        /// </summary>
        void PictureBox8_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[7]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_8 = new System.Diagnostics.Process();
                    linux_8.StartInfo.FileName = "firefox";
                    linux_8.StartInfo.Arguments = link;
                    linux_8.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 2, column 3, index 8: it opens httpAddress[8], or returns early when WebLink rejects
        /// it.
        /// </summary>
        void PictureBox9_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[8]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_9 = new System.Diagnostics.Process();
                    linux_9.StartInfo.FileName = "firefox";
                    linux_9.StartInfo.Arguments = link;
                    linux_9.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 2, column 4, index 9. It opens httpAddress[9]. The array needs at least ten entries
        /// for this read.
        /// </summary>
        void PictureBox10_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[9]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_10 = new System.Diagnostics.Process();
                    linux_10.StartInfo.FileName = "firefox";
                    linux_10.StartInfo.Arguments = link;
                    linux_10.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 2, column 5, index 10: it opens httpAddress[10] when it is an absolute http or https
        /// URI.
        /// </summary>
        void PictureBox11_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[10]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_11 = new System.Diagnostics.Process();
                    linux_11.StartInfo.FileName = "firefox";
                    linux_11.StartInfo.Arguments = link;
                    linux_11.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 2, column 6, index 11, closing the second row. It opens httpAddress[11].
        /// </summary>
        void PictureBox12_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[11]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_12 = new System.Diagnostics.Process();
                    linux_12.StartInfo.FileName = "firefox";
                    linux_12.StartInfo.Arguments = link;
                    linux_12.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 3, column 1, index 12: it opens httpAddress[12] using the same steps as every other
        /// slot.
        /// </summary>
        void PictureBox13_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[12]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_13 = new System.Diagnostics.Process();
                    linux_13.StartInfo.FileName = "firefox";
                    linux_13.StartInfo.Arguments = link;
                    linux_13.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 3, column 2, index 13. It opens httpAddress[13], the link for the logo in
        /// logoAddress[13].
        /// </summary>
        void PictureBox14_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[13]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_14 = new System.Diagnostics.Process();
                    linux_14.StartInfo.FileName = "firefox";
                    linux_14.StartInfo.Arguments = link;
                    linux_14.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 3, column 3, index 14: it opens httpAddress[14], or does nothing when WebLink
        /// returns null.
        /// </summary>
        void PictureBox15_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[14]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_15 = new System.Diagnostics.Process();
                    linux_15.StartInfo.FileName = "firefox";
                    linux_15.StartInfo.Arguments = link;
                    linux_15.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 3, column 4, index 15. It opens httpAddress[15] through firefox on "ubuntu" and
        /// through Process.Start otherwise.
        /// </summary>
        void PictureBox16_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[15]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_16 = new System.Diagnostics.Process();
                    linux_16.StartInfo.FileName = "firefox";
                    linux_16.StartInfo.Arguments = link;
                    linux_16.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 3, column 5, index 16: it opens httpAddress[16] after the scheme check in WebLink.
        /// </summary>
        void PictureBox17_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[16]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_17 = new System.Diagnostics.Process();
                    linux_17.StartInfo.FileName = "firefox";
                    linux_17.StartInfo.Arguments = link;
                    linux_17.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 3, column 6, index 17, the end of the third row. It opens httpAddress[17].
        /// </summary>
        void PictureBox18_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[17]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_18 = new System.Diagnostics.Process();
                    linux_18.StartInfo.FileName = "firefox";
                    linux_18.StartInfo.Arguments = link;
                    linux_18.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 4, column 1, index 18: it opens httpAddress[18]. This slot sits at y = 160 in the
        /// grid.
        /// </summary>
        void PictureBox19_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[18]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_19 = new System.Diagnostics.Process();
                    linux_19.StartInfo.FileName = "firefox";
                    linux_19.StartInfo.Arguments = link;
                    linux_19.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 4, column 2, index 19. It opens httpAddress[19] when WebLink accepts it.
        /// </summary>
        void PictureBox20_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[19]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_20 = new System.Diagnostics.Process();
                    linux_20.StartInfo.FileName = "firefox";
                    linux_20.StartInfo.Arguments = link;
                    linux_20.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 4, column 3, index 20: it opens httpAddress[20], with the same early return on a
        /// rejected link.
        /// </summary>
        void PictureBox21_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[20]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_21 = new System.Diagnostics.Process();
                    linux_21.StartInfo.FileName = "firefox";
                    linux_21.StartInfo.Arguments = link;
                    linux_21.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 4, column 4, index 21. It opens httpAddress[21]. The read assumes at least 22
        /// entries.
        /// </summary>
        void PictureBox22_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[21]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_22 = new System.Diagnostics.Process();
                    linux_22.StartInfo.FileName = "firefox";
                    linux_22.StartInfo.Arguments = link;
                    linux_22.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 4, column 5, index 22: it opens httpAddress[22] through the shared platform switch.
        /// </summary>
        void PictureBox23_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[22]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_23 = new System.Diagnostics.Process();
                    linux_23.StartInfo.FileName = "firefox";
                    linux_23.StartInfo.Arguments = link;
                    linux_23.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 4, column 6, index 23, the end of the fourth row. It opens httpAddress[23].
        /// </summary>
        void PictureBox24_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[23]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_24 = new System.Diagnostics.Process();
                    linux_24.StartInfo.FileName = "firefox";
                    linux_24.StartInfo.Arguments = link;
                    linux_24.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 5, column 1, index 24: it opens httpAddress[24]. This slot sits at y = 210 in the
        /// grid.
        /// </summary>
        void PictureBox25_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[24]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_25 = new System.Diagnostics.Process();
                    linux_25.StartInfo.FileName = "firefox";
                    linux_25.StartInfo.Arguments = link;
                    linux_25.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 5, column 2, index 25. It opens httpAddress[25] if it is a valid web URI.
        /// </summary>
        void PictureBox26_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[25]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_26 = new System.Diagnostics.Process();
                    linux_26.StartInfo.FileName = "firefox";
                    linux_26.StartInfo.Arguments = link;
                    linux_26.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 5, column 3, index 26: it opens httpAddress[26], or returns when WebLink yields
        /// null.
        /// </summary>
        void PictureBox27_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[26]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_27 = new System.Diagnostics.Process();
                    linux_27.StartInfo.FileName = "firefox";
                    linux_27.StartInfo.Arguments = link;
                    linux_27.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 5, column 4, index 27. It opens httpAddress[27] using firefox or Process.Start by
        /// platform.
        /// </summary>
        void PictureBox28_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[27]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_28 = new System.Diagnostics.Process();
                    linux_28.StartInfo.FileName = "firefox";
                    linux_28.StartInfo.Arguments = link;
                    linux_28.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 5, column 5, index 28: it opens httpAddress[28] after validation.
        /// </summary>
        void PictureBox29_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[28]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_29 = new System.Diagnostics.Process();
                    linux_29.StartInfo.FileName = "firefox";
                    linux_29.StartInfo.Arguments = link;
                    linux_29.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 5, column 6, index 29, the end of the fifth row. It opens httpAddress[29].
        /// </summary>
        void PictureBox30_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[29]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_30 = new System.Diagnostics.Process();
                    linux_30.StartInfo.FileName = "firefox";
                    linux_30.StartInfo.Arguments = link;
                    linux_30.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 6, column 1, index 30: it opens httpAddress[30]. This slot sits at y = 260 in the
        /// grid's bottom row.
        /// </summary>
        void PictureBox31_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[30]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_31 = new System.Diagnostics.Process();
                    linux_31.StartInfo.FileName = "firefox";
                    linux_31.StartInfo.Arguments = link;
                    linux_31.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 6, column 2, index 31. It opens httpAddress[31] when WebLink accepts it.
        /// </summary>
        void PictureBox32_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[31]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_32 = new System.Diagnostics.Process();
                    linux_32.StartInfo.FileName = "firefox";
                    linux_32.StartInfo.Arguments = link;
                    linux_32.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 6, column 3, index 32: it opens httpAddress[32] with the same early return on a
        /// rejected link.
        /// </summary>
        void PictureBox33_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[32]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_33 = new System.Diagnostics.Process();
                    linux_33.StartInfo.FileName = "firefox";
                    linux_33.StartInfo.Arguments = link;
                    linux_33.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 6, column 4, index 33. It opens httpAddress[33]. The read assumes at least 34
        /// entries.
        /// </summary>
        void PictureBox34_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[33]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_34 = new System.Diagnostics.Process();
                    linux_34.StartInfo.FileName = "firefox";
                    linux_34.StartInfo.Arguments = link;
                    linux_34.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Row 6, column 5, index 34: it opens httpAddress[34] through the platform switch.
        /// </summary>
        void PictureBox35_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[34]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_35 = new System.Diagnostics.Process();
                    linux_35.StartInfo.FileName = "firefox";
                    linux_35.StartInfo.Arguments = link;
                    linux_35.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Bottom-right slot, row 6, column 6, index 35, the highest index any handler reads. The
        /// link array must have at least 36 entries for this click.
        /// </summary>
        void PictureBox36_Click(object sender, EventArgs e)
        {
            string link = WebLink(retBannerAdr.httpAddress[35]);
            if (link == null)
                return;
            switch (Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    System.Diagnostics.Process linux_36 = new System.Diagnostics.Process();
                    linux_36.StartInfo.FileName = "firefox";
                    linux_36.StartInfo.Arguments = link;
                    linux_36.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start(link);
                    break;
                default:
                    System.Diagnostics.Process.Start(link);
                    break;
            }
        }
        /// <summary>
        /// Ok button: it stops Timer1 so no tick fires after closing, clears the shared
        /// Globals.AdvertisingTimer flag, then closes the form.
        /// </summary>
        void Button1_Click(object sender, EventArgs e)
        {
            // Stop and Enabled = false have the same effect on a Windows Forms timer; together
            // they leave it stopped.
            Timer1.Stop();
            Timer1.Enabled = false;
            Globals.AdvertisingTimer = false;
            this.Close();
        }
        /// <summary>
        /// The first tick stops the timer, so it fires at most once per start. It clears
        /// Globals.AdvertisingTimer but leaves the form open. With QTime as the interval, the flag
        /// drops QTime ms after Load unless Ok was pressed first.
        /// </summary>
        void Timer1_Tick(object sender, EventArgs e)
        {
            Timer1.Stop();
            Timer1.Enabled = false;
            Globals.AdvertisingTimer = false;
        }
        void timer2_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the fixed portal address shown in the link label. It uses the same platform switch
        /// as the slot handlers, but the address is a literal and does not pass through WebLink.
        /// </summary>
        void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            switch (Globals.FennoNoRunOn)
            {
                // Same firefox launch as the slots, with the hard-coded address as its argument.
                case "ubuntu":
                    System.Diagnostics.Process linux = new System.Diagnostics.Process();
                    linux.StartInfo.FileName = "firefox";
                    linux.StartInfo.Arguments = "https://www.banner-portal.example";
                    linux.Start();
                    break;
                case "windows":
                    System.Diagnostics.Process.Start("https://www.banner-portal.example");
                    break;
                default:
                    System.Diagnostics.Process.Start("https://www.banner-portal.example");
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns Timer1 and timer2, both created with it in InitializeComponent.
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Ok button, wired to Button1_Click.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Top-left grid slot, index 0, placed at (10, 10).
        /// </summary>
        private System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.PictureBox PictureBox2;
        private System.Windows.Forms.PictureBox PictureBox3;
        private System.Windows.Forms.PictureBox PictureBox4;
        private System.Windows.Forms.PictureBox PictureBox5;
        private System.Windows.Forms.PictureBox PictureBox6;
        private System.Windows.Forms.PictureBox PictureBox7;
        private System.Windows.Forms.PictureBox PictureBox8;
        private System.Windows.Forms.PictureBox PictureBox9;
        /// <summary>
        /// First box of the fourth position in the second row, index 9, placed at (310, 60).
        /// </summary>
        private System.Windows.Forms.PictureBox PictureBox10;
        private System.Windows.Forms.PictureBox PictureBox11;
        private System.Windows.Forms.PictureBox PictureBox12;
        private System.Windows.Forms.PictureBox PictureBox13;
        private System.Windows.Forms.PictureBox PictureBox14;
        private System.Windows.Forms.PictureBox PictureBox15;
        private System.Windows.Forms.PictureBox PictureBox16;
        private System.Windows.Forms.PictureBox PictureBox17;
        private System.Windows.Forms.PictureBox PictureBox18;
        private System.Windows.Forms.PictureBox PictureBox19;
        private System.Windows.Forms.PictureBox PictureBox20;
        private System.Windows.Forms.PictureBox PictureBox21;
        private System.Windows.Forms.PictureBox PictureBox22;
        private System.Windows.Forms.PictureBox PictureBox23;
        private System.Windows.Forms.PictureBox PictureBox24;
        private System.Windows.Forms.PictureBox PictureBox25;
        private System.Windows.Forms.PictureBox PictureBox26;
        private System.Windows.Forms.PictureBox PictureBox27;
        private System.Windows.Forms.PictureBox PictureBox28;
        private System.Windows.Forms.PictureBox PictureBox29;
        private System.Windows.Forms.PictureBox PictureBox30;
        private System.Windows.Forms.PictureBox PictureBox31;
        private System.Windows.Forms.PictureBox PictureBox32;
        private System.Windows.Forms.PictureBox PictureBox33;
        private System.Windows.Forms.PictureBox PictureBox34;
        private System.Windows.Forms.PictureBox PictureBox35;
        /// <summary>
        /// Bottom-right grid slot, index 35, placed at (510, 260).
        /// </summary>
        private System.Windows.Forms.PictureBox PictureBox36;
        /// <summary>
        /// Designer interval is 600000 ms, which is ten minutes. CrazyBanner_Load always overwrites
        /// it with Globals.QTime before starting the timer.
        /// </summary>
        private System.Windows.Forms.Timer Timer1;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Portal link below the grid at (193, 322), handled by linkLabel1_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;

        /// <summary>
        /// When disposing is true, it disposes the components container and with it the two timers.
        /// The picture boxes, button and label are child controls, so base.Dispose releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid: each box is 100 by 50, at x = 10 + 100 × column and y = 10 + 50 × row,
        /// for column and row 0 to 5. For example, PictureBox14 is index 13, so row 2, column 1,
        /// placed at (110, 110). The grid spans x 10 to 610 and y 10 to 310 inside the 620 by 417
        /// client area. Each box uses StretchImage, a hand cursor and TabStop false, so boxes are
        /// reached only by mouse. Their shared TabIndex of 1 does not matter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrazyBanner));
            this.button1 = new System.Windows.Forms.Button();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.PictureBox4 = new System.Windows.Forms.PictureBox();
            this.PictureBox5 = new System.Windows.Forms.PictureBox();
            this.PictureBox6 = new System.Windows.Forms.PictureBox();
            this.PictureBox7 = new System.Windows.Forms.PictureBox();
            this.PictureBox8 = new System.Windows.Forms.PictureBox();
            this.PictureBox9 = new System.Windows.Forms.PictureBox();
            this.PictureBox10 = new System.Windows.Forms.PictureBox();
            this.PictureBox11 = new System.Windows.Forms.PictureBox();
            this.PictureBox12 = new System.Windows.Forms.PictureBox();
            this.PictureBox13 = new System.Windows.Forms.PictureBox();
            this.PictureBox14 = new System.Windows.Forms.PictureBox();
            this.PictureBox15 = new System.Windows.Forms.PictureBox();
            this.PictureBox16 = new System.Windows.Forms.PictureBox();
            this.PictureBox17 = new System.Windows.Forms.PictureBox();
            this.PictureBox18 = new System.Windows.Forms.PictureBox();
            this.PictureBox19 = new System.Windows.Forms.PictureBox();
            this.PictureBox20 = new System.Windows.Forms.PictureBox();
            this.PictureBox21 = new System.Windows.Forms.PictureBox();
            this.PictureBox22 = new System.Windows.Forms.PictureBox();
            this.PictureBox23 = new System.Windows.Forms.PictureBox();
            this.PictureBox24 = new System.Windows.Forms.PictureBox();
            this.PictureBox25 = new System.Windows.Forms.PictureBox();
            this.PictureBox26 = new System.Windows.Forms.PictureBox();
            this.PictureBox27 = new System.Windows.Forms.PictureBox();
            this.PictureBox28 = new System.Windows.Forms.PictureBox();
            this.PictureBox29 = new System.Windows.Forms.PictureBox();
            this.PictureBox30 = new System.Windows.Forms.PictureBox();
            this.PictureBox31 = new System.Windows.Forms.PictureBox();
            this.PictureBox32 = new System.Windows.Forms.PictureBox();
            this.PictureBox33 = new System.Windows.Forms.PictureBox();
            this.PictureBox34 = new System.Windows.Forms.PictureBox();
            this.PictureBox35 = new System.Windows.Forms.PictureBox();
            this.PictureBox36 = new System.Windows.Forms.PictureBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox36)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Location = new System.Drawing.Point(234, 366);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 39);
            this.button1.TabIndex = 0;
            this.button1.Text = "&Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox1.Location = new System.Drawing.Point(10, 10);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(100, 50);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Click += new System.EventHandler(this.PictureBox1_Click);
            // 
            // PictureBox2
            // 
            this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox2.Location = new System.Drawing.Point(110, 10);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(100, 50);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 1;
            this.PictureBox2.TabStop = false;
            this.PictureBox2.Click += new System.EventHandler(this.PictureBox2_Click);
            // 
            // PictureBox3
            // 
            this.PictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox3.Location = new System.Drawing.Point(210, 10);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(100, 50);
            this.PictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox3.TabIndex = 1;
            this.PictureBox3.TabStop = false;
            this.PictureBox3.Click += new System.EventHandler(this.PictureBox3_Click);
            // 
            // PictureBox4
            // 
            this.PictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox4.Location = new System.Drawing.Point(310, 10);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(100, 50);
            this.PictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox4.TabIndex = 1;
            this.PictureBox4.TabStop = false;
            this.PictureBox4.Click += new System.EventHandler(this.PictureBox4_Click);
            // 
            // PictureBox5
            // 
            this.PictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox5.Location = new System.Drawing.Point(410, 10);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new System.Drawing.Size(100, 50);
            this.PictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox5.TabIndex = 1;
            this.PictureBox5.TabStop = false;
            this.PictureBox5.Click += new System.EventHandler(this.PictureBox5_Click);
            // 
            // PictureBox6
            // 
            this.PictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox6.Location = new System.Drawing.Point(510, 10);
            this.PictureBox6.Name = "PictureBox6";
            this.PictureBox6.Size = new System.Drawing.Size(100, 50);
            this.PictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox6.TabIndex = 1;
            this.PictureBox6.TabStop = false;
            this.PictureBox6.Click += new System.EventHandler(this.PictureBox6_Click);
            // 
            // PictureBox7
            // 
            this.PictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox7.Location = new System.Drawing.Point(10, 60);
            this.PictureBox7.Name = "PictureBox7";
            this.PictureBox7.Size = new System.Drawing.Size(100, 50);
            this.PictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox7.TabIndex = 1;
            this.PictureBox7.TabStop = false;
            this.PictureBox7.Click += new System.EventHandler(this.PictureBox7_Click);
            // 
            // PictureBox8
            // 
            this.PictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox8.Location = new System.Drawing.Point(110, 60);
            this.PictureBox8.Name = "PictureBox8";
            this.PictureBox8.Size = new System.Drawing.Size(100, 50);
            this.PictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox8.TabIndex = 1;
            this.PictureBox8.TabStop = false;
            this.PictureBox8.Click += new System.EventHandler(this.PictureBox8_Click);
            // 
            // PictureBox9
            // 
            this.PictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox9.Location = new System.Drawing.Point(210, 60);
            this.PictureBox9.Name = "PictureBox9";
            this.PictureBox9.Size = new System.Drawing.Size(100, 50);
            this.PictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox9.TabIndex = 1;
            this.PictureBox9.TabStop = false;
            this.PictureBox9.Click += new System.EventHandler(this.PictureBox9_Click);
            // 
            // PictureBox10
            // 
            this.PictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox10.Location = new System.Drawing.Point(310, 60);
            this.PictureBox10.Name = "PictureBox10";
            this.PictureBox10.Size = new System.Drawing.Size(100, 50);
            this.PictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox10.TabIndex = 1;
            this.PictureBox10.TabStop = false;
            this.PictureBox10.Click += new System.EventHandler(this.PictureBox10_Click);
            // 
            // PictureBox11
            // 
            this.PictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox11.Location = new System.Drawing.Point(410, 60);
            this.PictureBox11.Name = "PictureBox11";
            this.PictureBox11.Size = new System.Drawing.Size(100, 50);
            this.PictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox11.TabIndex = 1;
            this.PictureBox11.TabStop = false;
            this.PictureBox11.Click += new System.EventHandler(this.PictureBox11_Click);
            // 
            // PictureBox12
            // 
            this.PictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox12.Location = new System.Drawing.Point(510, 60);
            this.PictureBox12.Name = "PictureBox12";
            this.PictureBox12.Size = new System.Drawing.Size(100, 50);
            this.PictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox12.TabIndex = 1;
            this.PictureBox12.TabStop = false;
            this.PictureBox12.Click += new System.EventHandler(this.PictureBox12_Click);
            // 
            // PictureBox13
            // 
            this.PictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox13.Location = new System.Drawing.Point(10, 110);
            this.PictureBox13.Name = "PictureBox13";
            this.PictureBox13.Size = new System.Drawing.Size(100, 50);
            this.PictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox13.TabIndex = 1;
            this.PictureBox13.TabStop = false;
            this.PictureBox13.Click += new System.EventHandler(this.PictureBox13_Click);
            // 
            // PictureBox14
            // 
            this.PictureBox14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox14.Location = new System.Drawing.Point(110, 110);
            this.PictureBox14.Name = "PictureBox14";
            this.PictureBox14.Size = new System.Drawing.Size(100, 50);
            this.PictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox14.TabIndex = 1;
            this.PictureBox14.TabStop = false;
            this.PictureBox14.Click += new System.EventHandler(this.PictureBox14_Click);
            // 
            // PictureBox15
            // 
            this.PictureBox15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox15.Location = new System.Drawing.Point(210, 110);
            this.PictureBox15.Name = "PictureBox15";
            this.PictureBox15.Size = new System.Drawing.Size(100, 50);
            this.PictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox15.TabIndex = 1;
            this.PictureBox15.TabStop = false;
            this.PictureBox15.Click += new System.EventHandler(this.PictureBox15_Click);
            // 
            // PictureBox16
            // 
            this.PictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox16.Location = new System.Drawing.Point(310, 110);
            this.PictureBox16.Name = "PictureBox16";
            this.PictureBox16.Size = new System.Drawing.Size(100, 50);
            this.PictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox16.TabIndex = 1;
            this.PictureBox16.TabStop = false;
            this.PictureBox16.Click += new System.EventHandler(this.PictureBox16_Click);
            // 
            // PictureBox17
            // 
            this.PictureBox17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox17.Location = new System.Drawing.Point(410, 110);
            this.PictureBox17.Name = "PictureBox17";
            this.PictureBox17.Size = new System.Drawing.Size(100, 50);
            this.PictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox17.TabIndex = 1;
            this.PictureBox17.TabStop = false;
            this.PictureBox17.Click += new System.EventHandler(this.PictureBox17_Click);
            // 
            // PictureBox18
            // 
            this.PictureBox18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox18.Location = new System.Drawing.Point(510, 110);
            this.PictureBox18.Name = "PictureBox18";
            this.PictureBox18.Size = new System.Drawing.Size(100, 50);
            this.PictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox18.TabIndex = 1;
            this.PictureBox18.TabStop = false;
            this.PictureBox18.Click += new System.EventHandler(this.PictureBox18_Click);
            // 
            // PictureBox19
            // 
            this.PictureBox19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox19.Location = new System.Drawing.Point(10, 160);
            this.PictureBox19.Name = "PictureBox19";
            this.PictureBox19.Size = new System.Drawing.Size(100, 50);
            this.PictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox19.TabIndex = 1;
            this.PictureBox19.TabStop = false;
            this.PictureBox19.Click += new System.EventHandler(this.PictureBox19_Click);
            // 
            // PictureBox20
            // 
            this.PictureBox20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox20.Location = new System.Drawing.Point(110, 160);
            this.PictureBox20.Name = "PictureBox20";
            this.PictureBox20.Size = new System.Drawing.Size(100, 50);
            this.PictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox20.TabIndex = 1;
            this.PictureBox20.TabStop = false;
            this.PictureBox20.Click += new System.EventHandler(this.PictureBox20_Click);
            // 
            // PictureBox21
            // 
            this.PictureBox21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox21.Location = new System.Drawing.Point(210, 160);
            this.PictureBox21.Name = "PictureBox21";
            this.PictureBox21.Size = new System.Drawing.Size(100, 50);
            this.PictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox21.TabIndex = 1;
            this.PictureBox21.TabStop = false;
            this.PictureBox21.Click += new System.EventHandler(this.PictureBox21_Click);
            // 
            // PictureBox22
            // 
            this.PictureBox22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox22.Location = new System.Drawing.Point(310, 160);
            this.PictureBox22.Name = "PictureBox22";
            this.PictureBox22.Size = new System.Drawing.Size(100, 50);
            this.PictureBox22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox22.TabIndex = 1;
            this.PictureBox22.TabStop = false;
            this.PictureBox22.Click += new System.EventHandler(this.PictureBox22_Click);
            // 
            // PictureBox23
            // 
            this.PictureBox23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox23.Location = new System.Drawing.Point(410, 160);
            this.PictureBox23.Name = "PictureBox23";
            this.PictureBox23.Size = new System.Drawing.Size(100, 50);
            this.PictureBox23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox23.TabIndex = 1;
            this.PictureBox23.TabStop = false;
            this.PictureBox23.Click += new System.EventHandler(this.PictureBox23_Click);
            // 
            // PictureBox24
            // 
            this.PictureBox24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox24.Location = new System.Drawing.Point(510, 160);
            this.PictureBox24.Name = "PictureBox24";
            this.PictureBox24.Size = new System.Drawing.Size(100, 50);
            this.PictureBox24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox24.TabIndex = 1;
            this.PictureBox24.TabStop = false;
            this.PictureBox24.Click += new System.EventHandler(this.PictureBox24_Click);
            // 
            // PictureBox25
            // 
            this.PictureBox25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox25.Location = new System.Drawing.Point(10, 210);
            this.PictureBox25.Name = "PictureBox25";
            this.PictureBox25.Size = new System.Drawing.Size(100, 50);
            this.PictureBox25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox25.TabIndex = 1;
            this.PictureBox25.TabStop = false;
            this.PictureBox25.Click += new System.EventHandler(this.PictureBox25_Click);
            // 
            // PictureBox26
            // 
            this.PictureBox26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox26.Location = new System.Drawing.Point(110, 210);
            this.PictureBox26.Name = "PictureBox26";
            this.PictureBox26.Size = new System.Drawing.Size(100, 50);
            this.PictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox26.TabIndex = 1;
            this.PictureBox26.TabStop = false;
            this.PictureBox26.Click += new System.EventHandler(this.PictureBox26_Click);
            // 
            // PictureBox27
            // 
            this.PictureBox27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox27.Location = new System.Drawing.Point(210, 210);
            this.PictureBox27.Name = "PictureBox27";
            this.PictureBox27.Size = new System.Drawing.Size(100, 50);
            this.PictureBox27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox27.TabIndex = 1;
            this.PictureBox27.TabStop = false;
            this.PictureBox27.Click += new System.EventHandler(this.PictureBox27_Click);
            // 
            // PictureBox28
            // 
            this.PictureBox28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox28.Location = new System.Drawing.Point(310, 210);
            this.PictureBox28.Name = "PictureBox28";
            this.PictureBox28.Size = new System.Drawing.Size(100, 50);
            this.PictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox28.TabIndex = 1;
            this.PictureBox28.TabStop = false;
            this.PictureBox28.Click += new System.EventHandler(this.PictureBox28_Click);
            // 
            // PictureBox29
            // 
            this.PictureBox29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox29.Location = new System.Drawing.Point(410, 210);
            this.PictureBox29.Name = "PictureBox29";
            this.PictureBox29.Size = new System.Drawing.Size(100, 50);
            this.PictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox29.TabIndex = 1;
            this.PictureBox29.TabStop = false;
            this.PictureBox29.Click += new System.EventHandler(this.PictureBox29_Click);
            // 
            // PictureBox30
            // 
            this.PictureBox30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox30.Location = new System.Drawing.Point(510, 210);
            this.PictureBox30.Name = "PictureBox30";
            this.PictureBox30.Size = new System.Drawing.Size(100, 50);
            this.PictureBox30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox30.TabIndex = 1;
            this.PictureBox30.TabStop = false;
            this.PictureBox30.Click += new System.EventHandler(this.PictureBox30_Click);
            // 
            // PictureBox31
            // 
            this.PictureBox31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox31.Location = new System.Drawing.Point(10, 260);
            this.PictureBox31.Name = "PictureBox31";
            this.PictureBox31.Size = new System.Drawing.Size(100, 50);
            this.PictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox31.TabIndex = 1;
            this.PictureBox31.TabStop = false;
            this.PictureBox31.Click += new System.EventHandler(this.PictureBox31_Click);
            // 
            // PictureBox32
            // 
            this.PictureBox32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox32.Location = new System.Drawing.Point(110, 260);
            this.PictureBox32.Name = "PictureBox32";
            this.PictureBox32.Size = new System.Drawing.Size(100, 50);
            this.PictureBox32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox32.TabIndex = 1;
            this.PictureBox32.TabStop = false;
            this.PictureBox32.Click += new System.EventHandler(this.PictureBox32_Click);
            // 
            // PictureBox33
            // 
            this.PictureBox33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox33.Location = new System.Drawing.Point(210, 260);
            this.PictureBox33.Name = "PictureBox33";
            this.PictureBox33.Size = new System.Drawing.Size(100, 50);
            this.PictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox33.TabIndex = 1;
            this.PictureBox33.TabStop = false;
            this.PictureBox33.Click += new System.EventHandler(this.PictureBox33_Click);
            // 
            // PictureBox34
            // 
            this.PictureBox34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox34.Location = new System.Drawing.Point(310, 260);
            this.PictureBox34.Name = "PictureBox34";
            this.PictureBox34.Size = new System.Drawing.Size(100, 50);
            this.PictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox34.TabIndex = 1;
            this.PictureBox34.TabStop = false;
            this.PictureBox34.Click += new System.EventHandler(this.PictureBox34_Click);
            // 
            // PictureBox35
            // 
            this.PictureBox35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox35.Location = new System.Drawing.Point(410, 260);
            this.PictureBox35.Name = "PictureBox35";
            this.PictureBox35.Size = new System.Drawing.Size(100, 50);
            this.PictureBox35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox35.TabIndex = 1;
            this.PictureBox35.TabStop = false;
            this.PictureBox35.Click += new System.EventHandler(this.PictureBox35_Click);
            // 
            // PictureBox36
            // 
            this.PictureBox36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox36.Location = new System.Drawing.Point(510, 260);
            this.PictureBox36.Name = "PictureBox36";
            this.PictureBox36.Size = new System.Drawing.Size(100, 50);
            this.PictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox36.TabIndex = 1;
            this.PictureBox36.TabStop = false;
            this.PictureBox36.Click += new System.EventHandler(this.PictureBox36_Click);
            // 
            // Timer1
            // 
            this.Timer1.Interval = 600000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 21F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel1.Location = new System.Drawing.Point(193, 322);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(249, 31);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.banner-portal.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // CrazyBanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 417);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.PictureBox3);
            this.Controls.Add(this.PictureBox4);
            this.Controls.Add(this.PictureBox5);
            this.Controls.Add(this.PictureBox6);
            this.Controls.Add(this.PictureBox7);
            this.Controls.Add(this.PictureBox8);
            this.Controls.Add(this.PictureBox9);
            this.Controls.Add(this.PictureBox10);
            this.Controls.Add(this.PictureBox11);
            this.Controls.Add(this.PictureBox12);
            this.Controls.Add(this.PictureBox13);
            this.Controls.Add(this.PictureBox14);
            this.Controls.Add(this.PictureBox15);
            this.Controls.Add(this.PictureBox16);
            this.Controls.Add(this.PictureBox17);
            this.Controls.Add(this.PictureBox18);
            this.Controls.Add(this.PictureBox19);
            this.Controls.Add(this.PictureBox20);
            this.Controls.Add(this.PictureBox21);
            this.Controls.Add(this.PictureBox22);
            this.Controls.Add(this.PictureBox23);
            this.Controls.Add(this.PictureBox24);
            this.Controls.Add(this.PictureBox25);
            this.Controls.Add(this.PictureBox26);
            this.Controls.Add(this.PictureBox27);
            this.Controls.Add(this.PictureBox28);
            this.Controls.Add(this.PictureBox29);
            this.Controls.Add(this.PictureBox30);
            this.Controls.Add(this.PictureBox31);
            this.Controls.Add(this.PictureBox32);
            this.Controls.Add(this.PictureBox33);
            this.Controls.Add(this.PictureBox34);
            this.Controls.Add(this.PictureBox35);
            this.Controls.Add(this.PictureBox36);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CrazyBanner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FennoNo Crazy Banner";
            this.Load += new System.EventHandler(this.CrazyBanner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox36)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
