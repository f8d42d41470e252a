/*
 * Defines one cell of a snippet template: a position, a default value, an Order, and a flag string
 * kept to the same length as Value. AddCell turns the definition into a CellInfo that carries the
 * value and position, then appends it to a FieldInfo, which renumbers its Order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

namespace DRANOZA.Snippet.Client.Model.SnippetDef
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class CellDef
    {
        private PositionDef positionDef = null;
        /// <summary>
        /// 位置定义
        /// </summary>
        [DataMember]
        public PositionDef PositionDef
        {
            get { return positionDef; }
            set { positionDef = value; }
        }

        /// <summary>
        /// Each new instance gets a fresh Guid, and the setter lets stored data replace it.
        /// </summary>
        private Guid cellId = Guid.NewGuid();
        [DataMember]
        public Guid id
        {
            get { return cellId; }
            set { cellId = value; }
        }

        string value = string.Empty;
        /// <summary> 
        /// 默认值
        /// </summary>
        [DataMember]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        private int order = 0;
        [DataMember]
        public int Order
        {
            get { return order; }
            set { order = value; }
        }
        
        private string suspiciousFlag = string.Empty;//默认""

        [DataMember]
        [DefaultValue("")]
        public string SuspiciousFlag
        {
            get
            {
                // Value is turned from null into empty before use, as in CellInfo, so this getter
                // cannot throw on a null value.
                if(this.value==null)
                    this.value = "";                
                // A null flag becomes "" and is returned without padding to Value's length; only a
                // non-null flag of the wrong length is rebuilt.
                if (suspiciousFlag == null)
                    suspiciousFlag = "";
                else if (suspiciousFlag.Length != value.Length)
                {
                    // Inside this getter, value is the field, not a setter argument. Existing flag
                    // characters are kept, missing ones become '1', and extra ones are cut: Value
                    // "abcd" with flag "00" gives "0011", and Value "ab" with flag "0101" gives
                    // "01".
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (i < suspiciousFlag.Length)
                            sb.Append(suspiciousFlag[i]);
                        else
                            sb.Append("1");
                    }
                    // The rebuilt string is stored, so reading the property changes state and
                    // later reads return it directly.
                    suspiciousFlag = sb.ToString();
                }
                return suspiciousFlag;
            }
            set { suspiciousFlag = value; }
        }        

        public void AddCell(FieldInfo fieldInfo)
        {
            CellInfo cellInfo = new CellInfo();
            // This Order is replaced by FieldInfo.AddCell, which gives the cell the field's
            // highest Order plus one.
            cellInfo.Order = this.order;
            // Without a PositionDef, the CellInfo keeps its own position values; FileIndex and
            // SuspiciousFlag are never copied.
            if (this.PositionDef != null)
            {
                cellInfo.Height = this.PositionDef.Height;
                cellInfo.Left = this.PositionDef.Left;
                cellInfo.PageIndex = this.PositionDef.PageIndex;
                cellInfo.Top = this.PositionDef.Top;
                cellInfo.Width = this.PositionDef.Width;
            }
            cellInfo.Value = this.Value;

            fieldInfo.AddCell(cellInfo);
        }
    }
}
