using System.IO;
using System.Linq;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class StartTests
    {
        private readonly ClinicFixture clinic;

        public StartTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        [Fact]
        public void SignInSeedsTheEncryptedDatabaseAndOpensTheMainWindow()
        {
            Assert.Equal("clinic01", CompanyStatic.companyCode);
            Assert.EndsWith("(clinic01)", clinic.Main.Text);
            Assert.NotEmpty(new UserCategoryDB().listAll());
            Assert.NotEmpty(new UserMedicineHouseDB().listALL());
        }
    }
}
