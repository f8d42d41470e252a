/*
 * Carries the parameters for one tips lookup: a relation code, a table name, and three lists of
 * string names and three lists of object values under master, slave and fill headings. Every list
 * starts null and is returned by reference, so callers build the lists and read them back through
 * the same properties. Nothing here checks that a name list and its value list have the same
 * length or order.
 */
using System.Collections.Generic;

namespace RenmeTix.WorkBench.Model
{
   public class TipDetailModel
    {
        #region 私有字段

        /// <summary>
        /// Tips主表关键字列表
        /// </summary>
        private string tipRelationCode = string.Empty;
        /// <summary>
        /// 从表存放Tips表名
        /// </summary>
        private string tipTableName = string.Empty;

         /// <summary>
        /// Tips主表关键字
        /// </summary>
        private List<string> lstMasterFieldNames = null;

        /// <summary>
        /// Tips从表关键字
        /// </summary>
        private List<string> lstSlaveFieldNames = null;

        /// <summary>
        /// Tips从表数据填充
        /// </summary>
        private List<string> lstFillFieldNames = null;

        /// <summary>
        /// Tips关键字所对应案件
        /// </summary>
        private List<object> lstMasterFields = null;

        /// <summary>
        /// Tips关键字Tips表中所对应是字段
        /// </summary>
        private List<object> lstSlaveFields = null;

        /// <summary>
        /// Tips表中需要填充的数据
        /// </summary>
        private List<object> lstFillFields = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves every field at its initializer: both strings empty, all six lists null.
        /// </summary>
        public TipDetailModel()
        {

        }

        #endregion

        #region 公共属性

        /// <summary>
        /// Tips主表关键字列表
        /// </summary>
        public string TipRelationCode
        {
            // Holds one string, stored and returned unchanged; empty by default.
            get { return tipRelationCode; }
            set { tipRelationCode = value; }
        }

        /// <summary>
        /// 从表存放Tips表名
        /// </summary>
        public string TipTableName
        {
            get { return tipTableName; }
            set { tipTableName = value; }
        }

        /// <summary>
        /// Tips主表关键字
        /// </summary>
        public List<string> LstMasterFieldNames
        {
            // Name lists hold strings while the value lists below hold object, so values of any
            // type can sit alongside a name.
            get { return lstMasterFieldNames; }
            set { lstMasterFieldNames = value; }
        }

        /// <summary>
        /// Tips从表关键字
        /// </summary>
        public List<string> LstSlaveFieldNames
        {
            get { return lstSlaveFieldNames; }
            set { lstSlaveFieldNames = value; }
        }

        /// <summary>
        /// Tips从表数据填充
        /// </summary>
        public List<string> LstFillFieldNames
        {
            get { return lstFillFieldNames; }
            set { lstFillFieldNames = value; }
        }

        /// <summary>
        /// Tips关键字所对应案件
        /// </summary>
        public List<object> LstMasterFields
        {
            // Starts null; a caller that appends must first assign a list here, since the getter
            // never creates one.
            get { return lstMasterFields; }
            set { lstMasterFields = value; }
        }

        /// <summary>
        /// Tips关键字Tips表中所对应是字段
        /// </summary>
        public List<object> LstSlaveFields
        {
            get { return lstSlaveFields; }
            set { lstSlaveFields = value; }
        }

        /// <summary>
        /// Tips表中需要填充的数据
        /// </summary>
        public List<object> LstFillFields
        {
            // Returned by reference like the other lists.
            get { return lstFillFields; }
            set { lstFillFields = value; }
        }
        #endregion
    }
}
