/*
 * Plain product record shared by the barcode and virtualizing panel view models. UPCValue is a
 * digit string that the barcode demo uses as barcode text, and the class raises no change
 * notifications.
 */
namespace Q3.SL.Demos.ExClasses
{
    public class Product
    {
        #region Properties & Members

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        private int _quantity;
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }


        /// <summary>
        /// Kept as a string, so leading zeros such as "05213" are preserved.
        /// </summary>
        private string _upcvalue;
        public string UPCValue
        {
            get { return _upcvalue; }
            set { _upcvalue = value; }
        }
        #endregion
    }
}
