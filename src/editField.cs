using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Renames the selected field and its sub-fields ("old>..."); when the root name changes, the
    /// answer table is renamed and nameDB follows.
    /// </summary>
    public class editField : NameForm
    {
        public editField(Main main) : base(main, "Rename Field", Globals.NameField)
        {
        }

        protected override bool Save(string name, object sender, EventArgs e)
        {
            string newPath = Renamed(name);
            // The answer table is named by the root of the path, as Main.returnTableAnswerName reads
            // it ("|A>x" -> qDATA_A). Renaming a root renames its sub-fields with it, so no field of
            // the item names the old root any more (countRootDB would find none) and the table moves.
            string oldTable = Globals.qDATA + path.Replace("|", "").Split('>')[0];
            string newTable = Globals.qDATA + newPath.Replace("|", "").Split('>')[0];
            string rename = "RENAME TABLE `" + oldTable.Replace("`", "``") + "` TO `" + newTable.Replace("`", "``") + "`;";
            if (newTable != oldTable && Statement.Execute(this, rename.Replace("{", "{{").Replace("}", "}}")) == -1)
                return false;
            if (Statement.Execute(this, "UPDATE {0}field SET pathField = CONCAT(@new, SUBSTRING(pathField, CHAR_LENGTH(@old) + 1)), nameDB = @nameDB WHERE ((IdItem = @IdItem) AND (ownerField = @owner) AND ((pathField = @old) OR (LEFT(pathField, CHAR_LENGTH(@old) + 1) = CONCAT(@old, '>'))));",
                new MySqlParameter("@new", newPath),
                new MySqlParameter("@old", path),
                new MySqlParameter("@nameDB", newTable),
                new MySqlParameter("@IdItem", Globals.IdItem),
                new MySqlParameter("@owner", Globals.NameUser)) == -1)
                return false;
            Globals.NameField = newPath;
            main.refreshField(sender, e);
            return true;
        }
    }
}
