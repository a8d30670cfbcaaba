namespace FennoNo
{
    /// <summary>
    /// Mails a feedback to the cluster admin (menu Add FeedBack).
    /// </summary>
    public class AddFeeadBack : MailForm
    {
        public AddFeeadBack() : base("FeedBack")
        {
        }
    }
}
