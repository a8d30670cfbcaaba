using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// The one statement that the small account and structure windows run on the program's
    /// database.
    /// </summary>
    internal static class Statement
    {
        /// <summary>
        /// Runs sql with {0} replaced by the system table prefix (Globals.qSYSTEM) and returns the
        /// rows it matched, or -1 after showing the error message over form.
        /// </summary>
        public static int Execute(Form form, string sql, params MySqlParameter[] values)
        {
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(string.Format(sql, Globals.qSYSTEM), MySQLConnection);
                cmd.Parameters.AddRange(values);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                MessageBox.Show(form, Globals.GeneralErrMsg, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return -1;
            }
            finally
            {
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
        }
    }
}
