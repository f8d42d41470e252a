/*
 * Holds one recognised cell: its position on a page, its text value, a flag string with one
 * character per value character, and an Order used for sorting. The properties serialise through a
 * DataContract with reference tracking. Each read of SuspiciousFlag reshapes the stored flag to
 * match Value and writes the result back.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Text;
using System.Linq;

namespace DRANOZA.Snippet.Client.Model
{
    /// <summary>
    /// 单元信息
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class CellInfo : IComparable<CellInfo>
    {
        /// <summary>
        /// Every string field starts empty rather than null, so a fresh cell serialises with empty
        /// strings.
        /// </summary>
        private string _id = string.Empty;
        private string value = string.Empty;
        private string suspiciousFlag = string.Empty;
        private int order = 0;
        private string filepath = string.Empty;

        /// <summary>
        /// 文件路径
        /// </summary>
        [DataMember]
        public string FilePath
        {
            get { return filepath; }
            set
            {
                filepath = value;
            }
        }

        [DataMember]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Left { get; set; }

        [DataMember]
        public int Top { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public int PageIndex { get; set; }

        [DataMember]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        [DataMember]
        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        [DataMember]
        [DefaultValue("")]
        public string SuspiciousFlag
        {
            get
            {
                // Inside this getter, value names the field, so a null Value is replaced by an
                // empty string and kept.
                if (value == null)
                    value = "";
                // A null flag becomes empty here and is returned as is, without padding to the
                // value's length.
                if (suspiciousFlag == null)
                    suspiciousFlag = "";
                else if (suspiciousFlag.Length != value.Length)
                {
                    // A length mismatch is fixed in both directions: with Value "abcd" and flag
                    // "01" the result is "0111", and with flag "01100" it is cut to "0110".
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (i < suspiciousFlag.Length)
                            sb.Append(suspiciousFlag[i]);
                        else
                            sb.Append("1");
                    }
                    // The getter stores its result, so serialisation, which reads through the
                    // getter, writes the adjusted flag.
                    suspiciousFlag = sb.ToString();
                }
                return suspiciousFlag;
            }
            set { suspiciousFlag = value; }
        }

        //将CellInfo按Order属性进行升序排列
        int IComparable<CellInfo>.CompareTo(CellInfo other)
        {
            // A null other counts as smaller, so this cell sorts after it.
            if (other == null)
            {
                return 1;
            }
            // Cells with equal Orders compare as 0, so this method does not fix their relative
            // order after a sort.
            return this.Order.CompareTo(other.Order);
        }
    }
}
