using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Adds a sub-item under the selected item, in the same group: "|Notes" gets "|Notes>name".
    /// </summary>
    public class plusItem : NameForm
    {
        public plusItem(Main main) : base(main, "Add Sub-Item", "")
        {
        }

        protected override bool Save(string name, object sender, EventArgs e)
        {
            // The group is Globals.IdGroup, not read from the parent item's row, so the sub-item
            // sits in the parent's group only when that group is the selected one.
            if (Statement.Execute(this, "INSERT INTO {0}item (IdItem,IdGroup,ownerItem,pathItem) VALUES (@IdItem,@IdGroup,@ownerItem,@pathItem);",
                new MySqlParameter("@IdItem", Guid.NewGuid().ToString()),
                new MySqlParameter("@IdGroup", Globals.IdGroup),
                new MySqlParameter("@ownerItem", Globals.NameUser),
                new MySqlParameter("@pathItem", Globals.NameItem + ">" + name)) == -1)
                return false;
            main.refreshItem(sender, e);
            return true;
        }
    }
}
