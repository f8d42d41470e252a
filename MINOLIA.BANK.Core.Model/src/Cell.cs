/*
 * Describes one form cell: where it sits, a generated id, its entered value, its display order and
 * three suspicion markers. Properties are direct get/set pairs marked for data-contract
 * serialization. The DefaultValue attributes only state defaults for tools and serializers and
 * assign nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 单元格实体
    /// </summary>
    [DataContract, Serializable]
    public class Cell
    {
        #region 变量

        /// <summary>
        /// Null until a Position is assigned.
        /// </summary>
        private Position position = null;
        /// <summary>
        /// Each instance built with new gets a fresh Guid, and the setter lets a stored id replace
        /// it.
        /// </summary>
        private Guid cellId = Guid.NewGuid();
        private string value = string.Empty;
        /// <summary>
        /// The string flag starts empty and the two int flags start at 0, matching their
        /// DefaultValue attributes.
        /// </summary>
        private string suspiciousFlag = string.Empty;
        private int order = 0;
        private int positionSuspiciousFlag = 0;
        private int valueSuspiciousFlag = 0;

        #endregion

        #region 构造函数
        #endregion

        #region 属性

        /// <summary>
        /// 单元格位置
        /// </summary>
        [DataMember]
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// 创建表单时自动生成的唯一编号
        /// </summary>
        [DataMember]
        public Guid CellId
        {
            get { return cellId; }
            set { cellId = value; }
        }

        /// <summary>
        /// 存放值
        /// </summary>
        [DataMember]
        public string Value
        {
            get { return value; }
            // this.value names the field, because a bare value here means the incoming setter
            // argument.
            set { this.value = value; }
        }

        /// <summary>
        /// 顺序
        /// </summary>
        [DataMember]
        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        /// <summary>
        /// 单元格可疑标记
        /// </summary>
        [DefaultValue(""), DataMember]
        public string SuspiciousFlag
        {
            get { return suspiciousFlag; }
            set { suspiciousFlag = value; }
        }

        /// <summary>
        /// 单元格位置可疑标记
        /// </summary>
        [DefaultValue(0), DataMember]
        public int PositionSuspiciousFlag
        {
            get { return positionSuspiciousFlag; }
            set { positionSuspiciousFlag = value; }
        }

        /// <summary>
        /// 单元格值可疑标记
        /// </summary>
        [DefaultValue(0), DataMember]
        public int ValueSuspiciousFlag
        {
            get { return valueSuspiciousFlag; }
            set { valueSuspiciousFlag = value; }
        }

        #endregion
    }
}
