/*
 * Shows a Code 39 barcode for the product picked in the list. Each new selection builds a fresh
 * RadBarcode39 from that product's UPCValue and places it in xTransition, replacing the previous
 * barcode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Q3.SL.Demos.ExClasses;
using Telerik.Windows.Controls;

namespace Q3.SL.Demos.Demos
{
    public partial class Barcode : UserControl
    {
        public Barcode()
        {
            InitializeComponent();
        }

        private void xProductListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early when the change only removes a selection, or when the added item is
            // not a Product.
            if (e.AddedItems.Count == 0 || e.AddedItems[0] as Product == null) return;
            Product selectedProduct = (Product)e.AddedItems[0];

            RadBarcode39 barcode = new RadBarcode39();
            barcode.Text = selectedProduct.UPCValue;

            xTransition.Content = barcode;
        }

    }
}
