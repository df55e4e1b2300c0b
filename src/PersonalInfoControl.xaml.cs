/*
 * Code-behind for the personal information view, plus SexControl, a one-way binding converter. It
 * turns the model's SEX flag into display text: true gives 女 and false gives 男, the same split
 * that picks the avatar brush.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using Solredex.CC.AppStaticHelper;

namespace Solredex.CC.CarteManageUserControl
{
    /// <summary>
    /// PersonalInfoControl.xaml 的交互逻辑
    /// </summary>
    public partial class PersonalInfoControl : UserControl
    {
        public PersonalInfoControl()
        {
            this.InitializeComponent();
        }
    }   

    public class SexControl : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast straight to bool, so a null or non-bool value throws instead of
            // falling back to a default.
            if ((bool)value)
            {
                return "女";
            }
            else
            {
                return "男";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
