/*
 * Describes where a cell definition sits: a rectangle made of Left, Top, Width and Height, plus a
 * page index and a file index. Every value starts at zero except PageIndex, which starts at 1.
 * CellDef.AddCell copies the rectangle and PageIndex into a CellInfo but leaves FileIndex out.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model.SnippetDef
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class PositionDef
    {
        #region 私有变量
        int top = 0;
        int left = 0;
        int height = 0;
        int width = 0;
        int fileIndex = 0;
        /// <summary>
        /// Starts at 1 rather than 0, unlike the other fields here.
        /// </summary>
        int pageIndex = 1;
        #endregion 私有变量

        #region 公共属性
        /// <summary>
        /// 左边距离
        /// </summary>
        [DataMember]
        public int Left
        {
            get { return left; }
            set { left = value; }
        }

        /// <summary>
        /// 上边距离
        /// </summary>
        [DataMember]
        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        [DataMember]
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 高度
        /// </summary>
        [DataMember]
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 页索引
        /// </summary>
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
        #endregion 公共属性


        /// <summary>
        /// Clears only the rectangle; PageIndex and FileIndex keep their values.
        /// </summary>
        public void SetEmpty()
        {
            this.left = 0;
            this.top = 0;
            this.width = 0;
            this.height = 0;
        }
    }
}
