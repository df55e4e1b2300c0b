#pragma warning disable 1591

namespace Solredex.CC.CarteManageUserControl.UserInfoService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserInfoServiceSoap", Namespace="http://tempuri.org/")]
    public partial class UserInfoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetUserInfoByIDOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UserInfoService() {
            this.Url = global::Solredex.CC.CarteManageUserControl.Properties.Settings.Default.cmuc_UserInfoService_UserInfoService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetUserInfoByIDCompletedEventHandler GetUserInfoByIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserInfoByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserInfoModel GetUserInfoByID(int accountId) {
            object[] results = this.Invoke("GetUserInfoByID", new object[] {
                        accountId});
            return ((UserInfoModel)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserInfoByIDAsync(int accountId) {
            this.GetUserInfoByIDAsync(accountId, null);
        }

        /// <remarks/>
        public void GetUserInfoByIDAsync(int accountId, object userState) {
            if ((this.GetUserInfoByIDOperationCompleted == null)) {
                this.GetUserInfoByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInfoByIDOperationCompleted);
            }
            this.InvokeAsync("GetUserInfoByID", new object[] {
                        accountId}, this.GetUserInfoByIDOperationCompleted, userState);
        }
        
        private void OnGetUserInfoByIDOperationCompleted(object arg) {
            if ((this.GetUserInfoByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInfoByIDCompleted(this, new GetUserInfoByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserInfoModel {
        
        private string ipField;
        
        private int portField;
        
        private int login_stateField;
        
        private string ip2Field;
        
        private int port2Field;
        
        private int idField;
        
        private System.Nullable<int> groupIDField;
        
        private string uSER_IDENTITYField;
        
        private string rEAL_NAMEField;
        
        private string nICK_NAMEField;
        
        private bool sEXField;
        
        private string pERSON_HOMEPAGEField;
        
        private string aVATOR_PATHField;
        
        private string user_EMAILField;
        
        private string user_ADDRESSField;
        
        private string mOBILEField;
        
        private string user_TELEPHONEField;
        
        private string imField;

        private string user_COUNTRYField;
        
        private string user_AREAField;
        
        private string user_CITYField;
        
        private string cOMPANY_NAMEField;
        
        private string pOSITIONField;
        
        private string cOMPANY_HOMEPAGEField;
        
        private string cOMPANY_EMAILField;
        
        private string cOMPANY_TELEPHONEField;
        
        private string cOMPANY_FAXField;
        
        private string oPERATING_RANGEField;
        
        private string cOMPANY_COUNTRYField;
        
        private string cOMPANY_AREAField;
        
        private string cOMPANY_CITYField;
        
        private string cOMPANY_ADDRESSField;
        
        private string cARD_PATHField;
        
        private string cOMPANY_LOGO_PATHField;
        
        private int companyAreaIDField;
        
        /// <remarks/>
        public string Ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        /// <remarks/>
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        public int Login_state {
            get {
                return this.login_stateField;
            }
            set {
                this.login_stateField = value;
            }
        }
        
        /// <remarks/>
        public string Ip2 {
            get {
                return this.ip2Field;
            }
            set {
                this.ip2Field = value;
            }
        }
        
        /// <remarks/>
        public int Port2 {
            get {
                return this.port2Field;
            }
            set {
                this.port2Field = value;
            }
        }
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        /// <remarks/>
        public string USER_IDENTITY {
            get {
                return this.uSER_IDENTITYField;
            }
            set {
                this.uSER_IDENTITYField = value;
            }
        }
        
        /// <remarks/>
        public string REAL_NAME {
            get {
                return this.rEAL_NAMEField;
            }
            set {
                this.rEAL_NAMEField = value;
            }
        }
        
        /// <remarks/>
        public string NICK_NAME {
            get {
                return this.nICK_NAMEField;
            }
            set {
                this.nICK_NAMEField = value;
            }
        }
        
        /// <remarks/>
        public bool SEX {
            get {
                return this.sEXField;
            }
            set {
                this.sEXField = value;
            }
        }
        
        /// <remarks/>
        public string PERSON_HOMEPAGE {
            get {
                return this.pERSON_HOMEPAGEField;
            }
            set {
                this.pERSON_HOMEPAGEField = value;
            }
        }
        
        /// <remarks/>
        public string AVATOR_PATH {
            get {
                return this.aVATOR_PATHField;
            }
            set {
                this.aVATOR_PATHField = value;
            }
        }
        
        /// <remarks/>
        public string User_EMAIL {
            get {
                return this.user_EMAILField;
            }
            set {
                this.user_EMAILField = value;
            }
        }
        
        /// <remarks/>
        public string User_ADDRESS {
            get {
                return this.user_ADDRESSField;
            }
            set {
                this.user_ADDRESSField = value;
            }
        }
        
        /// <remarks/>
        public string MOBILE {
            get {
                return this.mOBILEField;
            }
            set {
                this.mOBILEField = value;
            }
        }
        
        /// <remarks/>
        public string User_TELEPHONE {
            get {
                return this.user_TELEPHONEField;
            }
            set {
                this.user_TELEPHONEField = value;
            }
        }
        
        /// <remarks/>
        public string IM {
            get {
                return this.imField;
            }
            set {
                this.imField = value;
            }
        }
        
        /// <remarks/>
        public string User_COUNTRY {
            get {
                return this.user_COUNTRYField;
            }
            set {
                this.user_COUNTRYField = value;
            }
        }
        
        /// <remarks/>
        public string User_AREA {
            get {
                return this.user_AREAField;
            }
            set {
                this.user_AREAField = value;
            }
        }
        
        /// <remarks/>
        public string User_CITY {
            get {
                return this.user_CITYField;
            }
            set {
                this.user_CITYField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_NAME {
            get {
                return this.cOMPANY_NAMEField;
            }
            set {
                this.cOMPANY_NAMEField = value;
            }
        }
        
        /// <remarks/>
        public string POSITION {
            get {
                return this.pOSITIONField;
            }
            set {
                this.pOSITIONField = value;
            }
        }

        /// <remarks/>
        public string COMPANY_HOMEPAGE {
            get {
                return this.cOMPANY_HOMEPAGEField;
            }
            set {
                this.cOMPANY_HOMEPAGEField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_EMAIL {
            get {
                return this.cOMPANY_EMAILField;
            }
            set {
                this.cOMPANY_EMAILField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_TELEPHONE {
            get {
                return this.cOMPANY_TELEPHONEField;
            }
            set {
                this.cOMPANY_TELEPHONEField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_FAX {
            get {
                return this.cOMPANY_FAXField;
            }
            set {
                this.cOMPANY_FAXField = value;
            }
        }
        
        /// <remarks/>
        public string OPERATING_RANGE {
            get {
                return this.oPERATING_RANGEField;
            }
            set {
                this.oPERATING_RANGEField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_COUNTRY {
            get {
                return this.cOMPANY_COUNTRYField;
            }
            set {
                this.cOMPANY_COUNTRYField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_AREA {
            get {
                return this.cOMPANY_AREAField;
            }
            set {
                this.cOMPANY_AREAField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_CITY {
            get {
                return this.cOMPANY_CITYField;
            }
            set {
                this.cOMPANY_CITYField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_ADDRESS {
            get {
                return this.cOMPANY_ADDRESSField;
            }
            set {
                this.cOMPANY_ADDRESSField = value;
            }
        }
        
        /// <remarks/>
        public string CARD_PATH {
            get {
                return this.cARD_PATHField;
            }
            set {
                this.cARD_PATHField = value;
            }
        }
        
        /// <remarks/>
        public string COMPANY_LOGO_PATH {
            get {
                return this.cOMPANY_LOGO_PATHField;
            }
            set {
                this.cOMPANY_LOGO_PATHField = value;
            }
        }
        
        /// <remarks/>
        public int CompanyAreaID {
            get {
                return this.companyAreaIDField;
            }
            set {
                this.companyAreaIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetUserInfoByIDCompletedEventHandler(object sender, GetUserInfoByIDCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserInfoByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetUserInfoByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UserInfoModel Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserInfoModel)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
