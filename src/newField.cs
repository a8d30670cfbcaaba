using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Adds the field "|name" to the selected item (Globals.IdItem) with nameDB qDATA_name, then
    /// creates its answer table qDATA_name.
    /// </summary>
    public class newField : NameForm
    {
        public newField(Main main) : base(main, "New Field", "")
        {
        }

        /// <summary>
        /// The path gets the "|" prefix, but nameDB is Globals.qDATA plus the bare name.
        /// </summary>
        protected override bool Save(string name, object sender, EventArgs e)
        {
            // When Execute returns -1, no answer table is made and nothing is refreshed.
            if (Statement.Execute(this, "INSERT INTO {0}field (IdField,IdItem,ownerField,pathField,nameDB) VALUES (@IdField,@IdItem,@ownerField,@pathField,@nameDB);",
                new MySqlParameter("@IdField", Guid.NewGuid().ToString()),
                new MySqlParameter("@IdItem", Globals.IdItem),
                new MySqlParameter("@ownerField", Globals.NameUser),
                new MySqlParameter("@pathField", "|" + name),
                new MySqlParameter("@nameDB", Globals.qDATA + name)) == -1)
                return false;
            // The answer table is created only after the field row was inserted.
            main.InsertAnswerTable(sender, e, name);
            main.refreshField(sender, e);
            return true;
        }
    }
}
