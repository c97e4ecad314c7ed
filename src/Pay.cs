/*
 * Shows the company's trial or subscription state and lets the user pay for a service chosen from
 * CompanyStatic.servicesList. GetPay shares one form, isTitle decides whether to show it and fills
 * the grid, showState builds the status label, and the button opens page.WxQRcode for the chosen
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio
{
    public partial class Pay : Form
    {
        private static Pay instance;

        public static Pay GetPay()
        {
            // A disposed instance cannot be shown again, so a fresh form replaces it.
            if (instance == null || instance.IsDisposed)
            {
                instance = new Pay();
            }
            return instance;
        }

        public Pay()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 1：主界面加载时，仅未购买服务的单位弹出（显示试用状态）；2：续费按钮，总是弹出
        /// </summary>
        public void isTitle(int type)
        {
            // Type 1 shows nothing once isPay is nonzero; every other type always opens the
            // dialog.
            if (type == 1 && CompanyStatic.isPay != 0)
            {
                return;
            }
            this.Text = type == 1 ? "试用提醒" : "购买服务";
            dataGridView1.DataSource = CompanyStatic.servicesList;
            showState();
            this.ShowDialog();
        }

        private void showState()
        {
            // The ?. operators let absent dates or service data print as empty text instead of
            // throwing.
            if (CompanyStatic.isPay == 0)
            {
                label1.Text = "您正在试用，试用期剩余" + CompanyStatic.lastExperienceDay + "天，到期时间："
                    + CompanyStatic.experienceExpireDate?.ToString("yyyy-MM-dd") + "。请购买服务：";
            }
            else
            {
                label1.Text = "当前服务：" + CompanyStatic.companyServices?.serviceLevelName + "，到期时间："
                    + CompanyStatic.companyServices?.servicesEndTime?.ToString("yyyy-MM-dd") + "。续费请选择服务：";
            }
        }

        //支付选中的服务
        private void Button1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // The cast holds because isTitle bound the grid to servicesList, whose items are
            // Services.
            Services services = (Services)dataGridView1.CurrentRow.DataBoundItem;
            page.WxQRcode wxQRcode = new page.WxQRcode();
            wxQRcode.setPayVo(new WxPayVo { serviceID = services.id, recharge = services.price, companyID = CompanyStatic.id });
            wxQRcode.ShowDialog();
            // Runs after the modal payment dialog closes, so the label shows CompanyStatic as it
            // then stands.
            showState();
        }
    }
}
