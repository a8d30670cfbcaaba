namespace FennoNo
{
    /// <summary>
    /// Edits config/system.txt, read back by Program.LoadSystemFile.
    /// </summary>
    public class KeyCripthography : FileEditor
    {
        public KeyCripthography() : base(Globals.FileSystem, "Edit Key Cripthography")
        {
        }
    }
}
