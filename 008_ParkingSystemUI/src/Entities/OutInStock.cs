/*
 * Holds one row of the per-barcode totals that BusinessWMS.GetOutInStock builds. One object
 * carries both the stock-out and stock-in quantity for a barcode.
 */
namespace ParkingSystemUI.Entities
{
    /// <summary>
    /// Stock-in and stock-out summary
    /// </summary>
    public class OutInStock
    {
        #region Prop

        private string barcode = string.Empty;

        /// <summary>
        ///barcode
        /// </summary>
        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; }
        }

        private int qtyOut = 0;

        /// <summary>
        ///stock-out quantity
        /// </summary>
        public int QtyOut
        {
            get { return qtyOut; }
            set { qtyOut = value; }
        }

        /// <summary>
        /// stock-in quantity
        /// </summary>
        private int qtyIn = 0;
        public int QtyIn
        {
            get { return qtyIn; }
            set { qtyIn = value; }
        }

        /// <summary>
        /// GetOutInStock tests only the exact strings "Out" and "In". Any other value leaves both
        /// quantities at zero.
        /// </summary>
        private string flag = "Out";
        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }
        #endregion
    }
}
