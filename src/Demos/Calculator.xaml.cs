/*
 * Code-behind for the calculator demo. Clicking the text block makes xRadGrid visible, and nothing
 * in this code hides it again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace Q3.SL.Demos.Demos
{
    public partial class Calculator : UserControl
    {
        public Calculator()
        {
            InitializeComponent();
        }

        private void TextBlock_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            xRadGrid.Visibility = Visibility.Visible;
        }
    }
}
