/*
 * Prints a patient's visit record after asking the server for permission, and releases the form's
 * components on disposal. The click handler calls RestClient.beforePrint and branches on the
 * status string it returns. On "00" it fills a FastReport template from the form's fields and
 * prints to the printer stored for that template. On "18" or "701" it shows a re-login message or
 * a purchase dialog, and any other code does nothing.
 */
using LitJson;
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;

namespace velvolio
{
	public partial class index : Form
	{
		private void Button17_Click(object sender, EventArgs e)
		{
            RestClient rsRestClient = new RestClient();
            
            string ret = rsRestClient.beforePrint();

            // An empty status ends the handler silently, with no message to the user.
            if (ret == "")
            {
               
                return;
            }
            if (ret == "00")
            {
                FastReport.Report report = new FastReport.Report();
                // The template is found relative to the current working directory, not the
                // executable's folder.
                string filename = Environment.CurrentDirectory + "\\report\\seek.frx";
                report.Load(filename);
                report.SetParameterValue("companyTitle", CompanyStatic.companyTitle);
                report.SetParameterValue("patientName", this.txtPatientName.Text);
                report.SetParameterValue("patientSex", this.patientSex.Text);
                report.SetParameterValue("patientAge", this.patientAge.Text);
                report.SetParameterValue("divisions", this.department.Text);
                report.SetParameterValue("patientIDCode", this.patientIDCode.Text);
                // The visit time goes in as the picker's DateTime value, not as text like the
                // other parameters.
                report.SetParameterValue("visitTime", this.visitTimePicker.Value);
                report.SetParameterValue("patientAddressPhone", this.patientAddressPhonetextBox.Text);
                report.SetParameterValue("recordComplain", this.recordComplain.Text);
                report.SetParameterValue("recordMedicalHistory", this.recordMedicalHistory.Text);
                report.SetParameterValue("recordOldMedicalHistory", this.recordOldMedicalHistory.Text);
                report.SetParameterValue("recordPersonalHistory", this.recordPersonalHistory.Text);
                report.SetParameterValue("recordAllergicHistory", this.recordAllergicHistory.Text);
                report.SetParameterValue("recordHealthCheck", this.recordHealthCheck.Text);
                report.SetParameterValue("recordAccessoryHealthCheck", this.recordAccessoryHealthCheck.Text);
                report.SetParameterValue("recordRecordDiagnosis", this.recordRecordDiagnosis.Text);
                report.SetParameterValue("recordTreat", this.recordTreat.Text);
                report.SetParameterValue("doctor", this.doctor.Text);

                // With the dialog off, printing goes straight to the printer chosen below.
                report.PrintSettings.ShowDialog = false;
                report.PrintPrepared();
                report.Prepare();
                PrintConfigDB printConfigDB = new PrintConfigDB();
                // The printer name is looked up by the template name "seek", the same name as the
                // .frx file.
                string printer = printConfigDB.findByTemplateName("seek");
                report.PrintSettings.Printer = printer;

                try
                {
                    // A printing failure is caught here and reported, so it does not escape the
                    // click handler.
                    report.Print();
                }
                catch (Exception)
                {
                    MessageBox.Show("无法连接打印机，请检查打印机驱动或更换默认打印机。");
                }
            }
            else if (ret=="18")
            {
                MessageBox.Show("请重新登录！");
                return;
            }
            else if (ret == "701")
            {
                page.payConfirm payConfirm = new page.payConfirm();
                payConfirm.title = "您当前不是VIP1会员，无法进行打印操作，请您购买服务后再进行打印！";
                payConfirm.ShowDialog();
                return;
            }
            
        }

    protected override void Dispose(bool disposing)
    {
        // Components are released only when disposing is true, meaning Dispose was called
        // explicitly rather than by the finalizer.
        if (disposing && this.components != null)
        {
          this.components.Dispose();
        }
        base.Dispose(disposing);
      }
    }
}
