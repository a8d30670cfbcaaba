namespace FennoNo
{
    /// <summary>
    /// Mails a bug report to the cluster admin (menu Add Bug Report).
    /// </summary>
    public class AddBugReport : MailForm
    {
        public AddBugReport() : base("Bug Report")
        {
        }
    }
}
