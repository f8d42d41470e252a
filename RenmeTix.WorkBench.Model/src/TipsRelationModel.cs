/*
 * Holds eleven text values describing one relation between case data and a tips table. They are
 * identifiers for the record, relation, customer and project, the tips table name, a display type
 * and a one-to-many type, and a master and a slave field name with a caption for each. All values
 * start as empty strings and are stored and returned unchanged; nothing is parsed, validated or
 * combined.
 */
namespace RenmeTix.WorkBench.Model
{
   public class TipsRelationModel
    {
        #region 私有字段

        /// <summary>
        /// ID
        /// </summary>
        private string id = string.Empty;
        /// <summary>
        /// 关键字代码
        /// </summary>
        private string relationCode = string.Empty;

        /// <summary>
        /// 客户ID
        /// </summary>
        private string customerID = string.Empty;

        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectID = string.Empty;

        /// <summary>
        /// 主键对应tips表名
        /// </summary>
        private string tableName = string.Empty;

        /// <summary>
        /// 数据显示类型
        /// </summary>
        private string showType = string.Empty;

        /// <summary>
        /// 主键一对多类型
        /// </summary>
        private string tipsType = string.Empty;
        /// <summary>
        /// 案件数据表字段名
        /// </summary>
        private string masterFieldName = string.Empty;

        /// <summary>
        /// tips数据表字段名
        /// </summary>
        private string slaveFieldName = string.Empty;

        /// <summary>
        /// 案件中对应列标题
        /// </summary>
        private string masterFieldCaption = string.Empty;

        /// <summary>
        /// Tips表字段标题
        /// </summary>
        private string slaveFieldCaption = string.Empty;

        #endregion

        #region 构造函数

        /// <summary>
        /// Takes no arguments, so every value stays empty until set through its property.
        /// </summary>
        public TipsRelationModel() { }

        #endregion

        #region 公共属性
        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 关联代码
        /// </summary>
        public string RelationCode
        {
            get
            {
                return relationCode;
            }
            // Stores the value as given; assigning null replaces the empty default, and the same
            // holds for every other setter in this class.
            set
            {
                relationCode = value;
            }

        }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomerID
        {
            get { return customerID; }
            set { customerID = value; }
        }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID
        {
            // Kept as a string, so comparing it with a Guid such as ProjectInfo.projectId requires
            // a conversion on the caller's side.
            get { return projectID; }
            set { projectID = value; }
        }

        /// <summary>
        /// 主键对应tips表名
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        /// <summary>
        /// 数据显示类型
        /// </summary>
        public string ShowType
        {
            // Free text: no set of allowed values is enforced here, and the same applies to
            // TipsType.
            get { return showType; }
            set { showType = value; }
        }
        /// <summary>
        /// 主键一对多类型
        /// </summary>
        public string TipsType
        {
            get { return tipsType; }
            set { tipsType = value; }
        }
        /// <summary>
        /// 案件数据表字段名
        /// </summary>
        public string MasterFieldName
        {
            // MasterFieldName and SlaveFieldName are independent strings; nothing here ensures
            // both are filled or that they name compatible columns.
            get { return masterFieldName; }
            set { masterFieldName = value; }
        }

        /// <summary>
        /// tips数据表字段名
        /// </summary>
        public string SlaveFieldName
        {
            get { return slaveFieldName; }
            set { slaveFieldName = value; }
        }
        /// <summary>
        /// 案件中对应列标题
        /// </summary>
        public string MasterFieldCaption
        {
            // The captions are stored separately from the field names and are not derived from
            // them; an empty caption stays empty.
            get { return masterFieldCaption; }
            set { masterFieldCaption = value; }
        }

        /// <summary>
        /// Tips表字段标题
        /// </summary>
        public string SlaveFieldCaption
        {
            get { return slaveFieldCaption; }
            set { slaveFieldCaption = value; }
        }
        #endregion 
    }
}
