/*
 * Holds one stock-in record: barcode, quantity, unit price, amount and date.
 * BusinessWMS.NewInStock writes one of these to the stock-in table. GetAllInStock builds a list of
 * them from grouped query rows. All values sit in private fields behind plain get/set properties
 * with no checks.
 */
using System;

namespace ParkingSystemUI.Entities
{
    /// <summary>
    /// Stock-in
    /// </summary>
    public class InStock
    {
        #region Prop
        private string barcode = string.Empty;

        /// <summary>
        /// barcode
        /// </summary>
        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; }
        }

        private int quantity = 0;

        /// <summary>
        ///Stock-in quantity
        /// </summary>
        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        private decimal price = 0.0M;

        /// <summary>
        /// Price
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// NewInStock does not store Amount. GetAllInStock fills it from the summed price times
        /// quantity of each group.
        /// </summary>
        private decimal amount = 0.0M;
        /// <summary>
        /// Amount
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        /// <summary>
        /// The field defaults to today's date, taken when the object is built. The fixed-width
        /// year-month-day text sorts in calendar order, and the between date filters in BusinessWMS
        /// depend on that.
        /// </summary>
        private string inDate = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// Date of input
        /// </summary>
        public string InDate
        {
            get { return inDate; }
            set { inDate = value; }
        }
        #endregion
    }
}
