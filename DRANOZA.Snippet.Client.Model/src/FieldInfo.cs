/*
 * Holds one named field as a list of cells, each with an Order and a value, plus the MSTable tag
 * that Snippet uses to tell main from sub fields. The Cells list is created lazily. AddCell
 * numbers new cells, and GetFieldValue reads the values in sorted order.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace DRANOZA.Snippet.Client.Model
{
    /// <summary> 
    /// 字段信息
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class FieldInfo
    {
        /// <summary>
        /// Defaults to "M", so a field whose tag is never set counts as a main field in
        /// Snippet.GetAllMainFields.
        /// </summary>
        private string msTable = "M";
        private List<CellInfo> cells = null;

        [DataMember]
        public string id { get; set; }
        /// <summary> 
        /// 字段名
        /// </summary>
        [DataMember]
        public string FieldName { get; set; }

        /// <summary>
        /// 字段值
        /// </summary>
        [DataMember]
        public string FieldValue { get; set; }

        /// <summary> 
        /// 异常标志
        /// </summary>
        [DataMember]
        public bool ExceptionFlag { get; set; }

        /// <summary>
        /// 字段顺序
        /// </summary>
        [DataMember]
        public int FieldOrder { get; set; }

        /// <summary> 
        /// 单元信息
        /// </summary>
        [DataMember]
        public List<CellInfo> Cells
        {
            get 
            {
                // Null can be assigned through the setter; the next read replaces it with a new
                // empty list.
                if (cells == null)
                {
                    cells = new List<CellInfo>();
                }                
                return cells; 
            }
            set{cells = value;}
        }

        [DataMember]
        public string MSTable
        {
            get
            {
                return msTable;
            }
            set
            {
                msTable = value;
            }
        }

        public IList<string> GetFieldValue()
        {
            List<string> fieldValue = new List<string>();

            // Sorts the stored list in place with CellInfo's default comparison, so every later
            // reader also sees the sorted order.
            Cells.Sort();
            foreach (CellInfo cell in Cells)
            {
                fieldValue.Add(cell.Value);
            }

            return fieldValue;
        }

        public void AddCell(CellInfo c)
        {
            //获取最大的order
            List<CellInfo> cs = Cells.OrderByDescending(a => a.Order).ToList();

            if (cs != null && cs.Count > 0)
            {
                // Overwrites any Order the caller set: existing Orders 1 and 3 give the new cell
                // 4, and an empty list gives 1.
                c.Order = cs[0].Order + 1;
            }
            else
            {
                c.Order = 1;
            }

            Cells.Add(c);
        }

        public void InsertCell(CellInfo c, int cellIndex)
        {
            // Places the cell by list position only and leaves its Order as given; an index
            // greater than Count throws.
            Cells.Insert(cellIndex, c);
        }

        public void RemoveCellViaOrder(int order)
        {
            
            // Only the first cell with this Order is removed; an unknown Order leaves the list
            // unchanged.
            CellInfo c=Cells.Find(a=>a.Order==order);
            if (c != null)
            {
                Cells.Remove(c);
            }
        }

    }

}
