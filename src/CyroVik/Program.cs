/*
 * Console front end that logs in and selects a DTU by IMEI from the command-line arguments. It
 * prints pushed data as spaced hex, then sends each stdin line as a hex frame until input ends.
 */
using CloundSc;
using System;
using System.ServiceModel;
using System.Security.Cryptography;


namespace CyroVik
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: CyroVik.exe <user> <password> <imei>");
                return;
            }
            var client = new ClientProxy();
            client.RawDataReceived += (sender, e) =>
                Console.WriteLine("{0}: {1}", e.Mac, BitConverter.ToString(e.RawBytes).Replace("-", " "));
            Console.WriteLine("Authenticate: {0}", client.Authenticate(args[0], args[1]));
            Console.WriteLine("SetIMEI: {0}", client.SetIMEI(args[2]));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Tokens are parsed in base 16, so "01 03 0A" becomes bytes 0x01, 0x03, 0x0A. A
                // non-hex token throws uncaught, and an empty line sends a zero-length frame.
                var hex = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var frame = new byte[hex.Length];
                for (int i = 0; i < hex.Length; i++)
                {
                    frame[i] = Convert.ToByte(hex[i], 16);
                }
                Console.WriteLine("Send: {0}", client.Send(frame));
            }
            client.DisposeConnect();
        }
    }
}
