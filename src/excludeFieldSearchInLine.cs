/*
 * Moves answer-table names between the full list and the exclude list kept in Globals.FileExclude.
 * Adding appends one entry to the file. Removing rewrites the file from the entries that remain.
 * After either change, the exclude list is reread through Main.excludeListTable rather than kept
 * in memory.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// Edits the exclude list (config/exclude.txt): answer tables left out of the search in line.
    /// Each entry is a "[tablename]" line followed by the table name without the qDATA_ prefix.
    /// </summary>
    public class excludeFieldSearchInLine : Form
    {
        Main mainForm;

        public excludeFieldSearchInLine(Main main)
        {
            mainForm = main;
            InitializeComponent();
        }

        private void excludeFieldSearchInLine_Load(object sender, EventArgs e)
        {
            foreach (string table in Main.AnswerTables(Globals.ConnectionMySQL))
            {
                // Each name loses its first Globals.qDATA.Length characters, the qDATA prefix,
                // matching the form the file stores.
                listBox1.Items.Add(table.Substring(Globals.qDATA.Length));
            }
            refreshExclude(sender, e);
        }

        private void refreshExclude(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            // excludeListTable returns the names joined by '|'; empty pieces, as from "a||b" or an
            // empty list, are skipped.
            foreach (string table in mainForm.excludeListTable(sender, e).Split('|'))
            {
                if (table != "")
                    listBox2.Items.Add(table);
            }
            // Main's radioButton11STATE runs after every reload, so Main is called again each time
            // the list changes.
            mainForm.radioButton11STATE(sender, e);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Contains stops a table that is already excluded from being appended a second time.
            if (listBox1.SelectedIndex != -1 && !listBox2.Items.Contains(listBox1.SelectedItem))
            {
                File.AppendAllText(Globals.FileExclude, "[tablename]\n" + listBox1.SelectedItem + "\n");
                refreshExclude(sender, e);
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBox2.SelectedIndex != -1)
            {
                listBox2.Items.RemoveAt(listBox2.SelectedIndex);
                string text = "";
                foreach (string table in listBox2.Items)
                {
                    // The remaining items are written back in list order, each as "[tablename]"
                    // then the name, and they replace the whole file.
                    text = text + "[tablename]\n" + table + "\n";
                }
                File.WriteAllText(Globals.FileExclude, text);
                refreshExclude(sender, e);
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Answer tables";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 10);
            this.label2.Name = "label2";
            this.label2.Text = "Excluded from the search in line";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(10, 30);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 225);
            this.listBox1.TabIndex = 0;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(260, 30);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(200, 225);
            this.listBox2.TabIndex = 3;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(215, 100);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(40, 27);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = ">>";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(215, 140);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(40, 27);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "<<";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // excludeFieldSearchInLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 265);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRemove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "excludeFieldSearchInLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exclude Field Search In Line";
            this.Load += new System.EventHandler(this.excludeFieldSearchInLine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
