/*
 * Code-behind for the Screen_1 control, whose constructor builds its visual tree from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace LoginExampleScreens
{
    public partial class Screen_1 : UserControl
    {
        public Screen_1()
        {
            InitializeComponent();
        }
    }
}
