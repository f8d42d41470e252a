namespace RenmeTix.WorkBench.ManagementService {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MyWorkloadModel")]
    public partial class MyWorkloadModel {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Intersection")]
    public partial class Intersection {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerModel")]
    public partial class ServerModel {
    }
}
