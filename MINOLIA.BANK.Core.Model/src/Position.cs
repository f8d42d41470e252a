/*
 * Holds a rectangle (Left, Top, Width, Height) together with the page and file it lies on, each a
 * plain int with no range checks.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// Position.cs
    /// 位置信息以及范围
    /// </summary>
    [Serializable]
    [DataContract]
    public class Position
    {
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
        [DataMember]
        public int FileIndex
        {
            get { return fileIndex; }
            set { fileIndex = value; }
        }
        /// <summary>
        /// 设置为空
        /// </summary>
        public void SetEmpty()
        {
            // Only the rectangle is cleared; PageIndex and FileIndex keep their values.
            this.left   = 0;
            this.top    = 0;
            this.width  = 0;
            this.height = 0;
        }

        private int top     = 0;
        private int left    = 0;
        private int height  = 0;
        private int width   = 0;
        private int fileIndex = 0;
        /// <summary>
        /// A new Position starts on page 1 and file 0, but data contract deserialization skips
        /// field initializers, so a message without PageIndex leaves it at 0.
        /// </summary>
        private int pageIndex = 1;
    }
}
