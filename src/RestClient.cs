using System;
using System.Configuration;
using System.Net;
using System.Text;
using velvolio.entity;

namespace velvolio
{
    /// <summary>
    /// 向服务器（App.config 的 serverUrl）POST JSON
    /// </summary>
    public class RestClient
    {
        public string Post(string json, string path)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                return client.UploadString(ConfigurationManager.AppSettings["serverUrl"] + path, json);
            }
        }

        /// <summary>
        /// 打印前会员验证："00" 可打印，"18" 需重新登录，"701" 不是会员，没有应答时 ""
        /// </summary>
        public string beforePrint()
        {
            page.AuthToken<string> request = new page.AuthToken<string>();
            request.service_token = "electronicPrescription";
            request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
            request.jsonObject = "{}";
            try
            {
                string body = Post(LitJson.JsonMapper.ToJson(request), "/electronicPrescription/company/beforePrint");
                return Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(body).errorCode ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
