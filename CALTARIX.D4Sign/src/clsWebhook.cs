/*
 * Holds a webhook's ID and URL as plain strings, with no validation.
 */
namespace CALTARIX.D4Sign
{
    public class clsWebhook
    {
        public string ID { get; set; }
        public string Url { get; set; }
    }
}
