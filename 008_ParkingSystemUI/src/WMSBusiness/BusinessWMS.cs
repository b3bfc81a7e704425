/*
 * Stores and reads the warehouse records in a SQLite file named WMS.db, kept in the program's
 * folder. There are three tables: stock-in, stock-out and stock checking. Each insert method
 * formats one entity into an SQL insert statement. Each query method clears the caller's list and
 * then fills it from grouped rows. ClearData deletes a date range from the tables that its flags
 * select. Every call goes through the one shared Sqlite client, and the date filters compare the
 * stored date text with inclusive between ranges.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DorvaTor.DataAccessLayer;
using System.Reflection;
using System.IO;
using System.Data;
using DorvaTor.Utility;
using ParkingSystemUI.Enums;
using ParkingSystemUI.Entities;

namespace ParkingSystemUI.WMSBusiness
{
    /// <summary>
    /// Data access for the warehouse records; the queries and the clearing log and swallow database
    /// errors, so callers get an empty or partial list rather than an exception; the inserts log
    /// and rethrow them, so a screen can tell a failed save.
    /// </summary>
    public static class BusinessWMS
    {
        #region Prop
        /// <summary>
        /// The connection string is built once, when the type is first used, from the folder of the
        /// running assembly. Moving the database file away from the executable breaks every call.
        /// </summary>
        private static string conn = @"Data Source=" + string.Format("{0}\\WMS.db;", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

        /// <summary>
        /// The client is created lazily on first access and reused by every method afterward.
        /// </summary>
        private static SqliteClient sqlite = null;
        public static SqliteClient Sqlite
        {
            get
            {
                if (sqlite == null)
                {
                    sqlite = new SqliteClient(conn);
                }

                // Transaction is reset to false on each access, so a value that an earlier caller
                // set on the shared instance does not carry over into the next statement.
                sqlite.Transaction = false;
                return sqlite;
            }
        }
        #endregion

        #region Stock - Out

        /// <summary>
        ///Add the Stock-out information
        /// </summary>
        /// <param name="ent"></param>
        public static void NewOutStock(OutStock ent)
        {
            // Barcode and date pass through SqlFilterString before they are placed between quotes.
            // Quantity and price are formatted straight into the statement text.
            string strSql = string.Format("insert into wmsOutStock(barcode,quantity,price,outDate) values('{0}','{1}','{2}','{3}')",
                DorvaTor.Utility.SqlFunction.SqlFilterString(ent.Barcode), ent.Quantity, ent.Price, DorvaTor.Utility.SqlFunction.SqlFilterString(ent.OutDate));

            try
            {
                Sqlite.ExecuteNonQuery(strSql, false);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Add stock-out", ex);
                throw;
            }
        }

        /// <summary>
        ///acquire the stock-out information
        /// </summary>
        public static void GetAllOutStock(List<OutStock> list, string beginDate, string endDate)
        {
            // Grouping by barcode, price and date gives one row per barcode at one price on one
            // day. For example, two stock-outs of barcode A at 2.50 on the same day, with
            // quantities 3 and 4, return one row with qty 7 and money 17.50. A different price
            // would make a separate row. Both ends of the range are included.
            string strSql = string.Format(@"select barcode,price,sum(quantity) as qty,sum(price*quantity) as [money],outDate
                                  from wmsOutStock where outDate 
                                  between '{0}' and '{1}' group by barcode,price,outDate", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));

            // The list is cleared before the query runs, so rows from an earlier call never mix
            // with the new results.
            list.Clear();
            try
            {
                Sqlite.ExecuteReader(strSql,
                    dr =>
                    {
                        while (dr.Read())
                        {
                            OutStock outStock = new OutStock();
                            outStock.Barcode = dr.IsDBNull(0) ? string.Empty : Convert.ToString(dr[0]);
                            // Numeric columns are converted from their string form, so the code
                            // does not depend on the storage type SQLite reports for the column. A
                            // null becomes zero.
                            outStock.Price = dr.IsDBNull(1) ? 0.0M : Convert.ToDecimal(dr[1].ToString());
                            outStock.Quantity = dr.IsDBNull(2) ? 0 : Convert.ToInt32(dr[2].ToString());
                            outStock.Amount = dr.IsDBNull(3) ? 0.0M : Convert.ToDecimal(dr[3].ToString());
                            outStock.OutDate = dr.IsDBNull(4) ? string.Empty : Convert.ToString(dr[4]);
                            list.Add(outStock);
                        }
                    }
                    );
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Obtain the stock-out details", ex);
            }
        }
        #endregion

        #region Stock - In

        /// <summary>
        ///Add the Stock-in information
        /// </summary>
        /// <param name="ent"></param>
        public static void NewInStock(InStock ent)
        {
            string strSql = string.Format("insert into wmsInStock(barcode,quantity,price,inDate) values('{0}','{1}','{2}','{3}')"
                , DorvaTor.Utility.SqlFunction.SqlFilterString(ent.Barcode), ent.Quantity, ent.Price, DorvaTor.Utility.SqlFunction.SqlFilterString(ent.InDate));

            try
            {
                Sqlite.ExecuteNonQuery(strSql, false);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Add stock-in", ex);
                throw;
            }
        }

        /// <summary>
        ///acquire the stock-in information
        /// </summary>
        public static void GetAllInStock(List<InStock> list, string beginDate, string endDate)
        {
            // Uses the same grouping and inclusive date range as GetAllOutStock, but on the
            // stock-in table and its inDate column.
            string strSql = string.Format(@"select barcode,price,sum(quantity) as qty,sum(price*quantity) as [money],inDate
                                  from wmsInStock where inDate 
                                  between '{0}' and '{1}' group by barcode,price,inDate", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));

            list.Clear();
            try
            {
                Sqlite.ExecuteReader(strSql,
                    dr =>
                    {
                        while (dr.Read())
                        {
                            InStock inStock = new InStock();
                            inStock.Barcode = dr.IsDBNull(0) ? string.Empty : Convert.ToString(dr[0]);
                            inStock.Price = dr.IsDBNull(1) ? 0.0M : Convert.ToDecimal(dr[1].ToString());
                            inStock.Quantity = dr.IsDBNull(2) ? 0 : Convert.ToInt32(dr[2].ToString());
                            inStock.Amount = dr.IsDBNull(3) ? 0.0M : Convert.ToDecimal(dr[3].ToString());
                            inStock.InDate = dr.IsDBNull(4) ? string.Empty : Convert.ToString(dr[4]);
                            list.Add(inStock);
                        }
                    }
                    );
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Obtain the stock-in details", ex);
            }
        }
        #endregion

        #region In Out

        /// <summary>
        /// Builds one total per barcode of the quantity moved out and moved in over the date range.
        /// A null or empty barcode covers every barcode; otherwise only that barcode is read. The
        /// union all query returns up to two rows per barcode, one tagged 'Out' and one tagged
        /// 'In', and the reader below merges them into a single entry.
        /// </summary>
        public static void GetOutInStock(List<OutInStock> list, string barcode, string beginDate, string endDate)
        {
            string strSql = string.Empty;
            if (string.IsNullOrEmpty(barcode))
            {
                strSql = string.Format(@"select t1.barcode,sum(t1.quantity),'Out' as flag
                    from wmsOutStock t1
                    where t1.outDate between '{0}' and '{1}'
                    group by t1.barcode
                    union all
                    select t2.barcode,sum(t2.quantity),'In' as flag
                    from wmsInStock t2
                    where t2.inDate between '{0}' and '{1}'
                    group by t2.barcode"
                   , SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));
            }
            else
            {
                strSql = string.Format(@"select t1.barcode,sum(t1.quantity),'Out' as flag
                    from wmsOutStock t1
                    where t1.outDate between '{0}' and '{1}' 
                    and t1.barcode='{2}'
                    group by t1.barcode
                    union all
                    select t2.barcode,sum(t2.quantity),'In' as flag
                    from wmsInStock t2
                    where t2.inDate between '{0}' and '{1}'
                    and t2.barcode='{2}'
                    group by t2.barcode"
                   , SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate), SqlFunction.SqlFilterString(barcode));
            }

            list.Clear();
            try
            {
                Sqlite.ExecuteReader(strSql,
                    dr =>
                    {
                        while (dr.Read())
                        {
                            OutInStock outInStock = new OutInStock();
                            outInStock.Barcode = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);

                            int qty = dr.IsDBNull(1) ? 0 : Convert.ToInt32(dr[1].ToString());
                            outInStock.Flag = dr.IsDBNull(2) ? "Out" : Convert.ToString(dr[2]);
                            // Both quantities start at zero, and only the one that matches the
                            // row's flag gets the summed quantity. A row therefore adds to QtyOut
                            // or to QtyIn, never to both.
                            outInStock.QtyIn = outInStock.QtyOut = 0;
                            //假若是出库
                            if (outInStock.Flag == "Out")
                            {
                                outInStock.QtyOut = qty;
                                outInStock.QtyIn = 0;
                            }

                            if (outInStock.Flag == "In")
                            {
                                outInStock.QtyIn = qty;
                                outInStock.QtyOut = 0;
                            }

                            // This merges each row into any entry that already has the same
                            // barcode. For example, rows (A, 5, Out) and then (A, 8, In) first add
                            // {A, QtyOut 5, QtyIn 0}, then find A and add 8 to its QtyIn, giving
                            // {A, 5, 8}. A barcode with only stock-in rows keeps QtyOut at 0.
                            bool isExist = false;

                            foreach (OutInStock outIn in list)
                            {
                                if (outIn.Barcode == outInStock.Barcode)
                                {
                                    outIn.QtyOut += outInStock.QtyOut;
                                    outIn.QtyIn += outInStock.QtyIn;
                                    isExist = true;
                                    break;
                                }
                            }

                            if (!isExist)
                            {
                                list.Add(outInStock);
                            }

                        }
                    }
                    );
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Obtain the stock-in and stock-out totals", ex);
            }
        }
        #endregion

        #region PD Stock

        public static void NewPDStock(PdStock ent)
        {
            string strSql = string.Format("insert into wmsPdStock(barcode,quantity,price,pdDate) values('{0}','{1}','{2}','{3}')",
                DorvaTor.Utility.SqlFunction.SqlFilterString(ent.Barcode), ent.Quantity, ent.Price, DorvaTor.Utility.SqlFunction.SqlFilterString(ent.PdDate));

            try
            {
                Sqlite.ExecuteNonQuery(strSql, false);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Add stock checking", ex);
                throw;
            }
        }

        /// <summary>
        /// Sums the counted quantity per barcode over the inclusive date range, limited to one
        /// barcode when it is given. Only Barcode and Quantity are read, so Price and Amount keep
        /// their zero defaults and PdDate keeps the build date.
        /// </summary>
        public static void GetPdStock(List<PdStock> list, string barcode, string beginDate, string endDate)
        {
            string strSql = string.Empty;
            if (string.IsNullOrEmpty(barcode))
            {
                strSql = string.Format(@"select t1.barcode,sum(t1.quantity)
                                from wmsPdStock t1
                                where t1.pdDate between '{0}' and '{1}'
                                group by t1.barcode", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));
            }
            else
            {
                strSql = string.Format(@"select t1.barcode,sum(t1.quantity)
                                            from wmsPdStock t1
                                            where t1.pdDate between '{0}' and '{1}' and t1.barcode='{2}'
                                            group by t1.barcode", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate), SqlFunction.SqlFilterString(barcode));
            }
            list.Clear();

            try
            {
                Sqlite.ExecuteReader(strSql,
                    dr =>
                    {
                        while (dr.Read())
                        {
                            PdStock pdStock = new PdStock();
                            pdStock.Barcode = dr.IsDBNull(0) ? string.Empty : Convert.ToString(dr[0]);
                            pdStock.Quantity = dr.IsDBNull(1) ? 0 : Convert.ToInt32(dr[1].ToString());
                            list.Add(pdStock);
                        }
                    }
                    );
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Stock checking", ex);
            }
        }


        /// <summary>
        /// This overload reads the detail view instead. It groups by barcode, price and date and
        /// fills every field, in the same way as GetAllInStock and GetAllOutStock.
        /// </summary>
        public static void GetPdStock(List<PdStock> list, string beginDate, string endDate)
        {
            string strSql = string.Format(@"select barcode,price,sum(quantity) as qty,sum(price*quantity) as [money],pdDate
                                  from wmsPdStock where pdDate 
                                  between '{0}' and '{1}' group by barcode,price,pdDate", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));
            list.Clear();
            try
            {
                Sqlite.ExecuteReader(strSql,
                    dr =>
                    {
                        while (dr.Read())
                        {
                            PdStock pdStock = new PdStock();
                            pdStock.Barcode = dr.IsDBNull(0) ? string.Empty : Convert.ToString(dr[0]);
                            pdStock.Price = dr.IsDBNull(1) ? 0.0M : Convert.ToDecimal(dr[1].ToString());
                            pdStock.Quantity = dr.IsDBNull(2) ? 0 : Convert.ToInt32(dr[2].ToString());
                            pdStock.Amount = dr.IsDBNull(3) ? 0.0M : Convert.ToDecimal(dr[3].ToString());
                            pdStock.PdDate = dr.IsDBNull(4) ? string.Empty : Convert.ToString(dr[4]);
                            list.Add(pdStock);
                        }
                    }
                    );
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteExceptionLog("Obtain stock checking details", ex);
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Tests each flag on its own, so a combined value such as InStock | PdStock clears
        /// wmsInStock and wmsPdStock and leaves wmsOutStock alone. None clears nothing. Each delete
        /// has its own try, so a failure on one table is logged and the remaining tables are still
        /// processed. Errors are not rethrown, and the same inclusive date range applies to every
        /// selected table.
        /// </summary>
        public static void ClearData(string beginDate, string endDate, CommonEnum enums)
        {
            if ((enums & CommonEnum.InStock) == CommonEnum.InStock)
            {
                string strSql = string.Format("delete from wmsInStock where inDate between '{0}' and '{1}'", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));
                try
                {
                    Sqlite.ExecuteNonQuery(strSql, false);
                }
                catch (Exception ex)
                {
                    LogManager.Instance.WriteExceptionLog("Clear the stock-in data", ex);
                }
            }

            if ((enums & CommonEnum.OutStock) == CommonEnum.OutStock)
            {
                string strSql = string.Format("delete from wmsOutStock where outDate between '{0}' and '{1}'", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));
                try
                {
                    Sqlite.ExecuteNonQuery(strSql, false);
                }
                catch (Exception ex)
                {
                    LogManager.Instance.WriteExceptionLog("Clear stock-out data", ex);
                }

            }

            if ((enums & CommonEnum.PdStock) == CommonEnum.PdStock)
            {
                string strSql = string.Format("delete from wmsPdStock where pdDate between '{0}' and '{1}'", SqlFunction.SqlFilterString(beginDate), SqlFunction.SqlFilterString(endDate));
                try
                {
                    Sqlite.ExecuteNonQuery(strSql, false);
                }
                catch (Exception ex)
                {
                    LogManager.Instance.WriteExceptionLog("Clear the stock checking data", ex);
                }

            }
        }
        #endregion
    }
}
