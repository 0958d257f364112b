using System;
using Q3.SL.Demos.ExClasses;
using System.Collections.ObjectModel;

namespace Q3.SL.Demos.ViewModels
{
    /// <summary>
    /// Holds four random data series for the chart demo, each built once in the constructor. Two
    /// are 2000-point series with Val1 in [0, 1000) and Val2 in [0, 100). The two polar series pair
    /// a random Val1 with a Val2 that steps evenly with the index. The property names are
    /// lower-case, so bindings must spell them exactly as written.
    /// </summary>
    public class ChartViewModel
    {
        public ObservableCollection<DataByte> chartDataOne { get; set; }
        public ObservableCollection<DataByte> chartDataTwo { get; set; }
        public ObservableCollection<DataByte> polarData { get; set; }
        public ObservableCollection<DataByte> polarData2 { get; set; }

        public ChartViewModel()
        {
            chartDataOne = MakeChartOne();
            chartDataTwo = MakeChartTwo();
            polarData = MakePolarData();
            polarData2 = MakePolarData2();
        }


        /// <summary>
        /// Fills 2000 points with Id 0 to 1999. NextDouble returns a value in [0, 1), so Val1 is
        /// scaled into [0, 1000) and Val2 into [0, 100).
        /// </summary>
        private ObservableCollection<DataByte> MakeChartOne()
        {
            var _listOne = new ObservableCollection<DataByte>();
            var rand = new Random();

            for (int i = 0; i < 2000; i++)
            {
                var d = new DataByte();
                d.Id = i;
                d.Val1 = rand.NextDouble() * 1000;
                d.Val2 = rand.NextDouble() * 100;

                _listOne.Add(d);
            }
            return _listOne;
        }

        /// <summary>
        /// Built the same way as MakeChartOne, as a second series with its own random values.
        /// </summary>
        private ObservableCollection<DataByte> MakeChartTwo()
        {
            var _listTwo = new ObservableCollection<DataByte>();
            var rand = new Random();

            for (int i = 0; i < 2000; i++)
            {
                var d = new DataByte();
                d.Id = i;
                d.Val1 = rand.NextDouble() * 1000;
                d.Val2 = rand.NextDouble() * 100;

                _listTwo.Add(d);
            }
            return _listTwo;
        }

        /// <summary>
        /// Produces 45 points with random Val1 in [0, 50).
        /// </summary>
        private ObservableCollection<DataByte> MakePolarData()
        {
            var _polarList = new ObservableCollection<DataByte>();
            var rand = new Random();

            for (int i = 0; i < 45; i++)
            {
                var d = new DataByte();
                d.Id = i;
                d.Val1 = rand.NextDouble() * 50;
                // Val2 steps by 8, so the 45 points run from 0 to 352, stopping one step short of
                // 360.
                d.Val2 = i * 8;

                _polarList.Add(d);
            }
            return _polarList;
        }

        /// <summary>
        /// Produces 30 points with random Val1 in [0, 40).
        /// </summary>
        private ObservableCollection<DataByte> MakePolarData2()
        {
            var _polarList = new ObservableCollection<DataByte>();
            var rand = new Random();

            for (int i = 0; i < 30; i++)
            {
                var d = new DataByte();
                d.Id = i;
                d.Val1 = rand.NextDouble() * 40;
                // Val2 steps by 12, so the 30 points run from 0 to 348, again one step short of
                // 360.
                d.Val2 = i * 12;

                _polarList.Add(d);
            }
            return _polarList;
        }
    }
}
