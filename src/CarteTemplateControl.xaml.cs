/*
 * Empty code-behind for the template tab's placeholder view, which CarteManageControl replaces
 * with a browser once the view has loaded.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solredex.CC.CarteManageUserControl
{
    /// <summary>
    /// CarteTemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class CarteTemplateControl : UserControl
    {
        public CarteTemplateControl()
        {
            this.InitializeComponent();
        }
    }
}
