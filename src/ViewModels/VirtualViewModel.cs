using System;
using System.Collections.ObjectModel;
using Q3.SL.Demos.ExClasses;

namespace Q3.SL.Demos.ViewModels
{
    /// <summary>
    /// Supplies a large product list for the virtualizing wrap panel demo: 50,000 items, built once
    /// in the constructor.
    /// </summary>
    public class VirtualViewModel
    {
        #region Properties
        public ObservableCollection<Product> ProductList { get; set; }
        
        #endregion
        #region Construction
        public VirtualViewModel()
        {
            ProductList = MakeLotsaProducts();
        }
        #endregion
        #region Helpers
        private ObservableCollection<Product> MakeLotsaProducts()
        {
            #region Setup
            var _productList = new ObservableCollection<Product>();
            Random rand = new Random();
            #endregion

            #region Generate Products
            // Each Add raises a collection-changed event. The collection is still local here and
            // only gets assigned to ProductList afterwards, so nothing is subscribed while it
            // fills.
            for (int i = 0; i < 50000; i++)
	        {
                var p = new Product();
                p.Id = i;
                p.Name = "Name " + i.ToString();
                // Quantity ranges from 0 to 999 because the upper bound of Next is exclusive.
                p.Quantity = rand.Next(0,1000);
                // Four digits, each from 0 to 8, for example "4071".
                p.UPCValue = rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString();

                _productList.Add(p);
	        }
            #endregion

            return _productList;
        }
        #endregion
    }
}
