/*
 * Holds one data cell with its id, value, two further value fields, suspicion markers, order,
 * bounding box, and file and page indexes. The position is kept as four ints rather than a
 * Position object. Only SuspiciousFlag has logic: its getter brings the flag string to the value's
 * length, one flag character per value character, and stores the result.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 单元格实体
    /// </summary>
    [DataContract, Serializable]
    public class DataCellsModel
    {
        #region 变量
        /// <summary>
        /// Each instance built with new gets a fresh Guid.
        /// </summary>
        private Guid cellId = Guid.NewGuid();
        private string value = string.Empty;
        private string value1 = string.Empty;
        private string value2 = string.Empty;
        private string suspiciousFlag = string.Empty;
        private int positionSuspiciousFlag = 0;
        private int valueSuspiciousFlag = 0;
        private int order = 0;
        private int top = 0;
        private int left = 0;
        private int height = 0;
        private int width = 0;
        private int fileIndex = 0;
        /// <summary>
        /// Page index starts at 1, while file index starts at 0.
        /// </summary>
        private int pageIndex = 1;
        #endregion

        #region 属性

        /// <summary>
        /// 创建DataCells时自动生成的唯一编号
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
            set { this.value = value; }
        }
        /// <summary>
        /// 存放单元格可疑标记(有几位数字就有几位录入值)
        /// </summary>
        [DefaultValue(""), DataMember]
        public string SuspiciousFlag
        {
            // Reading this property writes fields back, so any read, including one made while
            // serializing, can change suspiciousFlag and value.
            get
            {
                // A null value becomes empty, so the length comparison below always has a string
                // to work on.
                if(this.value==null)
                    this.value=string.Empty;
                // A null flag becomes empty and is returned as is on this call; the next read sees
                // length 0 against a non-empty value and pads it. Example: with value "123" and a
                // null flag, the first read gives "" and the second gives "111".
                if (this.suspiciousFlag == null)
                    this.suspiciousFlag = string.Empty;
                else if (this.suspiciousFlag.Length != this.value.Length)
                {
                    // Copies existing flag characters position by position and fills missing ones
                    // with "1"; a longer flag is cut to the value's length. Example: value "12345"
                    // with flag "10" gives "10111", and value "12" with flag "0101" gives "01".
                    StringBuilder stringBuilder = new StringBuilder();
                    for (int i = 0; i < this.value.Length; i++)
                    {
                        if (i < this.suspiciousFlag.Length)
                            stringBuilder.Append(this.suspiciousFlag[i]);
                        else
                            stringBuilder.Append("1");
                    }
                    // The adjusted flag is stored, so later reads return it without rebuilding.
                    this.suspiciousFlag = stringBuilder.ToString();
                }
                return this.suspiciousFlag;
            }
            // Any length is accepted here; the getter adjusts it on the next read.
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

        /// <summary>
        /// 顺序
        /// </summary>
        [DataMember]
        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        [DataMember]
        public int Left
        {
            get { return left; }
            set { left = value; }
        }

        [DataMember]
        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        [DataMember]
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        [DataMember]
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        [DataMember]
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }
        /// <summary>
        /// 文件索引
        /// </summary>
        [DataMember]
        public int FileIndex
        {
            get { return fileIndex; }
            set { fileIndex = value; }
        }

        #endregion
    }
}
