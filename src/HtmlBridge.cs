/*
 * Lets script in a hosted page reach .NET through window.external. It turns each save or close
 * call from the personal or company info page into its own event. ComVisible is what lets the
 * browser control see the public methods. Each method raises only its matching event and passes
 * the status through unchanged.
 */
using System.Runtime.InteropServices;

namespace Solredex.CC.CarteManageUserControl
{
    /// <summary>
    /// 网页通过 window.external 调用的对象（WebBrowser.ObjectForScripting），把页面的保存与关闭转为事件
    /// </summary>
    [ComVisible(true)]
    public class HtmlBridge
    {
        public delegate void PersonalInfoSubmitDelegate(int status);

        public delegate void PersonalInfoCloseDelegate();

        public delegate void CompanyInfoSubmitDelegate(int status);

        public delegate void CompanyInfoCloseDelegate();

        /// <summary>
        /// Handlers run synchronously inside the script's call, so a handler that closes the
        /// browser runs while page script is still on the stack. WebBrowserOverlayWF.closeWindow
        /// defers disposal for this reason.
        /// </summary>
        public event PersonalInfoSubmitDelegate PersonalInfoSubmitEvent;

        public event PersonalInfoCloseDelegate PersonalInfoCloseEvent;

        public event CompanyInfoSubmitDelegate CompanyInfoSubmitEvent;

        public event CompanyInfoCloseDelegate CompanyInfoCloseEvent;

        /// <summary>
        /// 个人信息页面保存后调用，status &gt; 0 表示保存成功
        /// </summary>
        public void PersonalInfoSubmit(int status)
        {
            // With no handler attached, the page's call does nothing and raises no error.
            if (this.PersonalInfoSubmitEvent != null)
            {
                this.PersonalInfoSubmitEvent(status);
            }
        }

        /// <summary>
        /// 个人信息页面关闭时调用
        /// </summary>
        public void PersonalInfoClose()
        {
            if (this.PersonalInfoCloseEvent != null)
            {
                this.PersonalInfoCloseEvent();
            }
        }

        /// <summary>
        /// 公司信息页面保存后调用，status &gt; 0 表示保存成功
        /// </summary>
        public void CompanyInfoSubmit(int status)
        {
            if (this.CompanyInfoSubmitEvent != null)
            {
                this.CompanyInfoSubmitEvent(status);
            }
        }

        /// <summary>
        /// 公司信息页面关闭时调用
        /// </summary>
        public void CompanyInfoClose()
        {
            if (this.CompanyInfoCloseEvent != null)
            {
                this.CompanyInfoCloseEvent();
            }
        }
    }
}
