namespace RenmeTix.WorkBench.CachePoolService {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataListItem")]
    public partial class DataListItem {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Task")]
    public partial class Task {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BusinessForm")]
    public partial class BusinessForm {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MistakeTask")]
    public partial class MistakeTask {
    }
}
