/*
 * Groups a mobile phone number, a verification code, a token and a password as plain strings.
 */
namespace velvolio.entity
{
    public class VerificationCode
    {
        public string mobilePhone { get; set; }
        public string code { get; set; }
        public string token { get; set; }
        public string password { get; set; }
    }
}
