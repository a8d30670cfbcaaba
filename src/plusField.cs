using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Adds a sub-field of the selected field ("|A" gets "|A>name") in the same item; the row copies
    /// the parent's nameDB, so both share one answer table.
    /// </summary>
    public class plusField : NameForm
    {
        public plusField(Main main) : base(main, "Add Sub-Field", "")
        {
        }

        protected override bool Save(string name, object sender, EventArgs e)
        {
            if (Statement.Execute(this, "INSERT INTO {0}field (IdField,IdItem,ownerField,pathField,nameDB) SELECT @IdField, IdItem, ownerField, @pathField, nameDB FROM {0}field WHERE ((pathField = @parent) AND (IdItem = @IdItem) AND (ownerField = @owner)) LIMIT 1;",
                new MySqlParameter("@IdField", Guid.NewGuid().ToString()),
                new MySqlParameter("@pathField", Globals.NameField + ">" + name),
                new MySqlParameter("@parent", Globals.NameField),
                new MySqlParameter("@IdItem", Globals.IdItem),
                new MySqlParameter("@owner", Globals.NameUser)) == -1)
                return false;
            main.refreshField(sender, e);
            return true;
        }
    }
}
