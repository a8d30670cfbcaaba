/*
 * Renames a group path for the current user by rewriting its own row and every sub-group row in
 * one UPDATE.
 */
using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Renames the selected group; its sub-groups ("old>...") follow the new name.
    /// </summary>
    public class editGroup : NameForm
    {
        public editGroup(Main main) : base(main, "Rename Group", Globals.NameGroup)
        {
        }

        protected override bool Save(string name, object sender, EventArgs e)
        {
            string newPath = Renamed(name);
            // Old "A>B" to new "A>C" turns "A>B>x" into "A>C" + SUBSTRING(x, 4) = "A>C>x";
            // requiring old + '>' leaves "A>Bc" alone, and CHAR_LENGTH counts characters, not
            // bytes.
            if (Statement.Execute(this, "UPDATE {0}group SET pathName = CONCAT(@new, SUBSTRING(pathName, CHAR_LENGTH(@old) + 1)) WHERE ((ownerGroup = @owner) AND ((pathName = @old) OR (LEFT(pathName, CHAR_LENGTH(@old) + 1) = CONCAT(@old, '>'))));",
                new MySqlParameter("@new", newPath),
                new MySqlParameter("@old", path),
                new MySqlParameter("@owner", Globals.NameUser)) == -1)
                return false;
            Globals.NameGroup = newPath;
            main.refreshGroup(sender, e);
            return true;
        }
    }
}
