using System.CodeDom.Compiler;
using System.ServiceModel;
using log4net;
using System.Runtime.Serialization;


namespace RenmeTix.WorkBench.CachePoolService
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CharCaseingPreProcess",
        Namespace = "http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum CharCaseingPreProcess
    {
        [EnumMember] None = 0,

        [EnumMember] Upper = 1,

        [EnumMember] Lower = 2,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EncodeTransformPreProcess",
        Namespace = "http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum EncodeTransformPreProcess
    {
        [EnumMember] SBC2DBC = 0,

        [EnumMember] DBC2SBC = 1,

        [EnumMember] None = 2,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExceptonSourceEnum",
        Namespace = "http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum ExceptonSourceEnum
    {
        [EnumMember] IsMarkup = 0,

        [EnumMember] IsSnippet = 1,
    }
}
