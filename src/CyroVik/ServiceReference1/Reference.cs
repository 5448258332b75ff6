namespace CyroVik.ServiceReference1 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.DTUManager", CallbackContract=typeof(CyroVik.ServiceReference1.DTUManagerCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface DTUManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/UpdateDTUProgram", ReplyAction="http://tempuri.org/DTUManager/UpdateDTUProgramResponse")]
        int UpdateDTUProgram(string mac, string file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/GetLinkedDTU", ReplyAction="http://tempuri.org/DTUManager/GetLinkedDTUResponse")]
        string GetLinkedDTU();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/GetLnkedDTUByMachineType", ReplyAction="http://tempuri.org/DTUManager/GetLnkedDTUByMachineTypeResponse")]
        string GetLnkedDTUByMachineType(string machineType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/SendDataToDTU", ReplyAction="http://tempuri.org/DTUManager/SendDataToDTUResponse")]
        int SendDataToDTU(string mac, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/DTUManagerLogin", ReplyAction="http://tempuri.org/DTUManager/DTUManagerLoginResponse")]
        int DTUManagerLogin(string userName, string password, string mac);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/SetDTUParameter", ReplyAction="http://tempuri.org/DTUManager/SetDTUParameterResponse")]
        int SetDTUParameter(string mac, string parameterList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/GetDTUParameter", ReplyAction="http://tempuri.org/DTUManager/GetDTUParameterResponse")]
        int GetDTUParameter(string mac, string parameterList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/SetDTUTransparentAndTransmission", ReplyAction="http://tempuri.org/DTUManager/SetDTUTransparentAndTransmissionResponse")]
        int SetDTUTransparentAndTransmission(string imei);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface DTUManagerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/DTUDataToClient", ReplyAction="http://tempuri.org/DTUManager/DTUDataToClientResponse")]
        void DTUDataToClient(string mac, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DTUManager/DTUParameterRly", ReplyAction="http://tempuri.org/DTUManager/DTUParameterRlyResponse")]
        void DTUParameterRly(string mac, string parameter);
    }
}
