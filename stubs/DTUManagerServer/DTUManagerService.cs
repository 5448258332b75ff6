// Stand-in for the DTU manager server and the DTUs behind it, which can't be had here.
// One account, given at start; the DTU that a session picks answers each frame by sending it back.
// It listens at the client endpoint address that src/CyroVik/App.config names.
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using CloundSc;
using CyroVik.ServiceReference1;

namespace DTUManagerServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class DTUManagerService : DTUManager
    {
        private static string _userName;
        private static string _passwordHash;

        private bool _loggedIn;
        private string _imei;

        public static ServiceHost Open(string userName, string password)
        {
            _userName = userName;
            _passwordHash = new ClientProxy()._stringToMD5Hash(password);
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var host = new ServiceHost(typeof(DTUManagerService));
            host.AddServiceEndpoint(typeof(DTUManager), new NetTcpBinding(SecurityMode.None), client.Endpoints[0].Address);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            var host = Open(args[0], args[1]);
            Console.WriteLine("DTU manager stand-in listening at {0}", host.Description.Endpoints[0].Address);
            Thread.Sleep(Timeout.Infinite);
        }

        private static void _log(string operation, params object[] arguments)
        {
            Console.WriteLine("{0}({1})", operation, string.Join(", ", arguments));
        }

        public int DTUManagerLogin(string userName, string password, string mac)
        {
            _log("DTUManagerLogin", userName, password, mac);
            _loggedIn = userName == _userName && password == _passwordHash;
            return _loggedIn ? 0 : 1;
        }

        public int SetDTUTransparentAndTransmission(string imei)
        {
            _log("SetDTUTransparentAndTransmission", imei);
            if (!_loggedIn)
            {
                return 1;
            }
            _imei = imei;
            return 0;
        }

        public int SendDataToDTU(string mac, byte[] data)
        {
            _log("SendDataToDTU", mac, BitConverter.ToString(data));
            if (!_loggedIn || _imei == null)
            {
                return 1;
            }
            OperationContext.Current.GetCallbackChannel<DTUManagerCallback>().DTUDataToClient(_imei, data);
            return 0;
        }

        public int UpdateDTUProgram(string mac, string file)
        {
            _log("UpdateDTUProgram", mac, file);
            return -1;
        }

        public string GetLinkedDTU()
        {
            _log("GetLinkedDTU");
            return null;
        }

        public string GetLnkedDTUByMachineType(string machineType)
        {
            _log("GetLnkedDTUByMachineType", machineType);
            return null;
        }

        public int SetDTUParameter(string mac, string parameterList)
        {
            _log("SetDTUParameter", mac, parameterList);
            return -1;
        }

        public int GetDTUParameter(string mac, string parameterList)
        {
            _log("GetDTUParameter", mac, parameterList);
            return -1;
        }
    }
}
