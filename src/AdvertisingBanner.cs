using System;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// Shows the banner entries of Main.retBannerAddress one at a time: Next moves to the next
    /// entry (back to the first after the last), a click on the logo opens its link as
    /// CrazyBanner does.
    /// </summary>
    public class AdvertisingBanner : Form
    {
        int current = 0;

        public AdvertisingBanner()
        {
            InitializeComponent();
        }

        private void AdvertisingBanner_Load(object sender, EventArgs e)
        {
            if (Main.retBannerAddress.httpAddress == null || Main.retBannerAddress.httpAddress[0] == null)
                Main.retBannerAddress = new FennoNoWebService.FennoNoService().AdvertisingBannerAddress();
            ShowBanner();
        }

        /// <summary>
        /// Loads the current entry's logo; one that cannot be loaded shows the error image. The
        /// load waits, because Mono refuses a new LoadAsync while one is still running.
        /// </summary>
        private void ShowBanner()
        {
            string logo = Main.retBannerAddress.logoAddress[current];
            pictureBox1.Image = null;
            if (logo == null)
                return;
            try
            {
                pictureBox1.Load(logo);
            }
            catch (Exception)
            {
                pictureBox1.Image = pictureBox1.ErrorImage;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            string[] links = Main.retBannerAddress.httpAddress;
            current = current + 1;
            if (current >= links.Length || links[current] == null)
                current = 0;
            ShowBanner();
        }

        /// <summary>
        /// Opens the entry's link when it is an http or https address: firefox on ubuntu, else
        /// the shell.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            string link = CrazyBanner.WebLink(Main.retBannerAddress.httpAddress[current]);
            if (link == null)
                return;
            if (Globals.FennoNoRunOn == "ubuntu")
                System.Diagnostics.Process.Start("firefox", link);
            else
                System.Diagnostics.Process.Start(link);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonNext;

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 150);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(217, 170);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(95, 27);
            this.buttonNext.TabIndex = 0;
            this.buttonNext.Text = "&Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // AdvertisingBanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 209);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AdvertisingBanner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FennoNo Advertising Banner";
            this.Load += new System.EventHandler(this.AdvertisingBanner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
