/*
 * Holds one stock-check record: a counted quantity for a barcode, with price, amount and date. It
 * has the same shape as InStock. BusinessWMS.NewPDStock inserts it, and the two GetPdStock
 * overloads read it back. The per-barcode overload fills only Barcode and Quantity, so Price and
 * Amount stay zero there.
 */
using System;

namespace ParkingSystemUI.Entities
{
    /// <summary>
    /// Stock
    /// </summary>
    public class PdStock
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
        ///Counted Quantity
        /// </summary>
        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }


        private decimal price = 0.0M;
        /// <summary>
        ///Price
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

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
        /// The field defaults to today's date in the sortable year-month-day form. The per-barcode
        /// GetPdStock overload never sets PdDate, so its rows carry the date they were built.
        /// </summary>
        private string pdDate = DateTime.Now.ToString("yyyy-MM-dd");

        public string PdDate
        {
            get { return pdDate; }
            set { pdDate = value; }
        }
        #endregion
    }
}
