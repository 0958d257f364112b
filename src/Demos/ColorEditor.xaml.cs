/*
 * Code-behind for the color editor demo; it only loads the XAML layout and has no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace Q3.SL.Demos.Demos
{
    public partial class ColorEditor : UserControl
    {
        public ColorEditor()
        {
            InitializeComponent();
        }

    }
}
