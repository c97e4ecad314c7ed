/*
 * Shows a QR code for a payment request and then polls the server until the payment is confirmed.
 * setPayVo must be called before the form loads. On Load, getCodeUrl posts the stored request and
 * gets back a payment URL, ToQR draws it into the picture box, and checkPay starts a timer that
 * posts to a check endpoint every two seconds. A "503" reply updates the company's static payment
 * fields and sets DialogResult to OK. Lost connectivity also stops polling, and so does closing
 * the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using velvolio.check;
using velvolio.entity;
using LitJson;
using Newtonsoft.Json;
using ThoughtWorks.QRCode.Codec;

namespace velvolio.page
{
    public partial class WxQRcode : Form
    {
        /// <summary>
        /// Request payload set by setPayVo and serialized by getCodeUrl, so it must be assigned
        /// before Load runs.
        /// </summary>
        WxPayVo wxPayVo;
        /// <summary>
        /// Created only in checkPay and null before then, which is why getCodeUrl and FormClosed
        /// check it for null.
        /// </summary>
        System.Timers.Timer timer;
        public WxQRcode()
        {
            InitializeComponent();
        }
        public void setPayVo(WxPayVo pay)
        {
            wxPayVo = pay; 
        }
        /// <summary>
        /// A null result (no connection, or an error code from the server) closes the form without
        /// drawing a code or starting polling.
        /// </summary>
        private void WxQRcode_Load(object sender, EventArgs e)
        {
            WxPayVo payvo = this.getCodeUrl();
            if (payvo != null)
            {
                this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox1.BackgroundImage = ToQR(payvo.wxPayURL);
                checkPay(payvo); 
            }
            else
            {
                this.Close(); 
            }
        }
        private void checkPay(WxPayVo wx)
        {
            // The check request is serialized once from the getCodeUrl response and the same
            // string is resent on every tick.
            AuthToken<WxPayVo> auth = new AuthToken<WxPayVo>();
            auth.service_token = "electronicPrescription";
            auth.auth_token = (CompanyStatic.token + "," + CompanyStatic.id);
            string wxPayVo = JsonMapper.ToJson(wx);
            auth.jsonObject = wxPayVo;

            string goJsonObject = JsonMapper.ToJson(auth);
            RestClient rest = new RestClient();

            timer = new System.Timers.Timer();
            // With AutoReset true, the timer fires every 2000 ms until Stop is called.
            timer.Interval = 2000; 
            timer.Enabled = true; 
            timer.AutoReset = true;
            timer.Start();
            // Without a SynchronizingObject, this handler runs on a thread-pool thread rather than
            // the UI thread.
            timer.Elapsed += (object o, ElapsedEventArgs a) =>
            {
                bool isConnect = CheckConn.IsConnectInternet();
                if (isConnect == false)
                {
                    timer.Stop();
                    MessageBox.Show("网络连接已断开，支付失败");
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    return; 
                }

                string info = rest.Post(goJsonObject, "/electronicPrescription/generateWxPayURL/checkPay");
                
                AuthToken<Company> authnew = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthToken<Company>>(info);
                // "00" or any code other than "503" leaves the timer running, so polling
                // continues; only "503" is handled as a completed payment.
                if (authnew.errorCode != "00")
                {
                    if (authnew.errorCode == "503")
                    {
                        //支付成功，修改过期时间和状态
                        timer.Stop();
                        CompanyStatic.experienceExpireDate = authnew.sprbody.experienceExpireDate;
                        // Each .Value requires the success reply to include that nullable field.
                        CompanyStatic.isPay = authnew.sprbody.isPay.Value;
                        CompanyStatic.companyServices = authnew.sprbody.companyServices;
                        CompanyStatic.lastExperienceDay = authnew.sprbody.lastExperienceDay.Value;
                        CompanyStatic.lastActivityDay = authnew.sprbody.lastActivityDay.Value;
                        CompanyStatic.todayPrice = authnew.sprbody.todayPrice.Value;
                        CompanyStatic.tomorrowPrice = authnew.sprbody.tomorrowPrice.Value;
                        MessageBox.Show("支付成功！");
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }

            };
        }

        /// <summary>
        /// Posts the stored request to the URL endpoint and returns its sprbody when errorCode is
        /// "00"; otherwise it shows errorMsg and returns null.
        /// </summary>
        private WxPayVo getCodeUrl()
        {
            bool isConnect = CheckConn.IsConnectInternet();
            if (isConnect == false)
            {
                // Normally still null here, because Load calls getCodeUrl before checkPay creates
                // the timer.
                if (timer != null)
                {
                    timer.Stop();
                }
                MessageBox.Show("网络连接已断开，支付失败");
                return null;
            }
            AuthToken<WxPayVo> auth = new AuthToken<WxPayVo>();
            auth.service_token = "electronicPrescription";
            auth.auth_token = (CompanyStatic.token + "," + CompanyStatic.id);
            string wxPayVo = JsonMapper.ToJson(this.wxPayVo);
            auth.jsonObject = wxPayVo;
            string goJsonObject = JsonMapper.ToJson(auth);
            RestClient rest = new RestClient();
            string info = rest.Post(goJsonObject, "/electronicPrescription/generateWxPayURL/getWxPayURL");
            AuthToken<WxPayVo> authnew = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthToken<WxPayVo>>(info);
            if (authnew.errorCode != "00")
            {
                MessageBox.Show(authnew.errorMsg);
                return null; 
            }
            else
            {
                return authnew.sprbody;
            }
        }
        public Bitmap ToQR(string url)
        {
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            // Version 0 lets the encoder choose the QR version to fit the data length.
            qrCodeEncoder.QRCodeVersion = 0;
            // Text that needs Unicode is encoded as UTF-8; otherwise ASCII is used.
            if (ThoughtWorks.QRCode.Codec.Util.QRCodeUtility.IsUniCode(url))
            {
                return qrCodeEncoder.Encode(url, Encoding.UTF8);
            }
            else
            {
                return qrCodeEncoder.Encode(url, Encoding.ASCII);
            }
        }

        private void WxQRcode_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping here prevents further polls and dialogs after the form has closed.
            if (timer != null)
            {
                timer.Stop();
            }
        }
    }
}
