/*
 * Shell page that swaps demos in and out. Each navigation button carries a Tag naming a demo.
 * Clicking it puts that name in a styled title in xTitleTransition and a new demo control in
 * xContentTransition. A fresh control is created on every click, so a demo's state is lost when
 * the user comes back to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Q3.SL.Demos.Demos;
using Telerik.Windows.Controls;

namespace Q3.SL.Demos
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // Throws if the sender is not a RadButton or has no Tag. The tag text serves both as
            // the title and as the switch key, so the cases must match the XAML tags exactly.
            string tag = (sender as RadButton).Tag.ToString();

            TextBlock tb = new TextBlock { Text = tag };
            // If the resource key is missing, the as-cast yields null and the text block keeps its
            // default style.
            tb.Style = Application.Current.Resources["zSmallHeaderStyle"] as Style;
            xTitleTransition.Content = tb;

            switch(tag)
            {
                case "RadBarCode":
                    xContentTransition.Content = new Barcode();
                    break;
                case "RadPDF":
                    xContentTransition.Content = new PDFViewer();
                    break;
                case "RadChartView":
                    xContentTransition.Content = new ChartView();
                    break;
                case "RadCalculator":
                    xContentTransition.Content = new Calculator();
                    break;
                case "RadColorEditor":
                    xContentTransition.Content = new ColorEditor();
                    break;
                case "VirtualizingWrapPanel":
                    xContentTransition.Content = new VirtualPanel();
                    break;

                // An unknown tag still changes the title but leaves the previous demo showing.
                default:
                    break;
            }
        }
    }
}
