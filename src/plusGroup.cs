using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Adds a sub-group under the selected group: "|Home" gets "|Home>name".
    /// </summary>
    public class plusGroup : NameForm
    {
        public plusGroup(Main main) : base(main, "Add Sub-Group", "")
        {
        }

        protected override bool Save(string name, object sender, EventArgs e)
        {
            // Only the path text ties the sub-group to its parent; no parent id is stored. It
            // therefore hangs on the exact value of Globals.NameGroup.
            if (Statement.Execute(this, "INSERT INTO {0}group (IdGroup,ownerGroup,pathName) VALUES (@IdGroup,@ownerGroup,@pathName);",
                new MySqlParameter("@IdGroup", Guid.NewGuid().ToString()),
                new MySqlParameter("@ownerGroup", Globals.NameUser),
                new MySqlParameter("@pathName", Globals.NameGroup + ">" + name)) == -1)
                return false;
            main.refreshGroup(sender, e);
            return true;
        }
    }
}
