/*
 * Holds one sample image of a project: its name, an Order number, the raw image bytes and a second
 * byte array named Intersections, all unchecked auto-properties.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// SampleImage.cs
    /// 样本图像
    /// </summary>
    [Serializable]
    [DataContract]
    public class SampleImage
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string ProjectID { get; set; }

        [DataMember]
        public string ImageName { get; set; }

        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public byte[] ImageContent { get; set; }

        [DataMember]
        public byte[] Intersections { get; set; }
    }
}
