/*
 * A subclass passes its kind to the protected constructor, which sets the title. Send rejects
 * blank text, puts the current user name in the SOAP header, looks up the "admin" address and
 * calls MailSend. The window stays open unless the answer's Sent flag is true, so after a failed
 * send the text remains for another try.
 */
using System;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// The shared window of AddBugReport, AddFeature, AddFeeadBack and UrlToIndex: a text that
    /// Send mails through the web service to the cluster admin, with a subject naming the kind.
    /// The service's answer is shown in a message box.
    /// </summary>
    public class MailForm : Form
    {
        /// <summary>
        /// Set once by the constructor; it is used in the title, in the subject and as MailSend's
        /// last argument.
        /// </summary>
        string kind;

        protected MailForm(string kind)
        {
            this.kind = kind;
            InitializeComponent();
            this.Text = "FennoNo " + kind;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please write the text first.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            try
            {
                FennoNoWebService.FennoNoService service = new FennoNoWebService.FennoNoService();
                service.AuthSoapHdValue = new FennoNoWebService.AuthSoapHd();
                service.AuthSoapHdValue.strUserName = Globals.NameUser;
                string to = Program.ReturnUserEmail(sender, e, "admin");
                // With kind "Feature" and user "u1", the subject is "FennoNo Feature from u1". The
                // date is sent as DateTime.Now.ToString() in the current culture's format.
                FennoNoWebService.RaspunsReturn answer = service.MailSend(to, "FennoNo " + kind + " from " + Globals.NameUser, textBox1.Text, DateTime.Now.ToString(), kind);
                MessageBox.Show(this, answer.Message, "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (answer.Sent)
                    this.Close();
            }
            catch (Exception)
            {
                MessageBox.Show(this, Globals.GeneralErrMsg, "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonSend;

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(400, 200);
            this.textBox1.TabIndex = 0;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(317, 220);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(95, 27);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Text = "&Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // MailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 259);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
