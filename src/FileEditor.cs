/*
 * Loads a text file into a multi-line, non-wrapping text box as the window is built, and Save
 * writes the box's lines back to the same path. The path is fixed at construction, so every save
 * overwrites the file that was loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// The plain text editor that FileConfig, FileMime and KeyCripthography share: the file is
    /// loaded line by line into the text box, Save writes the lines back, Close closes the window.
    /// The program reads the saved file with its own readers (Program.cs).
    /// </summary>
    public class FileEditor : Form
    {
        private readonly string fileName;

        public FileEditor(string file, string title)
        {
            InitializeComponent();
            fileName = file;
            this.Text = title;
            try
            {
                // If reading fails, the error is shown and the window still opens, with an empty
                // box.
                textBox1.Lines = File.ReadAllLines(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 31 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces the whole file, ending each line with a newline. A last line therefore
                // gets a newline even if the loaded file had none.
                File.WriteAllLines(fileName, textBox1.Lines);
                MessageBox.Show(this, "The file was saved.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 32 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(460, 300);
            this.textBox1.TabIndex = 0;
            this.textBox1.WordWrap = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(272, 325);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(95, 27);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "&Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(377, 325);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(95, 27);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 365);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FileEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
