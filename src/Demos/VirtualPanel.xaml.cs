/*
 * Code-behind for the virtualizing wrap panel demo; it only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Q3.SL.Demos.Demos
{
    public partial class VirtualPanel : UserControl
    {
        public VirtualPanel()
        {
            InitializeComponent();
        }
    }
}
