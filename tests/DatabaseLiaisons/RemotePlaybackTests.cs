using System;
using System.Net;
using System.Net.Sockets;
using Database;
using GT;
using Xunit;

namespace Tests.DatabaseLiaisonsTests
{
    public class RemotePlaybackTests
    {
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AServerThatIsNotRunningGivesTheConnectionError()
        {
            FrameDB.MrsCutie = new FrameDB();
            var ex = Assert.Throws<ManagedException>(() => FrameDB.MrsCutie.Connect("127.0.0.1:" + FreePort(), null, null));
            Assert.Equal(MANAGED_RETURN.CONNECTION_FAILED, ex.GetErrCodeType());
            Assert.False(FrameDB.MrsCutie.IsConnected);
        }
    }
}
