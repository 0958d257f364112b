/*
 * Plain data record for the calculator demo rows: an id, a display name and a decimal value. It
 * raises no change notifications.
 */
namespace Q3.SL.Demos.ExClasses
{
    public class CalcItem
    {
        #region Properties & Members
        private int _id;
        public int Id { get { return _id; } set { _id = value; } }

        private string _name;
        public string Name { get { return _name; } set { _name = value; } }

        private decimal _calcValue;
        public decimal CalcValue { get { return _calcValue; } set { _calcValue = value; } }
        #endregion
    }
}
