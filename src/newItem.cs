using System;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Adds the item "|name" to the selected group (Globals.IdGroup).
    /// </summary>
    public class newItem : NameForm
    {
        public newItem(Main main) : base(main, "New Item", "")
        {
        }

        /// <summary>
        /// This is a top-level item, "|" + name; plusItem instead continues the path of
        /// Globals.NameItem.
        /// </summary>
        protected override bool Save(string name, object sender, EventArgs e)
        {
            // A result of -1 from Execute stops here, so the list is not refreshed.
            if (Statement.Execute(this, "INSERT INTO {0}item (IdItem,IdGroup,ownerItem,pathItem) VALUES (@IdItem,@IdGroup,@ownerItem,@pathItem);",
                new MySqlParameter("@IdItem", Guid.NewGuid().ToString()),
                new MySqlParameter("@IdGroup", Globals.IdGroup),
                new MySqlParameter("@ownerItem", Globals.NameUser),
                new MySqlParameter("@pathItem", "|" + name)) == -1)
                return false;
            main.refreshItem(sender, e);
            return true;
        }
    }
}
