using System.Net.Sockets;
using PelnoVo.Stubs;
using Xunit;

namespace PelnoVo.Tests
{
    public class GpioTests
    {
        [Fact]
        public void SetThenGetReadsTheReply()
        {
            GPIO controller = new GPIO(0);
            Assert.True(PelnoVoGPIO.setGPIO("127.0.0.1", controller.port, "A", true));
            Assert.True(PelnoVoGPIO.getGPIO("127.0.0.1", controller.port, "A"));
            Assert.False(PelnoVoGPIO.getGPIO("127.0.0.1", controller.port, "B"));
            Assert.True(PelnoVoGPIO.setGPIO("127.0.0.1", controller.port, "A", false));
            Assert.False(PelnoVoGPIO.getGPIO("127.0.0.1", controller.port, "A"));
        }

        [Fact]
        public void NothingListeningGivesFalse()
        {
            TcpListener free = new TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.False(PelnoVoGPIO.getGPIO("127.0.0.1", port, "A"));
            Assert.False(PelnoVoGPIO.setGPIO("127.0.0.1", port, "A", true));
            // An empty port name must also return false, and it does so here with no controller
            // listening.
            Assert.False(PelnoVoGPIO.getGPIO("127.0.0.1", port, ""));
        }
    }
}
