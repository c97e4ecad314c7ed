/*
 * Confirmation dialog that uploads every local sync record to the server and closes with
 * DialogResult.OK once the server answers with error code "00". Record IDs returned in the
 * response are deleted locally, so records the server did not list stay for the next upload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using velvolio.jsonSerialization;

namespace velvolio
{
    public partial class LoginOut : Form
    {
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();

        public LoginOut()
        {
            InitializeComponent();
        }

        //上传同步记录，删除服务器已接收的记录
        private void Button1_Click(object sender, EventArgs e)
        {
            page.AuthToken<string> request = new page.AuthToken<string>();
            request.service_token = "electronicPrescription";
            // Token and company id are joined by a comma into one auth string.
            request.auth_token = CompanyStatic.token + "," + CompanyStatic.id;
            request.jsonObject = JsonHelper.json(syncRecordingDB.listAll());
            string responseBody;
            try
            {
                responseBody = new RestClient().Post(LitJson.JsonMapper.ToJson(request), "/electronicPrescription/syncRecording/upload");
            }
            catch (Exception)
            {
                // A connection failure leaves DialogResult unset, so the dialog stays open and
                // nothing is deleted.
                MessageBox.Show("无法连接服务器，数据未同步，请稍后再试");
                return;
            }
            page.AuthToken<string> authToken = Newtonsoft.Json.JsonConvert.DeserializeObject<page.AuthToken<string>>(responseBody);
            if (!authToken.errorCode.Equals("00"))
            {
                MessageBox.Show(authToken.errorMsg);
                return;
            }
            List<int> idList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(authToken.sprbody);
            if (idList.Count > 0)
            {
                syncRecordingDB.delByIdList(idList);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
