namespace FennoNo
{
    /// <summary>
    /// Mails a feature request to the cluster admin (menu Add Feature).
    /// </summary>
    public class AddFeature : MailForm
    {
        public AddFeature() : base("Feature")
        {
        }
    }
}
