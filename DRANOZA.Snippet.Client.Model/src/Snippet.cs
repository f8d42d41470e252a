/*
 * Holds a snippet: file path, value, position, name, description and the FieldInfo list that
 * carries its data. Fields can be filtered by MSTable tag, by name or by exception flag.
 * GetDataTable orders the fields by FieldOrder and builds a two-column table for each one through
 * GetTable, keyed by cell Order. It then merges these tables, so cells with the same Order across
 * different fields end up on one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Data;

namespace DRANOZA.Snippet.Client.Model
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class Snippet
    {
        private List<FieldInfo> fields = null;

        /// <summary>
        /// 切片文件地址
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public string id { get; set; }
        /// <summary> 
        /// 切片值
        /// </summary>
        [DataMember]
        public string SnippetValue { get; set; }

        [DataMember]
        public Position Position { get; set; }
        /// <summary>
        /// 切片名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary> 
        /// 切片描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary> 
        /// 字段集合
        /// </summary>
        [DataMember]
        public List<FieldInfo> Fields
        {
            get 
            { 
                // Never returns null: a missing list, including one cleared through the setter, is
                // replaced by a new empty list that is kept.
                if (fields == null)
                {
                    return fields = new List<FieldInfo>();
                }
                else
                {
                    return fields;
                }
            }
            set { fields = value; }
        }

        public List<FieldInfo> GetAllMainFields()
        {
            List<FieldInfo> mainFields = new List<FieldInfo>();
            foreach (FieldInfo fieldInfo in Fields)
            {
                // Contains matches "M" anywhere in the tag, so "M", "M1" and "M2" all count; every
                // field's MSTable must be non-null here.
                if (fieldInfo.MSTable.Contains("M"))
                {//历史原因,只判断M开头的,是一个还是多个字段组及多个时为M1、M2,还是M开头,要扩展时适配
                    mainFields.Add(fieldInfo);
                }
            }
            return mainFields;
        }

        /// <summary>
        /// 获取所有以S开头的子表字段
        /// </summary>
        /// <returns></returns>
        public List<FieldInfo> GetAllSubFields()
        {
            List<FieldInfo> subFields = new List<FieldInfo>();
            foreach (FieldInfo fieldInfo in Fields)
            {
                // Uses the same substring test as for main fields, with "S", so "S1" and "S2" are
                // both returned.
                if (fieldInfo.MSTable.Contains("S"))
                {
                    subFields.Add(fieldInfo);
                }
            }
            return subFields;
        }

        /// <summary>
        /// 获取所有指定名称的子表字段
        /// </summary>
        /// <param name="subTableName"></param>
        /// <returns></returns>
        public List<FieldInfo> GetAllSubFieldsByKeyWords(string subTableName="S1")
        {
            List<FieldInfo> subFields = new List<FieldInfo>();
            foreach (FieldInfo fieldInfo in Fields)
            {
                // An exact, case-sensitive match, unlike the Contains tests above; called with no
                // argument, it returns only "S1" fields.
                if (fieldInfo.MSTable == subTableName)
                {
                    subFields.Add(fieldInfo);
                }
            }
            return subFields;
        }

        public FieldInfo GetFieldInfoByName(string fieldInfoName)
        {
            // Returns the first field with exactly this name, or null when none matches.
            return Fields.Find(a => a.FieldName == fieldInfoName);
        }

        public void AddFieldInfo(FieldInfo fi)
        {
            Fields.Add(fi);
        }

        public List<FieldInfo> GetExceptionFieldInfos()
        {
            // Returns a new list, which is empty when no field is flagged.
            return Fields.FindAll(a => a.ExceptionFlag);
        }

        public DataTable GetDataTable()
        {
            // Stays null when there are no fields, so callers get null rather than an empty table.
            DataTable result = null;
            //排序
            List<FieldInfo> fieldInfos = Fields.OrderBy(d=>d.FieldOrder).ToList();
            // OrderBy is stable, so fields with equal FieldOrder keep their list order.
            foreach (FieldInfo field in fieldInfos)
            {
                if (result != null)
                {
                    // Merge matches rows on the shared Order key. If field A has Orders 1 and 2
                    // and field B only Order 1, the result is row 1 holding both values and row 2
                    // with B's column null. With preserveChanges false, incoming values replace
                    // existing ones in the same column.
                    result.Merge(this.GetTable(field), false);
                }
                else
                {
                    // The first table supplies the base schema, and the result's TableName comes
                    // from that field's MSTable.
                    result = this.GetTable(field);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a table with an int "Order" primary key and one string column named after the
        /// field, with one row per cell Order; of cells sharing an Order the later one's value is
        /// kept.
        /// </summary>
        public DataTable GetTable(FieldInfo f)
        {
            DataTable dt = new DataTable();
            dt.TableName = f.MSTable;
            //创建字段
            //Order
            DataColumn dc = new DataColumn("Order", typeof(int));
            dt.Columns.Add(dc);
            //字段
            dc = new DataColumn(f.FieldName, typeof(string));
            // A FieldName of "Order" would clash with the key column, and Columns.Add would then
            // throw DuplicateNameException.
            dt.Columns.Add(dc);
            //主键
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
            //创建行
            foreach (CellInfo c in f.Cells)
            {
                // Find works only because the primary key is set before the loop; a repeated Order
                // reuses the row already added.
                DataRow dr = dt.Rows.Find(c.Order) ?? dt.NewRow();
                dr["Order"] = c.Order;
                dr[f.FieldName] = c.Value;
                // Only a newly created row is detached; a row found by key is already in the
                // table, and adding it again would throw.
                if (dr.RowState == DataRowState.Detached)
                    dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
