using System;
using System.Net;
using System.Net.Sockets;
using RaldeLor;
using Xunit;

namespace DalvoTec.Tests
{
    public class UDPClientTests
    {
        [Fact]
        public void broadcastSendsTheSmoothedHeadPose()
        {
            using (UdpClient host = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                host.Client.ReceiveTimeout = 5000;
                IPEndPoint from = null;
                UDPClient client = new UDPClient("127.0.0.1", ((IPEndPoint)host.Client.LocalEndPoint).Port);

                client.broadcast(10, 20, 40, 0.3f, 0.2f, 0.1f);
                byte[] first = host.Receive(ref from);
                client.broadcast(10, 20, 40, 0.3f, 0.2f, 0.1f);
                byte[] second = host.Receive(ref from);
                client.close();

                Assert.Equal(56, first.Length);
                // x, y, z, yaw, pitch, roll: the translation a tenth of the way from 0 (forwards a
                // twentieth), yaw and pitch negated, roll as it came.
                double[] pose = { 1, 2, 2, -0.1, -0.2, 0.3 };
                for (int i = 0; i < 6; i++)
                    Assert.Equal(pose[i], BitConverter.ToDouble(first, i * 8), 4);
                // The next call goes on from where the last one left the translation.
                Assert.Equal(1.9, BitConverter.ToDouble(second, 0), 4);
                Assert.Equal(3.8, BitConverter.ToDouble(second, 8), 4);
                Assert.Equal(3.9, BitConverter.ToDouble(second, 16), 4);
            }
        }
    }
}
