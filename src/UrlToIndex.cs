namespace FennoNo
{
    /// <summary>
    /// Mails an address to index to the cluster admin (menu Url To Index).
    /// </summary>
    public class UrlToIndex : MailForm
    {
        public UrlToIndex() : base("Url To Index")
        {
        }
    }
}
