using CloundSc;
using System.ServiceModel;
using System.Security.Cryptography;


namespace CyroVik
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
