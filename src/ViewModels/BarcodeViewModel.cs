using System;
using System.Collections.Generic;
using Q3.SL.Demos.ExClasses;

namespace Q3.SL.Demos.ViewModels
{
    /// <summary>
    /// Supplies the barcode demo's product list, which is built once in the constructor from twenty
    /// randomly filled products.
    /// </summary>
    public class BarcodeViewModel
    {
        public List<Product> Products { get; set; }

        public BarcodeViewModel()
        {
            Products = MakeProducts();
        }

        private List<Product> MakeProducts()
        {
            List<Product> _productList = new List<Product>();
            Random rand = new Random();
            for (int i = 0; i < 20; i++)
            {
                Product p = new Product();
                p.Id = i;
                p.Name = "Super Product " + i.ToString();
                p.Quantity = rand.Next(10, 100);
                // The upper bound of Random.Next is exclusive, so each of the five digits is 0 to
                // 8, for example "30718". Quantities range from 10 to 99.
                p.UPCValue = rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString() + rand.Next(0, 9).ToString();

                _productList.Add(p);
            }
            return _productList;
        }
    }
}
