/*
 * Chooses the full-width or half-width conversion for English characters; each member has a
 * Description label and is serialized by its name.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// EncodeTransform.cs
    /// 英文字符半全角转换选项
    /// </summary>
    [Serializable]
    [DataContract]
    public enum EncodeTransform
    {
        [System.ComponentModel.Description("全角转半角")]
        [EnumMember]
        SBC2DBC,
        

        [System.ComponentModel.DescriptionAttribute("半角转全角")]
        [EnumMember]
        DBC2SBC,


        /// <summary>
        /// None is last, so the default zero value is SBC2DBC.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("不转换")]
        [EnumMember]
        None

    }
}
