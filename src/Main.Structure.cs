/*
 * Shows and edits a three-level tree of groups, items and fields. The tree is kept in MySQL tables
 * named with the Globals.qSYSTEM prefix, with every query limited to rows owned by
 * Globals.NameUser, and listBox3, listBox4 and listBox5 show the three levels. Refreshing flows
 * downward: refreshGroup always ends in refreshItem, and refreshItem calls refreshField when an
 * item name is remembered. Each level finds its parent's id from the selected list entry through
 * the getId helpers. The selection handlers store the chosen names in Globals.NameGroup, NameItem
 * and NameField, and the refresh methods reselect those names after rebuilding a list, so these
 * globals are the state shared by the whole screen. The delete handlers remove child rows before
 * parent rows and then refresh, and a field delete can also drop a per-field answer table.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    public partial class Main : Form
    {

        /// <summary>
        /// Finds the IdGroup of the user's group whose pathName equals path. ExecuteScalar returns
        /// the first column of the first row, or null when nothing matches, so callers can get null
        /// back. Callers such as refreshItem guard against this with `?? ""`. The initial "" is
        /// returned only when the query throws.
        /// </summary>
        public string getIdGroup(object sender, EventArgs e, string path)
        {
            string listIdGroup = "";
            // The table name is joined onto the prefix as text, while path and owner are bound as
            // parameters. ORDER BY only decides which row ExecuteScalar picks when several rows
            // share the same path.
            string Sql = "SELECT IdGroup FROM " + Globals.qSYSTEM + "group WHERE ((pathName = @path) AND (ownerGroup = @owner)) ORDER BY pathName ASC;";

            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@path", path);
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                // The explicit cast needs the column to come back as a string or null. Any other
                // value, DBNull included, throws InvalidCastException and ends up in the catch,
                // which leaves the result as "".
                listIdGroup = (string)cmd.ExecuteScalar();
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
            catch (Exception ex)
            {
                // In this method the text shown to the user keeps the full exception and the SQL,
                // because sTXT is not replaced with Globals.GeneralErrMsg afterwards.
                string sTXT = "System Error : " + ex.ToString() + "   " + Sql;
                string sCAP = "Connection Error : No Server Name Specified.";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                // Cleanup in the error path waits until the message box returns OK.
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
            return listIdGroup;
        }

        /// <summary>
        /// Same lookup as getIdGroup, applied to the item table. It returns the IdItem of the
        /// user's item whose pathItem equals path, null when no row matches, and "" when the query
        /// throws.
        /// </summary>
        public string getIdItem(object sender, EventArgs e, string path)
        {
            string listIdItem = "";
            string Sql = "SELECT IdItem FROM " + Globals.qSYSTEM + "item WHERE ((pathItem = @path) AND (ownerItem = @owner)) ORDER BY pathItem ASC;";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@path", path);
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                listIdItem = (string)cmd.ExecuteScalar();
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.ToString() + "   " + Sql;
                string sCAP = "Connection Error : No Server Name Specified.";
                // The user sees Globals.GeneralErrMsg with the connection caption.
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }

            return listIdItem;
        }

        /// <summary>
        /// Same lookup pattern, applied to the field table. It returns the IdField for a matching
        /// pathField owned by the user, null when no row matches, and "" on an exception.
        /// </summary>
        public string getIdField(object sender, EventArgs e, string path)
        {
            string listIdField = "";
            string Sql = "SELECT IdField FROM " + Globals.qSYSTEM + "field WHERE ((pathField = @path) AND (ownerField = @owner)) ORDER BY pathField ASC;";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@path", path);
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                listIdField = (string)cmd.ExecuteScalar();
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.ToString() + "   " + Sql;
                string sCAP = "Connection Error : No Server Name Specified.";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }

            return listIdField;
        }

        /// <summary>
        /// Rebuilds listBox3 with every pathName the user owns, in ascending order, and then
        /// reselects Globals.NameGroup if that name is still present. The finally block runs
        /// refreshItem whether or not the query succeeded, so the item list is always rebuilt to
        /// match the group list.
        /// </summary>
        public void refreshGroup(object sender, EventArgs e)
        {
            string Sql = "SELECT pathName FROM " + Globals.qSYSTEM + "group WHERE ownerGroup = @owner ORDER BY pathName ASC;";

            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                // The list is cleared before the connection opens, so a failed query leaves the
                // group list empty and refreshItem then sees no selection.
                listBox3.Items.Clear();
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                using (MySqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // A NULL pathName fails the string cast, which stops the loop and reports
                        // the error through the catch.
                        listBox3.Items.Add((string)myReader["pathName"]);
                    }
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                    // An empty remembered name means there is nothing to restore. IndexOf needs an
                    // exact string match, so a name that is no longer listed, such as one just
                    // deleted, leaves no selection. SetSelected raises
                    // listBox3_SelectedIndexChanged, which calls refreshItem, so the item list is
                    // then built there and again by the finally block.
                    if (Globals.NameGroup != "")
                    {
                        int idx = listBox3.Items.IndexOf(Globals.NameGroup);
                        if (idx != -1) { listBox3.SetSelected(idx, true); }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.ToString() + "   " + Sql;
                string sCAP = "Connection Error : No Server Name Specified.";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
            finally
            {
                // Runs on success and on failure, keeping listBox4 in step with listBox3.
                refreshItem(sender, e);
            }
        }

        /// <summary>
        /// Fills listBox4 with the items of the group selected in listBox3. The group's id is found
        /// by its path through getIdGroup. With no group selected, IdGroup stays "" and the query
        /// runs with that value.
        /// </summary>
        public void refreshItem(object sender, EventArgs e)
        {
            string IdGroup = "";
            if (listBox3.SelectedIndex != -1)
            {
                IdGroup = getIdGroup(sender, e, listBox3.Items[listBox3.SelectedIndex].ToString());
            }
            string Sql = "SELECT pathItem FROM " + Globals.qSYSTEM + "item WHERE ((IdGroup = @id) AND (ownerItem = @owner)) ORDER BY pathItem ASC;";

            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                listBox4.Items.Clear();
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                // getIdGroup returns null when no group row matches, and the coalesce keeps the
                // parameter value non-null.
                cmd.Parameters.AddWithValue("@id", IdGroup ?? "");
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                using (MySqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        listBox4.Items.Add((string)myReader["pathItem"]);
                        // DoEvents handles pending window messages while rows are still being
                        // read, so the form repaints. Clicks can also run other handlers before
                        // this loop ends.
                        Application.DoEvents();
                    }
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                    // refreshField runs whenever an item name is remembered, whether or not that
                    // name was found in the new list. When the name is found, SetSelected also
                    // raises listBox4_SelectedIndexChanged, which calls refreshField as well.
                    if (Globals.NameItem != "")
                    {
                        int idx = listBox4.Items.IndexOf(Globals.NameItem);
                        if (idx != -1) { listBox4.SetSelected(idx, true); }
                        refreshField(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.ToString() + "   " + Sql;
                string sCAP = "Connection Error : No Server Name Specified.";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills listBox5 with the fields of the item selected in listBox4, and records that item's
        /// id for other forms. The id is found through getIdItem from the selected path. With no
        /// item selected, the query runs with an empty id.
        /// </summary>
        public void refreshField(object sender, EventArgs e)
        {
            string IdItem = "";
            if (listBox4.SelectedIndex != -1)
            {
                IdItem = getIdItem(sender, e, listBox4.Items[listBox4.SelectedIndex].ToString());
                // Globals.IdItem changes only when an item is selected; otherwise it keeps its
                // earlier value.
                Globals.IdItem = IdItem;
            }
            string Sql = "SELECT pathField FROM " + Globals.qSYSTEM + "field WHERE ((IdItem = @id) AND (ownerField = @owner)) ORDER BY pathField ASC;";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                listBox5.Items.Clear();
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                // getIdItem returns null when the path has no row, so null is replaced by ""
                // before binding.
                cmd.Parameters.AddWithValue("@id", IdItem ?? "");
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                using (MySqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        listBox5.Items.Add((string)myReader["pathField"]);
                        Application.DoEvents();
                    }
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                    // Reselecting the remembered field raises listBox5_SelectedIndexChanged, which
                    // resets textBox1 and enables button1 and textBoxHTTP again.
                    if (Globals.NameField != "")
                    {
                        int idx = listBox5.Items.IndexOf(Globals.NameField);
                        if (idx != -1) { listBox5.SetSelected(idx, true); }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.ToString() + "   " + Sql;
                string sCAP = "Connection Error : No Server Name Specified.";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
        }

        private void listBox3_ControlAdded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After confirmation, deletes the selected group from the bottom up. First the fields of
        /// the selected item are deleted, if an item is selected, then every item of the group, and
        /// then the group row itself. The tree is refreshed, and once the success box is
        /// acknowledged all remembered names and ids are cleared. deleteField and deleteItem each
        /// refresh the tree and clear Globals.NameGroup on their own, and deleteField shows its own
        /// success message as well.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string path = "";
            // The path is captured before anything is deleted. deleteItem clears Globals.NameGroup
            // and refreshGroup then rebuilds listBox3 without a selection, so the selected entry
            // is gone by the time the group row is deleted.
            if (listBox3.SelectedIndex != -1)
            {
                path = listBox3.Items[listBox3.SelectedIndex].ToString();
            }

            string s = "Delete this rows ?";
            string mes = "Delete Rows Group.";
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                // Only the fields of the item currently selected in listBox4 are removed here; the
                // group's items themselves are removed by group id in deleteItem.
                if (listBox4.SelectedIndex != -1)
                {
                    Globals.IdItem = getIdItem(sender, e, listBox4.Items[listBox4.SelectedIndex].ToString());
                    deleteField(sender, e, Globals.IdItem);
                }
                Globals.IdGroup = getIdGroup(sender, e, path);
                deleteItem(sender, e, Globals.IdGroup);
                Globals.IdGroup = getIdGroup(sender, e, path);
                // The group row is matched by path and owner, not by the id fetched above.
                s = "DELETE FROM " + Globals.qSYSTEM + "group WHERE ((pathName = @path) AND (ownerGroup = @owner));";
                MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
                try
                {
                    MySQLConnection.Open();
                    MySqlCommand cmd = new MySqlCommand(s, MySQLConnection);
                    cmd.Parameters.AddWithValue("@path", path);
                    cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                    cmd.ExecuteNonQuery();
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                    // The refresh happens before the success box, so the lists already show the
                    // deletion while it is open.
                    refreshGroup(sender, e);
                    s = "The item was successfully deleted.";
                    mes = "FennoNo Deleted Result";
                    btn = MessageBoxButtons.OK;
                    if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        {
                            // All three levels of remembered selection are cleared, so later
                            // refreshes do not try to reselect the removed entries.
                            Globals.NameGroup = "";
                            Globals.IdGroup = "";
                            Globals.NameItem = "";
                            Globals.IdItem = "";
                            Globals.NameField = "";
                            Globals.IdField = "";
                        }
                }
                catch (Exception ex)
                {
                    string sTXT = "System Error : " + ex.Message;
                    string sCAP = "Connection Error : No Server Name Specified.";
                    sTXT = Globals.GeneralErrMsg;
                    btn = MessageBoxButtons.OK;
                    if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    {
                        MySQLConnection.Close();
                        MySQLConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every item row of the given group id that the user owns. Fields are not touched
        /// here. It then clears the remembered group and refreshes the whole tree.
        /// </summary>
        public void deleteItem(object sender, EventArgs e, string IdGroup)
        {
            string s = "DELETE FROM " + Globals.qSYSTEM + "item WHERE ((IdGroup = @id) AND (ownerItem = @owner));";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(s, MySQLConnection);
                // A null id from getIdGroup is bound as "".
                cmd.Parameters.AddWithValue("@id", IdGroup ?? "");
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                cmd.ExecuteNonQuery();
                MySQLConnection.Close();
                MySQLConnection.Dispose();
                // With NameGroup cleared, refreshGroup rebuilds listBox3 with nothing selected, so
                // the following refreshItem runs with no group.
                Globals.NameGroup = "";
                refreshGroup(sender, e);
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.Message;
                string sCAP = "Connection Error : No Server Name Specified.";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                 MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes every field row of the given item id that the user owns and shows a success
        /// message. After OK, it clears the remembered group and refreshes the tree from the top.
        /// An exception shows the general error message and skips the refresh.
        /// </summary>
        public void deleteField(object sender, EventArgs e, string IdItem)
        {
            string s = "DELETE FROM " + Globals.qSYSTEM + "field WHERE ((IdItem = @id) AND (ownerField = @owner));";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(s, MySQLConnection);
                // A null id from getIdItem is bound as "".
                cmd.Parameters.AddWithValue("@id", IdItem ?? "");
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                cmd.ExecuteNonQuery();
                MySQLConnection.Close();
                MySQLConnection.Dispose();

                s = "The field was successfully deleted.";
                string mes = "FennoNo Deleted Result";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    Globals.NameGroup = "";
                    refreshGroup(sender, e);
                }
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.Message;
                string sCAP = "Connection Error : No Server Name Specified.";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Index -1 means no entry is selected, and in that case the stored name and the buttons
        /// are left as they are. button1 and textBoxHTTP are disabled here because only the
        /// listBox5 handler enables them, while a field is selected.
        /// </summary>
        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox3.SelectedIndex != -1)
            {
                Globals.NameGroup = listBox3.Items[listBox3.SelectedIndex].ToString();
                refreshItem(sender, e);
                button1.Enabled = false;
                textBoxHTTP.Enabled = false;
            }
        }

        /// <summary>
        /// Opens plusGroup without blocking, passing this form, and only while a group is selected.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (listBox3.SelectedIndex != -1)
            {
                plusGroup oForm = new plusGroup(this);
                oForm.Show();
            }
        }

        /// <summary>
        /// Opens editGroup without blocking, passing this form, and only while a group is selected.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (listBox3.SelectedIndex != -1)
            {
                editGroup oForm = new editGroup(this);
                oForm.Show();
            }
        }

        /// <summary>
        /// Looks up the group id from the remembered Globals.NameGroup rather than from the list
        /// selection, so it also runs with no group selected. It then opens newItem.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Globals.IdGroup = getIdGroup(sender, e, Globals.NameGroup);
            newItem oForm = new newItem(this);
            oForm.Show();
        }

        /// <summary>
        /// After confirmation, deletes the user's item rows whose pathItem equals the selected
        /// entry. The item's field rows are not deleted here. The item list is refreshed, and after
        /// the success box the remembered item name is cleared.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            string path = "";
            if (listBox4.SelectedIndex != -1)
            {
                path = listBox4.Items[listBox4.SelectedIndex].ToString();
                string s = "Delete this rows ?";
                string mes = "Delete Rows Item.";
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                {
                    s = "DELETE FROM " + Globals.qSYSTEM + "item WHERE ((pathItem = @path) AND (ownerItem = @owner));";
                    MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
                    try
                    {
                        MySQLConnection.Open();
                        MySqlCommand cmd = new MySqlCommand(s, MySQLConnection);
                        cmd.Parameters.AddWithValue("@path", path);
                        cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                        cmd.ExecuteNonQuery();
                        MySQLConnection.Close();
                        MySQLConnection.Dispose();
                        // refreshItem runs while Globals.NameItem still names the deleted item, so
                        // that name is not found and nothing is reselected. refreshField still
                        // runs, because the name is not empty.
                        refreshItem(sender, e);
                        s = "The item was successfully deleted.";
                        mes = "FennoNo Deleted Result";
                        btn = MessageBoxButtons.OK;
                        if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        {
                            Globals.NameItem = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        string sTXT = "System Error : " + ex.Message;
                        string sCAP = "Connection Error : No Server Name Specified.";
                        sTXT = Globals.GeneralErrMsg;
                        btn = MessageBoxButtons.OK;
                        if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        {
                            MySQLConnection.Close();
                            MySQLConnection.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only while an item is selected. It sets Globals.IdGroup from the entry selected in
        /// listBox3 before plusItem opens with this form.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (listBox4.SelectedIndex != -1)
            {
                Globals.IdGroup = getIdGroup(sender, e, listBox3.Items[listBox3.SelectedIndex].ToString());
                //Run new Item.
                plusItem oForm = new plusItem(this);
                oForm.Show();
            }
        }

        /// <summary>
        /// Stores the selected item name, clears Globals.currentDB and rebuilds the field list. The
        /// field-dependent controls are disabled until a field is chosen again.
        /// </summary>
        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox4.SelectedIndex != -1)
            {
                Globals.NameItem = listBox4.Items[listBox4.SelectedIndex].ToString();
                Globals.currentDB = "";
                refreshField(sender, e);
                button1.Enabled = false;
                textBoxHTTP.Enabled = false;
            }
        }

        /// <summary>
        /// Needs both a group and an item selected. It stores the group's id in Globals.IdGroup and
        /// then opens editItem with this form.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (listBox4.SelectedIndex != -1 && listBox3.SelectedIndex != -1)
            {
                Globals.IdGroup = getIdGroup(sender, e, listBox3.Items[listBox3.SelectedIndex].ToString());
                //Run Edit Item.
                editItem oForm = new editItem(this);
                oForm.Show();
            }
        }

        /// <summary>
        /// Opens newField with this form, only while an item is selected.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (listBox4.SelectedIndex != -1)
            {
                //Run New Field.
                newField oForm = new newField(this);
                oForm.Show();
            }
        }

        /// <summary>
        /// Opens plusField with this form, whatever the current selection is.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            //Run plus Field.
            plusField oForm = new plusField(this);
            oForm.Show();
        }

        /// <summary>
        /// Stores the selected field name, puts "% %" into textBox1 and calls textBox1_TextChanged
        /// directly. button1 and textBoxHTTP are enabled only while a field is selected, and
        /// clearing the selection disables them.
        /// </summary>
        private void listBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox5.SelectedIndex != -1)
            {
                Globals.NameField = listBox5.Items[listBox5.SelectedIndex].ToString();
                textBox1.Text = "% %";
                textBox1_TextChanged(sender, e);
                button1.Enabled = true;
                textBoxHTTP.Enabled = true;
            }
            else
            {
                button1.Enabled = false;
                textBoxHTTP.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a path from the three remembered names. Each "|" in the group name becomes
        /// Globals.PathDB, later "|" and "&gt;" in the group and item names become backslashes, and
        /// only the part of the field name before its first "&gt;" is kept. Example: with NameGroup
        /// "|a", PathDB @"C:\db\", NameItem "|b" and NameField "|c&gt;d", the result is
        /// @"C:\db\a\b\c".
        /// </summary>
        private string returnPathDB()
        {
            return ((Globals.NameGroup.Replace("|", Globals.PathDB).Replace(">", @"\") + Globals.NameItem).Replace("|", @"\").Replace(">", @"\") + Globals.NameField).Replace("|", @"\").Split('>')[0];
        }

        private string returnNameDB()
        {
            // Only the last segment after a backslash is returned; for "C:\data\fennono" the result is
            // "fennono", and a path ending in a backslash yields an empty string.
            string[] parts = Globals.PathDB.Split('\\');
            return parts[parts.Length - 1];
        }

        private void button12_Click(object sender, EventArgs e)
        {
            editField oForm = new editField(this);
            oForm.Show();
        }

        /// <summary>
        /// Deletes the selected field after confirmation, then drops its answer table when
        /// countRootDB reports no remaining use of that table name. Nothing happens when no field
        /// is selected.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (listBox5.SelectedIndex == -1) { return; }
            returnDelNameTableAnswer(listBox5.Items[listBox5.SelectedIndex].ToString());
            // Derived from Globals.NameField, which the listBox5 handler set to the selected
            // entry. For example, "|c>d" gives "c".
            string nameTableAnswer = returnNameTableAnswer();
            string s = "Delete this rows ?";
            string mes = "Delete Rows Field.";
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                // The rows are matched on pathField and owner only, so every field of this user
                // with this path is deleted, under any item.
                s = "DELETE FROM " + Globals.qSYSTEM + "field WHERE ((pathField = @path) AND (ownerField = @owner));";
                MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
                try
                {
                    MySQLConnection.Open();
                    MySqlCommand cmd = new MySqlCommand(s, MySQLConnection);
                    cmd.Parameters.AddWithValue("@path", listBox5.Items[listBox5.SelectedIndex].ToString());
                    cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                    cmd.ExecuteNonQuery();
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                    s = "The field was successfully deleted.";
                    mes = "FennoNo Deleted Result";
                    btn = MessageBoxButtons.OK;
                    if (MessageBox.Show(this, s, mes, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    {
                        // The follow-up work runs only after the success box returns OK. The
                        // answer table is dropped only when countRootDB returns 0 for its name,
                        // and refreshItem runs before and after that check.
                        refreshItem(sender, e);
                        if (countRootDB(sender, e, nameTableAnswer) == 0)
                        {
                            DeleteAnswerTable(sender, e, nameTableAnswer);
                        }
                        refreshItem(sender, e);
                    }
                }
                catch (Exception ex)
                {
                    string sTXT = "System Error : " + ex.Message;
                    string sCAP = "Connection Error : No Server Name Specified.";
                    sTXT = Globals.GeneralErrMsg;
                    btn = MessageBoxButtons.OK;
                    if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    {
                        MySQLConnection.Close();
                        MySQLConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Drops the answer table whose name is Globals.qDATA followed by NameTableAnswer. IF
        /// EXISTS makes a missing table a no-op instead of an error.
        /// </summary>
        private void DeleteAnswerTable(object sender, EventArgs e, string NameTableAnswer)
        {

            // Backticks inside the name are doubled so the identifier stays within its quoting;
            // for example x`y is written as x``y.
            string s = "DROP TABLE IF EXISTS `" + (Globals.qDATA + NameTableAnswer).Replace("`", "``") + "`;";
            MessageBox.Show (s);
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(s, MySQLConnection);
                cmd.ExecuteNonQuery();
                MySQLConnection.Close();
                MySQLConnection.Dispose();

            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.Message;
                string sCAP = "Delete Answer Table To DataBase";
                sTXT = Globals.GeneralErrMsg;
                MessageBoxButtons btn = MessageBoxButtons.OK;
                if (MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    MySQLConnection.Close();
                    MySQLConnection.Dispose();
                }
            }
        }



        /// <summary>
        /// Removes every "|" from the remembered field name and keeps the text before the first
        /// "&gt;". For example, "|c&gt;d" gives "c", and a name without "&gt;" is returned whole.
        /// </summary>
        private string returnNameTableAnswer()
        {
            return Globals.NameField.Replace("|", "").Split('>')[0];
        }

        /// <summary>
        /// Same rule applied to the given name: "|" is removed and the text is cut at the first
        /// "&gt;".
        /// </summary>
        private string returnDelNameTableAnswer (string DelName)
        {
            return DelName.Replace("|", "").Split('>')[0];
        }

        /// <summary>
        /// Deletes all files and subfolders of the directory, then the directory itself; any failure
        /// is reported in a message box and not rethrown.
        /// </summary>
        private void Empty(object sender, EventArgs e, DirectoryInfo directory)
        {
            try
            {
                foreach (System.IO.FileInfo file in directory.GetFiles()) file.Delete();
                // Subdirectories are deleted recursively, so nested contents go with them.
                foreach (System.IO.DirectoryInfo subDirectory in directory.GetDirectories()) subDirectory.Delete(true);
                // The working directory is moved to the parent so the process is not sitting
                // inside the folder being removed, which would block the delete on Windows. A root
                // directory has no Parent, and the resulting NullReferenceException is reported by
                // the catch.
                System.IO.Directory.SetCurrentDirectory(directory.Parent.FullName);
                // This delete is not recursive and relies on the folder already being empty; a
                // file created in the meantime makes it throw.
                System.IO.Directory.Delete(directory.FullName);
            }
            catch (Exception ex)
            {
                string sTXT = "System Error : " + ex.Message;
                string sCAP = "Empty File :";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                MessageBox.Show(this, sTXT, sCAP, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same result as returnNameTableAnswer: "|" is removed from Globals.NameField and the text
        /// is cut at the first "&gt;".
        /// </summary>
        private string returnTableAnswerName()
        {
            return Globals.NameField.Replace("|", "").Split('>')[0];
        }

        /// <summary>
        /// Reads Globals.FileExclude and collects the names listed under "[tablename]" headers as a
        /// "|"-terminated list. For example, the lines "[TableName]", "", "t1", "[tablename]", "t2"
        /// give "t1|t2|". A missing file gives "". comboBox2 is cleared on every call.
        /// </summary>
        public string excludeListTable(object sender, EventArgs e)
        {
            string isIndex = "";
            string isTable = "";
            string excludeListTable = "";

            comboBox2.Items.Clear();
            if (File.Exists(Globals.FileExclude))
                {
                FileStream oFileExclude = new FileStream(Globals.FileExclude, FileMode.Open);
                StreamReader loadfile = new StreamReader(oFileExclude);
                string strline = null;
                try
                {
                    while (!loadfile.EndOfStream)
                    {
                        // Only the header line is lower-cased, so headers match in any letter case
                        // but need no surrounding spaces. The value lines are read as they are.
                        strline = loadfile.ReadLine().ToLower();
                        if (strline == "[index]")
                        {
                            // Blank lines after a header are skipped until a non-empty line comes.
                            // isIndex is never reset, so only the first "[index]" header consumes
                            // a value.
                            while (isIndex == "")
                            {
                                isIndex = loadfile.ReadLine();
                                Application.DoEvents();
                            }
                        }
                        if (strline == "[tablename]")
                        {
                            // At the end of the file ReadLine returns null, which ends this loop;
                            // a header on the last line therefore appends just "|".
                            while (isTable == "")
                            {
                                isTable = loadfile.ReadLine();
                                Application.DoEvents();
                            }
                            excludeListTable = excludeListTable + isTable + "|";
                        }
                        // Reset so the next "[tablename]" header reads a new value.
                        isTable = "";
                        Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show (Globals.GeneralErrMsg, "FennoNo", MessageBoxButtons.AbortRetryIgnore );
                }
                finally
                {
                    // Closes the reader and then the stream, on success or failure of the loop.
                    loadfile.Close();
                    oFileExclude.Close();
                }
            }
            return excludeListTable;
        }
        
        private string excludeTableAnswerName(object sender, EventArgs e, string listTable, string excludeListTable)
        {
            string[] excludedTables = excludeListTable.Split('|');
            // The list ends with "|", so splitting "a|b|" gives {"a","b",""}, and stopping one
            // short skips the empty tail.
            for (int i = 0; i < excludedTables.Length - 1; i++)
            {
                // Example: with listTable "(SELECT * FROM qDATA_a UNION SELECT * FROM qDATA_b)"
                // and exclude list "b|", the first branch yields "(SELECT * FROM qDATA_a )". With
                // exclude list "a|" instead, the else branch yields "(SELECT * FROM qDATA_b)".
                string textValue = "SELECT * FROM qDATA_" + excludedTables[i];
                // Each entry is matched with the text that ends it, so a name that begins another
                // name leaves the longer one whole. The last entry, closed by ")" past the start, is
                // removed with its leading "UNION "; any other is removed with its trailing
                // " UNION ", keeping the remaining query well formed.
                if (listTable.IndexOf(textValue + ")", StringComparison.Ordinal) > 7)
                {
                    listTable = listTable.Replace("UNION SELECT * FROM qDATA_" + excludedTables[i] + ")", ")");
                }
                else
                {
                    listTable = listTable.Replace("SELECT * FROM qDATA_" + excludedTables[i] + " UNION ", "");
                }
                Application.DoEvents();
            }
                return listTable;
        }

        /// <summary>
        /// Returns the text between the first and second "&gt;", so "|c&gt;d" gives "d". A string
        /// with no "&gt;" throws IndexOutOfRangeException.
        /// </summary>
        private string returnNameAnswerTable(string sTXT)
        {
            return sTXT.Split('>')[1];
        }
    }
}
