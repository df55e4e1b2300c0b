/*
 * Code-behind for the read-only profile view. CarteManageControl builds a new one each time the
 * first tab is selected, binds it to the user model and sets its border_Avatar background.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Solredex.CC.CarteManageUserControl
{
    /// <summary>
    /// MyInfoControl.xaml 的交互逻辑
    /// </summary>
    public partial class MyInfoControl : UserControl
    {
        public MyInfoControl()
        {
            this.InitializeComponent();
        }

        private void txtblock_RegAcc_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void txtblock_Signature_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
        }

    }


}
