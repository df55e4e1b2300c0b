/*
 * Tests two rules that saving an edited card depends on. UserInfoDAL.Update must keep a single row
 * per CarteID holding the latest bytes. Each HtmlBridge method must raise only its own event, with
 * the status unchanged. StoredCarte reads the table back with plain SQL, independent of the DAL.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Solredex.CC.MainModel;
using Solredex.CC.MainService;
using Xunit;

namespace Solredex.CC.CarteManageUserControl.Tests
{
    /// <summary>
    /// 编辑后保存名片所依赖的规则：本地数据库的更新与页面回调的事件
    /// </summary>
    public class CarteRulesTests
    {
        [Fact]
        public void UpdateStoresTheCardAndReplacesTheRowOfTheSameCarteID()
        {
            // A new GUID file name for each run means no row from an earlier run can satisfy the
            // asserts.
            string dbFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            UserInfoDAL dal = new UserInfoDAL(dbFile);

            dal.Update(new CarteInfoModel { CarteID = 7, Carte = new byte[] { 1, 2, 3 } });
            Assert.Equal(new byte[] { 1, 2, 3 }, StoredCarte(dbFile, 7));

            // A second DAL on the same file checks that the constructor's table creation keeps
            // existing rows and that the replace works across instances.
            new UserInfoDAL(dbFile).Update(new CarteInfoModel { CarteID = 7, Carte = new byte[] { 9 } });
            Assert.Equal(new byte[] { 9 }, StoredCarte(dbFile, 7));
        }

        /// <summary>
        /// 读出该 CarteID 的唯一一行
        /// </summary>
        internal static byte[] StoredCarte(string dbFile, int carteID)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbFile))
            using (SqliteCommand command = new SqliteCommand("SELECT Carte FROM CarteInfo WHERE CarteID = @CarteID", connection))
            {
                command.Parameters.AddWithValue("@CarteID", carteID);
                connection.Open();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // Reading must succeed once and then fail, so a duplicate row fails the test
                    // as well as a missing one.
                    Assert.True(reader.Read());
                    byte[] carte = (byte[])reader["Carte"];
                    Assert.False(reader.Read());
                    return carte;
                }
            }
        }

        [Fact]
        public void EachPageCallRaisesItsOwnEvent()
        {
            HtmlBridge bridge = new HtmlBridge();
            string raised = "";
            // Each handler appends its own tag and the status it got. The final string therefore
            // proves the order, that each call reached exactly one handler, and that a negative
            // status such as -1 passes through unchanged.
            bridge.PersonalInfoSubmitEvent += status => raised += "PersonalInfoSubmit" + status + ";";
            bridge.PersonalInfoCloseEvent += () => raised += "PersonalInfoClose;";
            bridge.CompanyInfoSubmitEvent += status => raised += "CompanyInfoSubmit" + status + ";";
            bridge.CompanyInfoCloseEvent += () => raised += "CompanyInfoClose;";

            bridge.PersonalInfoSubmit(1);
            bridge.PersonalInfoClose();
            bridge.CompanyInfoSubmit(-1);
            bridge.CompanyInfoClose();

            Assert.Equal("PersonalInfoSubmit1;PersonalInfoClose;CompanyInfoSubmit-1;CompanyInfoClose;", raised);
        }
    }
}
