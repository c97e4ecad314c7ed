/*
 * Carries payment details: an int recharge amount and serviceID, the order identifiers, and a
 * wxPayURL string.
 */
namespace velvolio.entity
{
    public class WxPayVo
    {
        public int recharge { get; set; }
        public string companyID { get; set; }
        public string order_id { get; set; }
        public string wxPayURL { get; set; }
        public string out_trade_no { get; set; }
        public int serviceID { get; set; }

    }
}
