namespace Solredex.CC.AppStaticHelper
{
    /// <summary>
    /// 程序运行期间共享的静态数据
    /// </summary>
    public static class AppStaticData
    {
        /// <summary>
        /// 当前登录用户的资料
        /// </summary>
        public static Solredex.CC.MainModel.UserInfoModel CurrentUserInfo { get; set; }
    }
}
