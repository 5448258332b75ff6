/*
 * Runs ClientProxy against a DTUManagerService host that each test instance opens for the account
 * admin with password secret and that Dispose closes, so every test starts with a listening
 * server. The tests check the codes the client passes on from the server (0 for success, 1 for a
 * refused call) and frames that come back through the server's callback and are raised as
 * RawDataReceived.
 */
using System;
using System.IO;
using System.ServiceModel;
using CloundSc;
using DTUManagerServer;
using Xunit;

namespace CyroVik.Tests
{
    public class ClientProxyTests : IDisposable
    {
        private const string Imei = "860000000000001";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test opens its own host at the same
        /// configured address; Dispose has to close it before the next test can listen there.
        /// </summary>
        private readonly ServiceHost _server = DTUManagerService.Open("admin", "secret");

        public void Dispose()
        {
            _server.Close();
        }

        [Fact]
        public void StartLogsInPicksTheDtuAndPrintsTheFramesSentBack()
        {
            var output = new StringWriter();
            // Each input line is one frame in hex, and the assertions below expect each to be
            // printed back after the IMEI.
            Console.SetIn(new StringReader("A5 01 02\n01 FF\n"));
            Console.SetOut(output);

            typeof(ClientProxy).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "admin", "secret", Imei } });

            var printed = output.ToString();
            Assert.Contains("Authenticate: 0", printed);
            Assert.Contains("SetIMEI: 0", printed);
            Assert.Contains(Imei + ": A5 01 02", printed);
            Assert.Contains(Imei + ": 01 FF", printed);
        }

        [Fact]
        public void AuthenticateAnswersTheServerOrMinusOneWithoutIt()
        {
            var client = new ClientProxy();
            // The server compares against the hash of "secret", so a wrong password is refused
            // with 1.
            Assert.Equal(1, client.Authenticate("admin", "wrong"));
            Assert.Equal(0, client.Authenticate("admin", "secret"));

            // Once the host is closed, no server answers, and the client is expected to give -1.
            _server.Close();
            Assert.Equal(-1, new ClientProxy().Authenticate("admin", "secret"));
        }

        [Fact]
        public void SentFrameComesBackFromThePickedDtu()
        {
            var client = new ClientProxy();
            SystemRawDataReceivedEventArgs received = null;
            client.RawDataReceived += (sender, e) => received = e;
            var frame = new byte[] { 0xA5, 0x01, 0x02 };

            client.Authenticate("admin", "secret");
            Assert.Equal(0, client.SetIMEI(Imei));
            Assert.Equal(0, client.Send(frame));

            // Mac carries the IMEI because the server's callback passes the IMEI picked in SetIMEI
            // as its first argument.
            Assert.Equal(Imei, received.Mac);
            Assert.Equal(frame, received.RawBytes);
        }

        [Fact]
        public void DisposeConnectEndsTheSessionAndTheNextCallOpensANewOne()
        {
            var client = new ClientProxy();
            client.Authenticate("admin", "secret");

            client.DisposeConnect();

            // The server keeps one instance per session, so the new session has no login and
            // refuses SetIMEI with 1.
            Assert.Equal(1, client.SetIMEI(Imei));
            Assert.Equal(0, client.Authenticate("admin", "secret"));
            Assert.Equal(0, client.SetIMEI(Imei));
        }

        [Fact]
        public void PasswordHashIsTheMiddleOfTheMd5Digest()
        {
            // printf secret | md5sum: 5ebe2294ecd0e0f08eab7690d2a6ee69
            Assert.Equal("ec375d6b66af902d", new ClientProxy()._stringToMD5Hash("secret"));
        }
    }
}
