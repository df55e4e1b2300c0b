/*
 * Hosts a tab set for viewing a user's card information and rebuilds the selected tab's content
 * each time the selection changes. Tabs 0–2 show WPF views bound to m_DataContextModel, with an
 * avatar brush picked by SEX. Tab 3 and the edit buttons replace the tab content with a Border
 * hosting an embedded browser page, which is held in the webBrowser field. Script on the edit
 * pages reports back through HtmlBridge events. Those events can reload the current user's data
 * into the model, the main window and the local database, then close the browser and rebuild the
 * view.
 */
using System.Windows;
using System.Windows.Controls;
using Solredex.CC.CarteManageUserControl.UserInfoService;
using Solredex.CC.DigitalHelper;
using Solredex.CC.WebBrowserHelper;
using System;

namespace Solredex.CC.CarteManageUserControl
{    
    /// <summary>
    /// CarteManageControl.xaml 的交互逻辑
    /// </summary>
    public partial class CarteManageControl : UserControl
    {
        /// <summary>
        /// The embedded browser that is open now, or null. It is created by carteTemplate_Loaded or
        /// the Show*Html handlers, and it is closed and cleared on a tab change or when an edit
        /// page closes.
        /// </summary>
        private WebBrowserOverlayWF webBrowser;

        /// <summary>
        /// The model shown in the first three tabs. It must be set before any of those tabs load,
        /// because their loaders read its SEX and ID. UpdateLoadDataContext replaces it with fresh
        /// data for the signed-in user.
        /// </summary>
        public Solredex.CC.MainModel.UserInfoModel m_DataContextModel { get; set; }

        public CarteManageControl()
        {
            // This must run first, because it creates tabControl_CarteManage, which the next line
            // subscribes to.
            this.InitializeComponent();
            this.tabControl_CarteManage.SelectionChanged += new SelectionChangedEventHandler(tabControl_CarteManage_SelectionChanged);
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(CarteManageControl_IsVisibleChanged);
        }

        private void CarteManageControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The field is null when no browser page is open, so visibility changes then have
            // nothing to forward.
            if ( webBrowser != null)
            {
                if ((bool)e.NewValue) //当自己显示的时候显示
                {
                    webBrowser.showWindow();
                }
                else //当自己隐藏的时候隐藏
                {
                    webBrowser.hiddenWindow();
                }
            }
        }

        private void tabControl_CarteManage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (webBrowser != null) //关闭 IE
            {
                // Closing before loading keeps a browser from an earlier tab from staying over the
                // new content. Nulling the field stops IsVisibleChanged from reaching the closed
                // window.
                webBrowser.closeWindow();
                webBrowser = null;
            }
            // The selected tab is rebuilt from scratch every time. Any other index, such as -1
            // when nothing is selected, loads nothing.
            switch (tabControl_CarteManage.SelectedIndex)
            {
                case 0:
                    {
                        LoadMyInfoControl();
                        break;
                    }
                case 1:
                    {
                        LoadPersonalInfoControl();
                        break;
                    }
                case 2:
                    {
                        LoadCompanyInfoControl();
                        break;
                    }
                case 3:
                    {
                        LoadCarteTemplateControl();
                        break;
                    }
            }
        }

        private void LoadMyInfoControl()
        {
            MyInfoControl myInfo = new MyInfoControl();
            myInfo.DataContext = this.m_DataContextModel;
            // SEX true picks the women avatar brush and false the men one, the same split
            // SexControl uses for its text. If the resource is missing, the as cast leaves the
            // background null.
            myInfo.border_Avatar.Background = this.m_DataContextModel.SEX ?
               this.Resources["app_Avatar_WomenBrush"] as System.Windows.Media.ImageBrush
               : this.Resources["app_Avatar_ManBrush"] as System.Windows.Media.ImageBrush;
            this.tabItem_MyInfoControl.Content = myInfo;
        }

        private void LoadPersonalInfoControl()
        {
            PersonalInfoControl control = new PersonalInfoControl();
            // The edit button is offered only when the shown model belongs to the signed-in user.
            // The edit page always opens for CurrentUserInfo.ID, so this check keeps the page tied
            // to the user being viewed.
            if (this.m_DataContextModel.ID != AppStaticHelper.AppStaticData.CurrentUserInfo.ID)
            {
                control.bnt_Update.Visibility = Visibility.Collapsed;
            }
            control.DataContext = this.m_DataContextModel;
            control.border_Avatar.Background = this.m_DataContextModel.SEX ?
                this.Resources["app_Avatar_WomenBrush"] as System.Windows.Media.ImageBrush
                : this.Resources["app_Avatar_ManBrush"] as System.Windows.Media.ImageBrush;
            // A new control is built on each load, so this handler is attached once per instance
            // and does not pile up.
            control.bnt_Update.Click += new RoutedEventHandler(ShowPersonalInfoHtml);
            this.tabItem_PersonalInfoControl.Content = control;

        }

        private void LoadCompanyInfoControl()
        {
            CompanyInfoControl control = new CompanyInfoControl();
            if (this.m_DataContextModel.ID != AppStaticHelper.AppStaticData.CurrentUserInfo.ID)
            {
                control.bnt_Update.Visibility = Visibility.Collapsed;
            }
            control.DataContext = this.m_DataContextModel;
            control.border_Avatar.Background = this.m_DataContextModel.SEX ?
               this.Resources["app_Avatar_WomenBrush"] as System.Windows.Media.ImageBrush
               : this.Resources["app_Avatar_ManBrush"] as System.Windows.Media.ImageBrush;

            control.bnt_Update.Click += new RoutedEventHandler(ShowCompanyInfoHtml);      
            this.tabItem_CompanyInfoControl.Content = control;
        }

        private void LoadCarteTemplateControl()
        {
            CarteTemplateControl control = new CarteTemplateControl();
            this.tabItem_CarteTemplateControl.Content = control;
            // The browser is set up only after the template control has loaded; its handler then
            // replaces this content with the browser host.
            control.Loaded += new RoutedEventHandler(carteTemplate_Loaded);
        }

        void carteTemplate_Loaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Border border = new System.Windows.Controls.Border();
            // The template control is swapped for an empty Border, which WebBrowserOverlayWF takes
            // as its host.
            this.tabItem_CarteTemplateControl.Content = border;
            webBrowser = new WebBrowserOverlayWF(border);
            System.Windows.Forms.WebBrowser browser = webBrowser.WebBrowser;
            browser.IsWebBrowserContextMenuEnabled = false;//禁用右键
            // The r query value is a new GUID each time, so no two navigations use the same URL.
            // accountID is the signed-in user's ID.
            string url = string.Format(Properties.Settings.Default.cmuc_ClientPagesAddress + "/Client/ClientTemplate?accountID={0}&r={1}",AppStaticHelper.AppStaticData.CurrentUserInfo.ID,System.Guid.NewGuid().ToString());
            browser.Navigate(new Uri(url));
        }

        /// <summary>
        /// 显示编辑个人信息html
        /// </summary>
        private void ShowPersonalInfoHtml(object sender, RoutedEventArgs e)
        {
            Border border = new Border();
            // This replaces the read-only view and its edit button with the browser host until the
            // page closes.
            this.tabItem_PersonalInfoControl.Content = border;
            webBrowser = new WebBrowserOverlayWF(border);
            System.Windows.Forms.WebBrowser browser = webBrowser.WebBrowser;
            browser.IsWebBrowserContextMenuEnabled = false;//禁用右键
            string url = string.Format(Properties.Settings.Default.cmuc_ClientPagesAddress + "/Client/UserEdit?accountID={0}&r={1}", AppStaticHelper.AppStaticData.CurrentUserInfo.ID,System.Guid.NewGuid().ToString());
            browser.Navigate(new Uri(url));

            HtmlBridge bridge = new HtmlBridge();
            bridge.PersonalInfoSubmitEvent += new HtmlBridge.PersonalInfoSubmitDelegate(htmlbridge_PersonalInfoSubmitEvent);
            bridge.PersonalInfoCloseEvent += new HtmlBridge.PersonalInfoCloseDelegate(htmlbridge_PersonalInfoCloseEvent);
            // The bridge is exposed to page script, so the page's submit and close calls arrive as
            // the events hooked above.
            browser.ObjectForScripting = bridge;
        }

        void htmlbridge_PersonalInfoSubmitEvent(int status)
        {
            // Only a positive status reloads the user's data. For example, status 1 refreshes and
            // then closes, while status 0 or -1 only closes.
            if (status > 0)
            {
                UpdateLoadDataContext();
            }
            // This runs after the reload, so the rebuilt view binds the refreshed
            // m_DataContextModel.
            htmlbridge_PersonalInfoCloseEvent();
        }

        void htmlbridge_PersonalInfoCloseEvent()
        {
            // This expects an open browser. After closing it, the tab is rebuilt so the read-only
            // view and the edit button return.
            webBrowser.closeWindow();
            webBrowser = null;
            LoadPersonalInfoControl();
        }

        /// <summary>
        /// 显示编辑公司信息html
        /// </summary>
        private void ShowCompanyInfoHtml(object sender, RoutedEventArgs e)
        {
            Border border = new Border();
            this.tabItem_CompanyInfoControl.Content = border;
            webBrowser = new WebBrowserOverlayWF(border);
            System.Windows.Forms.WebBrowser browser = webBrowser.WebBrowser;
            browser.IsWebBrowserContextMenuEnabled = false;//禁用右键
            string url = string.Format(Properties.Settings.Default.cmuc_ClientPagesAddress + "/Client/ClientCompanyInfo?accountID={0}&r={1}", AppStaticHelper.AppStaticData.CurrentUserInfo.ID, System.Guid.NewGuid().ToString());
            browser.Navigate(new Uri(url));
            HtmlBridge bridge = new HtmlBridge();
            bridge.CompanyInfoSubmitEvent += new HtmlBridge.CompanyInfoSubmitDelegate(htmlbridge_CompanyInfoSubmitEvent);
            bridge.CompanyInfoCloseEvent += new HtmlBridge.CompanyInfoCloseDelegate(htmlbridge_CompanyInfoCloseEvent);
            // The company page's submit and close calls from script arrive through this bridge.
            browser.ObjectForScripting = bridge;
        }

        void htmlbridge_CompanyInfoSubmitEvent(int status)
        {
            // The same status rule as the personal page applies: a status above zero reloads data
            // before the view is rebuilt.
            if (status > 0)
            {
                UpdateLoadDataContext();
            }
            htmlbridge_CompanyInfoCloseEvent();
        }

        void htmlbridge_CompanyInfoCloseEvent()
        {
            // This mirrors the personal close path for the company tab.
            webBrowser.closeWindow();
            webBrowser = null;
            LoadCompanyInfoControl();
        }

        /// <summary>
        /// 因用户编辑更新内容
        /// </summary>
        public void UpdateLoadDataContext()
        {
            // Fetches the signed-in user's record by ID through the SOAP client, whose URL comes
            // from settings.
            UserInfoService.UserInfoService service = new UserInfoService.UserInfoService();
            UserInfoModel userInfoModel = service.GetUserInfoByID(AppStaticHelper.AppStaticData.CurrentUserInfo.ID);
            // Converts the service's UserInfoModel into the MainModel type that is used for
            // binding and for app state.
            var changeModel = (Solredex.CC.MainModel.UserInfoModel)Generic.copyObject2Vo(userInfoModel, new Solredex.CC.MainModel.UserInfoModel());
            this.m_DataContextModel = changeModel; //获取当前用户的资料
            //修改我的信息状态
            var carteInfo = new Solredex.CC.MainModel.CarteInfoModel
            {
                CarteID = changeModel.ID,
                Carte = P2PHelper.GetBinaryFormatData(changeModel)
            };
            //修改主页左上角信息
            Solredex.CC.AppStaticHelper.AppStaticData.CurrentUserInfo = changeModel;
            // This reads CurrentUserInfo right after it has been replaced, so the main window
            // binds the fresh model.
            System.Windows.Application.Current.MainWindow.DataContext = Solredex.CC.AppStaticHelper.AppStaticData.CurrentUserInfo;
            //修改本地数据库
            Solredex.CC.MainService.UserInfoDAL userInfoDal = new Solredex.CC.MainService.UserInfoDAL(System.Windows.Application.Current.Properties["DataBasePath"] + @"\info.db");
            // Writes the card into info.db under the application's DataBasePath property. The card
            // is keyed by the user's ID and holds the model as binary-formatted data.
            userInfoDal.Update(carteInfo);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
