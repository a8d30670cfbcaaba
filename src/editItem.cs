/*
 * Renames an item path and all its sub-item paths in one UPDATE, limited to the current user's
 * items in the selected group (Globals.IdGroup).
 */
using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Renames the selected item of the selected group; its sub-items ("old>...") follow the new name.
    /// </summary>
    public class editItem : NameForm
    {
        public editItem(Main main) : base(main, "Rename Item", Globals.NameItem)
        {
        }

        protected override bool Save(string name, object sender, EventArgs e)
        {
            string newPath = Renamed(name);
            // Only rows equal to the old path or starting with old + '>' match, so renaming "X>Y"
            // moves "X>Y>z" but not "X>Yz".
            if (Statement.Execute(this, "UPDATE {0}item SET pathItem = CONCAT(@new, SUBSTRING(pathItem, CHAR_LENGTH(@old) + 1)) WHERE ((IdGroup = @IdGroup) AND (ownerItem = @owner) AND ((pathItem = @old) OR (LEFT(pathItem, CHAR_LENGTH(@old) + 1) = CONCAT(@old, '>'))));",
                new MySqlParameter("@new", newPath),
                new MySqlParameter("@old", path),
                new MySqlParameter("@IdGroup", Globals.IdGroup),
                new MySqlParameter("@owner", Globals.NameUser)) == -1)
                return false;
            // Set only after the update succeeded and before refreshItem runs; on -1 the method
            // returns false and Globals is unchanged.
            Globals.NameItem = newPath;
            main.refreshItem(sender, e);
            return true;
        }
    }
}
