/*
 * T sets only the type of sprbody. jsonObject stays a plain string, so callers serialise their
 * payload themselves, as login does with Company.
 */
namespace velvolio.page
{
    /// <summary>
    /// 与服务器交换的报文：请求带 service_token、auth_token（token,单位ID）、jsonObject，
    /// 应答带 errorCode、errorMsg、sprbody
    /// </summary>
    public class AuthToken<T>
    {
        public string service_token { get; set; }
        public string auth_token { get; set; }
        public string jsonObject { get; set; }
        public string errorCode { get; set; }
        public string errorMsg { get; set; }
        public T sprbody { get; set; }
    }
}
