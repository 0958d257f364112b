/*
 * Plain data point for the chart view model: an integer id and two doubles, Val1 and Val2. They
 * are filled there with random or stepped numbers.
 */
namespace Q3.SL.Demos.ExClasses
{
    public class DataByte
    {
        #region Properties & Members
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private double _val1;
        public double Val1
        {
            get { return _val1; }
            set { _val1 = value; }
        }

        private double _val2;
        public double Val2
        {
            get { return _val2; }
            set { _val2 = value; }
        }
        #endregion
    }
}
