/*
 * Turns a list of strings into a one-column DataTable, with one row per string in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Data;

namespace RenmeTix.WorkBench.Utility
{
    public class ConvertListTable
    {
        /// <summary>
        /// 将泛型集合类转换成DataTable
        /// </summary>
        /// <param name="items">集合</param>
        /// <returns>DataTable</returns>
        public static DataTable ToDataTable(List<string> items)
        {
            // This stays null unless the list has at least one item, so callers get null rather
            // than an empty table for a null or empty list.
            DataTable dataTable = null;

            if (items != null && items.Count > 0)
            {
                dataTable = new DataTable();

                if (!dataTable.Columns.Contains("行名"))
                {
                    dataTable.Columns.Add("行名");
                }

                foreach (var item in items)
                {
                    DataRow dr = dataTable.NewRow();
                    // A null element in the list makes ToString throw here.
                    dr["行名"] = item.ToString();
                    dataTable.Rows.Add(dr);
                }
            }

            return dataTable;
        }
    }
}
