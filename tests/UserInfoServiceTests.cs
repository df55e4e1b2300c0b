using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Solredex.CC.DigitalHelper;
using Solredex.CC.MainService;
using Xunit;
using ServiceModel = Solredex.CC.CarteManageUserControl.UserInfoService.UserInfoModel;

namespace Solredex.CC.CarteManageUserControl.Tests
{
    /// <summary>
    /// 通过 UserInfoService 代理访问 stubs/UserInfoServer（由测试命令在 127.0.0.1:5080 启动）
    /// </summary>
    public class UserInfoServiceTests
    {
        private const string Server = "http://127.0.0.1:5080";

        private static UserInfoService.UserInfoService Service()
        {
            // The Url is set on each instance, so the proxy calls the local server whatever
            // address it was built with.
            return new UserInfoService.UserInfoService { Url = Server + "/Service/UserInfoService.asmx" };
        }

        [Fact]
        public void AnEditPostedFromTheUserEditPageIsWhatTheRefreshStores()
        {
            ServiceModel before = Service().GetUserInfoByID(1);
            // A GUID in the name makes the expected value unique to this run, so a value left by
            // an earlier run cannot pass.
            string newName = "Name " + Guid.NewGuid();
            NameValueCollection form = new NameValueCollection();
            // All eight personal fields are sent with their current values, so only REAL_NAME
            // changes. Convert.ToString turns a bool SEX into "True" or "False", which bool.Parse
            // accepts.
            foreach (string field in new[] { "REAL_NAME", "NICK_NAME", "SEX", "MOBILE", "User_TELEPHONE", "User_EMAIL", "PERSON_HOMEPAGE", "User_ADDRESS" })
            {
                form[field] = Convert.ToString(typeof(ServiceModel).GetProperty(field).GetValue(before, null));
            }
            form["REAL_NAME"] = newName;
            // UploadValues sends a form-encoded POST, the same kind of request a submitted HTML
            // form makes.
            new WebClient().UploadValues(Server + "/Client/UserEdit?accountID=1&r=" + Guid.NewGuid(), form);

            // UpdateLoadDataContext 的步骤
            ServiceModel refreshed = Service().GetUserInfoByID(1);
            var changeModel = (Solredex.CC.MainModel.UserInfoModel)Generic.copyObject2Vo(refreshed, new Solredex.CC.MainModel.UserInfoModel());
            string dbFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            new UserInfoDAL(dbFile).Update(new Solredex.CC.MainModel.CarteInfoModel { CarteID = changeModel.ID, Carte = P2PHelper.GetBinaryFormatData(changeModel) });

            // The stored bytes are deserialized back into the main model for comparison.
            // COMPANY_NAME is not a field on the personal page, so it must come through unchanged.
            var stored = (Solredex.CC.MainModel.UserInfoModel)new BinaryFormatter().Deserialize(new MemoryStream(CarteRulesTests.StoredCarte(dbFile, 1)));
            Assert.Equal(newName, stored.REAL_NAME);
            // ID 1 shows the row was written under CarteID = changeModel.ID, which StoredCarte
            // looked up.
            Assert.Equal(1, stored.ID);
            Assert.Equal(before.SEX, stored.SEX);
            Assert.Equal(before.MOBILE, stored.MOBILE);
            Assert.Equal(before.COMPANY_NAME, stored.COMPANY_NAME);
        }

        [Fact]
        public void GetUserInfoByIDAsyncRaisesCompletedWithTheCard()
        {
            UserInfoService.UserInfoService service = Service();
            ServiceModel card = null;
            Exception error = null;
            // The completed event may arrive on another thread, so the test waits on this event
            // for up to 30 seconds rather than asserting right after the call.
            ManualResetEvent done = new ManualResetEvent(false);
            service.GetUserInfoByIDCompleted += (sender, e) =>
            {
                error = e.Error;
                // Result throws when the call failed, so it is read only when Error is null.
                card = e.Error == null ? e.Result : null;
                done.Set();
            };

            service.GetUserInfoByIDAsync(2);

            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.Null(error);
            Assert.Equal(2, card.ID);
            // Expects user 2 to have SEX set to false in the server's data.
            Assert.False(card.SEX);
        }
    }
}
