/*
 * Code-behind for the LoggedIn control, whose constructor builds its visual tree from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace LoginExampleScreens
{
    public partial class LoggedIn : UserControl
    {
        public LoggedIn()
        {
            InitializeComponent();
        }
    }
}
