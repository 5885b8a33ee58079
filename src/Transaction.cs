/*
 * Links a request message with its reply; TimeoutManager creates it for primaries and sets
 * Secondary when the reply is paired.
 */
namespace Ralvelix.Auto.Contract
{
    public class Transaction
    {
        public Transaction(MessageObject primary)
        {
            this.Primary=primary;
        }
        public string TransactionID { get; set; }
        public MessageObject Primary { get; set; }
        public MessageObject Secondary { get; set; }
    }
}
