/*
 * Wraps a duplex WCF client for the DTU manager service. It offers login, IMEI selection and frame
 * sending, and raises RawDataReceived when the service pushes DTU data back. The constructor
 * builds one callback object and the MAC-derived identifier a single time. Each public call then
 * goes through the _Proxy getter, which opens a new channel whenever the current one is missing or
 * not Opened. Every service method returns -1 if no channel could be opened or if the call threw.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Security.Cryptography;
using CyroVik.ServiceReference1;
using System.Management;

namespace CloundSc
{
     public class ClientProxy
     {
         private class User
         {
             public User(string userName, string password)
             {
                 UserName = userName;
                 Password = password;
             }

             public string UserName { get; private set; }

             public string Password { get; private set; }
         }

         public event EventHandler<SystemRawDataReceivedEventArgs> RawDataReceived;

         /// <summary>
         /// Identifier sent with login and with each frame: the local MAC without colons plus "00",
         /// or "unknown00" when no MAC is found.
         /// </summary>
         private string _mac;
         /// <summary>
         /// Created once and shared by every new channel, so pushed data keeps reaching the same
         /// RawDataReceived event after a reconnect.
         /// </summary>
         private RawDataProvider _rawDataProvider;
         private DTUManagerClient _proxy;
         private User _user;

         private DTUManagerClient _Proxy
         {
             get
             {
                 // A faulted or closed WCF channel cannot be reused, so it is torn down and
                 // rebuilt; the result is null if opening fails.
                 if (_proxy == null || _proxy.State != CommunicationState.Opened)
                 {
                     DisposeConnect();
                     _proxy = _createClientProxy(_rawDataProvider);
                 }
                 return _proxy;
             }
         }

         private string _imei;

         public ClientProxy()
         {
             _rawDataProvider = _createServerCallback();
             _mac = _getMacAddr_Local() + "00";
         }

         private RawDataProvider _createServerCallback()
         {
             return new RawDataProvider(_systemRawDataReceived);
         }

         private void _systemRawDataReceived(string mac, byte[] rawBytes)
         {
             // Copies the delegate to a local first, so a handler removed between the check and
             // the call cannot leave a null delegate to invoke.
             var handler = RawDataReceived;
             if (handler != null)
             {
                 handler(this, new SystemRawDataReceivedEventArgs(mac, rawBytes));
             }
         }

         private DTUManagerClient _createClientProxy(DTUManagerCallback serverCallback)
         {
             var proxy = new DTUManagerClient(new InstanceContext(serverCallback));
             try
             {
                 proxy.Open();
                 return proxy;
             }
             catch
             {
                 // Aborting the factory releases the half-built channel, and returning null makes
                 // callers fall through to -1.
                 proxy.ChannelFactory.Abort();
                 return null;
             }
         }

         public void DisposeConnect()
         {
             try
             {
                 // When _proxy is null, reading State throws; the catch then has nothing to abort,
                 // so the call returns quietly.
                 if (_proxy.State != CommunicationState.Closed)
                 {
                     _proxy.Close();
                     _proxy = null;
                 }
             }
             catch
             {
                 // If Close throws, the channel is aborted instead. The reference stays set, but
                 // the _Proxy getter replaces it because its state is no longer Opened.
                 if (_proxy != null)
                 {
                     _proxy.Abort();
                 }
             }
         }

         public int Authenticate(string userName, string password)
         {
             var proxy = _Proxy;

             try
             {
                 if (proxy != null)
                 {
                     // The password goes out as the 16-character MD5 fragment from
                     // _stringToMD5Hash rather than as the raw string.
                     return proxy.DTUManagerLogin(userName, _stringToMD5Hash(password), _mac);
                 }
             }
             catch { }

             return -1;
         }

         public int SetIMEI(string imei)
         {
             var proxy = _Proxy;

             try
             {
                 if (proxy != null)
                 {
                     return proxy.SetDTUTransparentAndTransmission(imei);
                 }
             }
             catch { }
             return -1;

         
         }

         public int Send(byte[] cmdFrame)
         {
             

             var proxy = _Proxy;

             try
             {
                 if (proxy != null)
                 {
                     return proxy.SendDataToDTU(_mac, cmdFrame);
                 }
             }
             catch (Exception)
             {
             }
             return -1;
         }


         /// <summary>
         /// md5加密
         /// </summary>
         /// <param name="inputString"></param>
         /// <returns></returns>
         public string _stringToMD5Hash(string inputString)
         {
             MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
             byte[] bHash = md5.ComputeHash(Encoding.ASCII.GetBytes(inputString));
             StringBuilder sbHash = new StringBuilder();
             for (int i = 0; i < bHash.Length; i++)
             {
                 sbHash.AppendFormat("{0:x2}", bHash[i]);
             }
             // ASCII encoding turns non-ASCII characters into '?'. The lowercase hex of the
             // 16-byte digest has 32 characters, and Substring(8, 16) keeps characters 8 through
             // 23.
             return sbHash.ToString().Substring(8, 16);
         }

         /// <summary>
         /// 获取本地mac地址
         /// </summary>
         /// <returns></returns>
         public string _getMacAddr_Local()
         {

             string tempMac = null;
             try
             {
                 ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                 // Each IP-enabled adapter overwrites tempMac, so the last one enumerated wins.
                 foreach (ManagementObject mo in mc.GetInstances())
                 {
                     if (Convert.ToBoolean(mo["IPEnabled"]))
                     {
                         tempMac = mo["MacAddress"].ToString();

                         // Removing the colons turns a 17-character MAC into 12 hex digits, which
                         // become 14 once the constructor appends "00".
                         tempMac = tempMac.Replace(":", string.Empty);
                     }
                     mo.Dispose();
                 }
                 if (tempMac == null)
                 {
                     return "unknown";
                 }

                 return tempMac;


             }
             catch (Exception)
             {
                 // A WMI failure returns the same "unknown" value as finding no adapter.
                 return "unknown";
             }
         }
     }
}
