namespace FennoNo
{
    /// <summary>
    /// Edits config/config.txt, read back by Program.fileConfigRead.
    /// </summary>
    public class FileConfig : FileEditor
    {
        public FileConfig() : base(Globals.FileConfig, "Edit Config File")
        {
        }
    }
}
