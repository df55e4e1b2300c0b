/*
 * Holds one user's card: connection fields, personal fields and company fields, all as settable
 * properties. It is serializable so the binary formatter can turn it into the blob saved locally.
 * Its property names and types are what Generic.copyObject2Vo matches against the service's model.
 */
using System;

namespace Solredex.CC.MainModel
{
    /// <summary>
    /// 用户名片资料，与 UserInfoService.UserInfoModel 同名同类型的属性，供 Generic.copyObject2Vo 复制
    /// </summary>
    [Serializable]
    public class UserInfoModel
    {
        public string Ip { get; set; }

        public int Port { get; set; }

        public int Login_state { get; set; }

        public string Ip2 { get; set; }

        public int Port2 { get; set; }

        /// <summary>
        /// ID is used as the CarteID when the card is saved in the local database.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// GroupID is nullable, so a value is copied in only from an int? property of the same
        /// name; otherwise it stays null.
        /// </summary>
        public int? GroupID { get; set; }

        public string USER_IDENTITY { get; set; }

        public string REAL_NAME { get; set; }

        public string NICK_NAME { get; set; }

        public bool SEX { get; set; }

        public string PERSON_HOMEPAGE { get; set; }

        public string AVATOR_PATH { get; set; }

        public string User_EMAIL { get; set; }

        public string User_ADDRESS { get; set; }

        public string MOBILE { get; set; }

        public string User_TELEPHONE { get; set; }

        public string IM { get; set; }

        public string User_COUNTRY { get; set; }

        public string User_AREA { get; set; }

        public string User_CITY { get; set; }

        public string COMPANY_NAME { get; set; }

        public string POSITION { get; set; }

        public string COMPANY_HOMEPAGE { get; set; }

        public string COMPANY_EMAIL { get; set; }

        public string COMPANY_TELEPHONE { get; set; }

        public string COMPANY_FAX { get; set; }

        public string OPERATING_RANGE { get; set; }

        public string COMPANY_COUNTRY { get; set; }

        public string COMPANY_AREA { get; set; }

        public string COMPANY_CITY { get; set; }

        public string COMPANY_ADDRESS { get; set; }

        public string CARD_PATH { get; set; }

        public string COMPANY_LOGO_PATH { get; set; }

        /// <summary>
        /// CompanyAreaID is a plain int, so it stays 0 when no matching int property is copied in.
        /// </summary>
        public int CompanyAreaID { get; set; }
    }
}
