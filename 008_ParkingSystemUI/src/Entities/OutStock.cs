/*
 * Holds one stock-out record as plain get/set properties over private fields: barcode, quantity,
 * unit price, amount and date. No property checks or derives anything. A new record starts with an
 * empty barcode, zero numbers and the current date.
 */
using System;

namespace ParkingSystemUI.Entities
{
    /// <summary>
    /// Stock-out entry
    /// </summary>
    public class OutStock
    {
        /// <summary>
        /// Barcode
        /// </summary>
        private string barcode = string.Empty;

        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; }
        }

        /// <summary>
        /// Stock-out quantity
        /// </summary>
        private int quantity = 0;

        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        /// <summary>
        /// Unit price
        /// </summary>
        private decimal price = 0;

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// Amount
        /// </summary>
        private decimal amount = 0;

        /// <summary>
        /// Amount is stored exactly as assigned; nothing here computes it from Quantity and Price,
        /// so callers must keep the three consistent themselves.
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        /// <summary>
        /// Date
        /// </summary>
        private string outDate = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// The default is taken from the clock when the object is created, formatted as a
        /// four-digit year, two-digit month and two-digit day. Because it is a string, any text
        /// assigned later is kept unchecked.
        /// </summary>
        public string OutDate
        {
            get { return outDate; }
            set { outDate = value; }
        }

    }
}
