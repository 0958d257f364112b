using System;
using System.Collections.ObjectModel;
using Q3.SL.Demos.ExClasses;

namespace Q3.SL.Demos.ViewModels
{
    /// <summary>
    /// Builds the calculator demo's ten rows once, in the constructor. They are held in an
    /// ObservableCollection, so items added or removed later show up in bound views.
    /// </summary>
    public class CalcViewModel
    {
        #region Properties
        public ObservableCollection<CalcItem> CalcCollection { get; set; }

        #endregion
        #region Construction
        public CalcViewModel()
        {
            CalcCollection = MakeCalcCollection();
        }
        #endregion
        #region Helpers
        private ObservableCollection<CalcItem> MakeCalcCollection()
        {
            var returnCollection = new ObservableCollection<CalcItem>();

            Random r = new Random();
            for (int i = 0; i < 10; i++)
            {
                var newItem = new CalcItem();
                newItem.Id = i;
                newItem.Name = "Name " + i.ToString();
                // Next(0, 100) gives whole numbers from 0 to 99 because the upper bound is
                // exclusive; converting to decimal keeps them exact.
                newItem.CalcValue = Convert.ToDecimal(r.Next(0, 100));

                returnCollection.Add(newItem);
            }
            return returnCollection;
        }
        #endregion
    }
}
