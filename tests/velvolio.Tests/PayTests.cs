/*
 * Drives the pay window on the shared clinic: using it to pay a service, and whether it appears at
 * load depending on CompanyStatic.isPay. Dialogs are seen only through the fixture's recorded
 * names, so each test first takes the messages earlier tests left.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class PayTests
    {
        private readonly ClinicFixture clinic;

        public PayTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        [Fact]
        public void RenewShowsTheServicesAndPayingOneShowsItsQrCodeWhileTheServerKeepsItPending()
        {
            clinic.TakeMessages();
            clinic.Ui(() => ClinicFixture.Field<Button>(clinic.Main, "button42").PerformClick());
            // The fixture's timer ticks inside a modal dialog's own loop, so the click returns,
            // and "Pay" records one modal pay window.
            Assert.Equal(new[] { "Pay" }, clinic.TakeMessages());
            clinic.Ui(() =>
            {
                Pay pay = Pay.GetPay();
                pay.Show();
                try
                {
                    DataGridView services = ClinicFixture.Field<DataGridView>(pay, "dataGridView1");
                    Assert.Equal(new[] { "月度会员", "季度会员", "年度会员" }, services.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    // Row 1 is the second service, 季度会员; paying it opens the WxQRcode dialog while
                    // isPay stays 0.
                    services.CurrentCell = services.Rows[1].Cells[0];
                    ClinicFixture.Field<Button>(pay, "button1").PerformClick();
                }
                finally
                {
                    pay.Close();
                }
            });
            Assert.Equal(new[] { "WxQRcode" }, clinic.TakeMessages());
            Assert.Equal(0, CompanyStatic.isPay);
        }

        [Fact]
        public void AtLoadThePayDialogShowsOnlyForAClinicThatDoesNotPay()
        {
            clinic.TakeMessages();
            try
            {
                CompanyStatic.isPay = 1;
                clinic.Ui(() => Pay.GetPay().isTitle(1));
                Assert.Empty(clinic.TakeMessages());
            }
            finally
            {
                // isPay is static and shared by every test of the collection, so it goes back to 0
                // even when the check fails.
                CompanyStatic.isPay = 0;
            }
            clinic.Ui(() => Pay.GetPay().isTitle(1));
            Assert.Equal(new[] { "Pay" }, clinic.TakeMessages());
        }
    }
}
