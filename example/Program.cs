/*
 * Starts a WPF application that shows the card control for the user whose ID is the first
 * command-line argument. It creates a per-user local folder and stores its path in the application
 * properties under "DataBasePath". It then loads that user's card into the shared static data and
 * binds it to the window. The control gets the card of the second argument's ID if one is given,
 * or else the same current card.
 */
using System;
using System.IO;
using System.Windows;
using Solredex.CC.AppStaticHelper;
using Solredex.CC.CarteManageUserControl;
using Solredex.CC.CarteManageUserControl.UserInfoService;
using Solredex.CC.DigitalHelper;

namespace CarteExample
{
    /// <summary>
    /// 示例宿主：CarteExample.exe 当前用户ID [要显示的名片ID]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application app = new Application();
            string dataBasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CarteExample");
            // The folder is created before its path is stored, so the stored path always exists;
            // CreateDirectory does nothing when the folder is already there.
            Directory.CreateDirectory(dataBasePath);
            app.Properties["DataBasePath"] = dataBasePath;

            UserInfoService service = new UserInfoService();
            // args[0] is required: with no arguments the indexer throws, and text that is not a
            // number makes int.Parse throw.
            AppStaticData.CurrentUserInfo = LoadCard(service, int.Parse(args[0]));

            Window window = new Window { Title = "名片", Width = 800, Height = 600 };
            window.DataContext = AppStaticData.CurrentUserInfo;
            window.Content = new CarteManageControl
            {
                m_DataContextModel = args.Length > 1 ? LoadCard(service, int.Parse(args[1])) : AppStaticData.CurrentUserInfo
            };
            app.MainWindow = window;
            app.Run(window);
        }

        /// <summary>
        /// 从服务取得名片并复制为 MainModel.UserInfoModel
        /// </summary>
        private static Solredex.CC.MainModel.UserInfoModel LoadCard(UserInfoService service, int accountId)
        {
            // Properties that are missing from either model, or whose types differ between them,
            // keep their defaults in the new main model.
            return (Solredex.CC.MainModel.UserInfoModel)Generic.copyObject2Vo(service.GetUserInfoByID(accountId), new Solredex.CC.MainModel.UserInfoModel());
        }
    }
}
