namespace CyroVik.ServiceReference1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DTUManagerClient : System.ServiceModel.DuplexClientBase<DTUManager>, DTUManager {
        
        public DTUManagerClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public DTUManagerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public DTUManagerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DTUManagerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DTUManagerClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public int UpdateDTUProgram(string mac, string file) {
            return base.Channel.UpdateDTUProgram(mac, file);
        }
        
        public string GetLinkedDTU() {
            return base.Channel.GetLinkedDTU();
        }
        
        public string GetLnkedDTUByMachineType(string machineType) {
            return base.Channel.GetLnkedDTUByMachineType(machineType);
        }

        public int SendDataToDTU(string mac, byte[] data) {
            return base.Channel.SendDataToDTU(mac, data);
        }
        
        public int DTUManagerLogin(string userName, string password, string mac) {
            return base.Channel.DTUManagerLogin(userName, password, mac);
        }
        
        public int SetDTUParameter(string mac, string parameterList) {
            return base.Channel.SetDTUParameter(mac, parameterList);
        }
        
        public int GetDTUParameter(string mac, string parameterList) {
            return base.Channel.GetDTUParameter(mac, parameterList);
        }
        
        public int SetDTUTransparentAndTransmission(string imei) {
            return base.Channel.SetDTUTransparentAndTransmission(imei);
        }
    }
}
