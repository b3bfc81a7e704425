/*
 * Builds a new T for each reader row and, by reflection, copies into each public property the
 * column of the same name. Every property needs such a column, and that column's value must be
 * assignable to the property type. Rows are appended after any items already in the list.
 */
namespace DorvaTor.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Data;

    internal sealed class DataUtility
    {
        internal static List<T> ReaderToList<T>(IDataReader dr) where T : new()
        {
            List<T> tList = new List<T>();
            ReaderToList<T>(dr, tList);
            return tList;
        }

        internal static void ReaderToList<T>(IDataReader dr, IList<T> list) where T : new()
        {
            Type type = typeof(T);
            PropertyInfo[] proInfos = type.GetProperties();

            while (dr.Read())
            {
                T tInstanse = new T();

                foreach (PropertyInfo proInfo in proInfos)
                {
                    proInfo.SetValue(tInstanse, dr[proInfo.Name], null);
                }
                list.Add(tInstanse);
            }
        }
    }
}
