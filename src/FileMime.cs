namespace FennoNo
{
    /// <summary>
    /// Edits config/mime.txt, read back by Program.retFileExe and Program.fileTempDelete.
    /// </summary>
    public class FileMime : FileEditor
    {
        public FileMime() : base(Globals.FileMime, "Edit Mime File")
        {
        }
    }
}
