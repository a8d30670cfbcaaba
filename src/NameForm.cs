using System;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// The shared window of the structure forms (plusGroup, editGroup, newItem, plusItem, editItem,
    /// newField, plusField, editField): a name, OK and Cancel. OK refuses an empty name, then the
    /// form writes it for the signed-in user and refreshes Main's lists.
    /// </summary>
    public abstract class NameForm : Form
    {
        protected Main main;
        // The path an edit form renames, as it was when the form opened ("" for the add forms).
        protected string path;

        protected NameForm(Main main, string title, string path)
        {
            InitializeComponent();
            this.main = main;
            this.path = path;
            this.Text = title;
            // Only the last segment is edited: "|Home>Sub" shows "Sub" and keeps "|Home>".
            textBox1.Text = path.Substring(path.LastIndexOfAny(new[] { '|', '>' }) + 1);
        }

        /// <summary>
        /// The path with its last segment replaced by the new name.
        /// </summary>
        protected string Renamed(string name)
        {
            return path.Substring(0, path.LastIndexOfAny(new[] { '|', '>' }) + 1) + name;
        }

        /// <summary>
        /// Writes the name and refreshes Main; false when the write failed.
        /// </summary>
        protected abstract bool Save(string name, object sender, EventArgs e);

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBox1.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(this, "Please write the name.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            if (Save(name, sender, e))
                this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(280, 20);
            this.textBox1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(100, 55);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(205, 55);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // NameForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
