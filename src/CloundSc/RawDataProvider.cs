/*
 * Bridges the service callback contract to a plain delegate. Incoming DTU data is passed unchanged
 * to the action given at construction, which ClientProxy wraps into
 * SystemRawDataReceivedEventArgs.
 */
using System;
using System.Text;
using System.ServiceModel;
using CyroVik.ServiceReference1;

namespace CloundSc
{
    public class SystemRawDataReceivedEventArgs : EventArgs
    {
        public SystemRawDataReceivedEventArgs(string mac, byte[] rawBytes)
        {
            Mac = mac;
            // Keeps the caller's array reference, so handlers see the same bytes the callback
            // received.
            RawBytes = rawBytes;
        }

        public string Mac { get; private set; }

        public byte[] RawBytes { get; private set; }
    }

    internal class RawDataProvider : DTUManagerCallback
    {
        private Action<string, byte[]> _rawDataReceivedAction;

        public RawDataProvider(Action<string, byte[]> rawDataReceivedAction)
        {
            _rawDataReceivedAction = rawDataReceivedAction;
        }



        public void DTUDataToClient(string mac, byte[] data)
        {
            _rawDataReceivedAction(mac, data);
           
        }

        public void DTUParameterRly(string mac, string parameter)
        {
        
        }
    }
}
