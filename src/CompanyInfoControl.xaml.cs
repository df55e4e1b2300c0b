/*
 * Code-behind for the company view. CarteManageControl sets its DataContext and avatar brush, plus
 * its bnt_Update visibility and click handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solredex.CC.CarteManageUserControl
{
    /// <summary>
    /// CompanyInfoControl.xaml 的交互逻辑
    /// </summary>
    public partial class CompanyInfoControl : UserControl
    {
        public CompanyInfoControl()
        {
            this.InitializeComponent();
        }
        
    }
}
