namespace RenmeTix.WorkBench.TipsService {
    using System.Data;
    using System.Windows;
    using System;
    using System.Windows.Forms;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TipsService.ITipsService")]
    public interface ITipsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITipsService/GetTipsByKey", ReplyAction="http://tempuri.org/ITipsService/GetTipsByKeyResponse")]
        string GetTipsByKey(string tableName, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITipsService/GetTipsByContent", ReplyAction="http://tempuri.org/ITipsService/GetTipsByContentResponse")]
        System.Collections.Generic.List<string> GetTipsByContent(string tableName, string preValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITipsService/GetTipsInfo", ReplyAction="http://tempuri.org/ITipsService/GetTipsInfoResponse")]
        System.Data.DataTable GetTipsInfo(string tableName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITipsService/GetTipsRelation", ReplyAction="http://tempuri.org/ITipsService/GetTipsRelationResponse")]
        System.Data.DataTable GetTipsRelation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITipsService/GetTipsContent", ReplyAction="http://tempuri.org/ITipsService/GetTipsContentResponse")]
        System.Data.DataTable GetTipsContent(string querySql);
    }
}
