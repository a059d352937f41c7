/*
 * Plain property bags. OrderModel groups an Actions part and a Data part. Data holds identifiers
 * and tokens, several of them typed object so that they accept any value, and Order and
 * Subscription declare no members.
 */
namespace Belvarel.Models
{
    public class OrderModel
    {
        public Actions Actions { get; set; }
        public Data Data { get; set; }
    }

    public class Actions
    {
        public Order order { get; set; }
        public object payment { get; set; }
        public Subscription subscription { get; set; }
    }

    public class Data
    {
        public string orderID { get; set; }
        public string payerID { get; set; }
        public object paymentID { get; set; }
        public object billingToken { get; set; }
        public string facilitatorAccessToken { get; set; }
    }

    public class Order
    {
    }

    public class Subscription
    {
    }
}
