using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using torbetor.services.xnetmonitor;
using Xunit;

namespace VGAViewer.Tests.Torbetor
{
    /// <summary>The host-manager stand-in (stubs/HostMgrService) hosted in-process on a free port of 127.0.0.1.</summary>
    public sealed class HostMgrServiceFixture : IDisposable
    {
        public readonly int Port = FreePort();
        private readonly ServiceHost _host;

        public HostMgrServiceFixture()
        {
            _host = HostMgrService.HostMgrService.Open("127.0.0.1", Port);
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose() => _host.Close();
    }

    public class HostMgrClientTests : IClassFixture<HostMgrServiceFixture>
    {
        private readonly int _port;

        public HostMgrClientTests(HostMgrServiceFixture fixture)
        {
            _port = fixture.Port;
        }

        [Fact]
        public void HostIsAddedDescribedAndRemoved()
        {
            using (var resource = new HostMgrClientResource(HostMgrClientResource.GetClient("127.0.0.1", _port)))
            {
                HostMgrClient client = resource.Client;
                Assert.Equal(ErrorStatus.Success, client.AddHost("10.0.0.21"));
                Assert.Equal(ErrorStatus.HostAlreadyManaged, client.AddHost("10.0.0.21"));
                Assert.Equal("10.0.0.21", client.GetHostDescription("10.0.0.21").System_X.IpAddress_s);
                Assert.Contains("10.0.0.21", client.GetConfig().IpAddressTable_O);

                Assert.Equal(ErrorStatus.Success, client.RemoveHost("10.0.0.21"));
                Assert.Null(client.GetHostDescription("10.0.0.21"));
                Assert.Equal(ErrorStatus.BadArgument, client.RemoveHost("10.0.0.21"));
            }
        }

        [Fact]
        public void ParameterSetIsReadInGetConfig()
        {
            using (var resource = new HostMgrClientResource(HostMgrClientResource.GetClient("127.0.0.1", _port)))
            {
                Assert.Equal(ErrorStatus.Success, resource.Client.SetParam(ParamId.SNMPTimeOutinMSec, "2500"));
                Assert.Equal(ErrorStatus.BadArgument, resource.Client.SetParam(ParamId.PollingPeriodInSec, "soon"));
                Assert.Equal(2500u, resource.Client.GetConfig().PollingParams_X.SNMPTimeOutInMilliSec_U32);
            }
        }

        [Fact]
        public void LogExtractionStateFollowsStartAndAbort()
        {
            using (var resource = new HostMgrClientResource(HostMgrClientResource.GetClient("127.0.0.1", _port)))
            {
                HostMgrClient client = resource.Client;
                client.AddHost("10.0.0.22");
                Assert.Equal(ErrorStatus.Success, client.StartLogExtraction("10.0.0.22", true));
                Assert.Equal(ErrorStatus.ProcessAlreadyRunning, client.StartLogExtraction("10.0.0.22", true));
                XSrvLogExtractionProcessState state = client.GetLogExtractionState();
                Assert.Equal(XSrvLogExtractionProcessStatus.Started, state.processStatus);
                Assert.Equal("10.0.0.22", state.ipAddress);

                client.AbortLogExtraction();
                Assert.Equal(XSrvLogExtractionProcessStatus.Stopped, client.GetLogExtractionState().processStatus);
                client.RemoveHost("10.0.0.22");
            }
        }

        [Fact]
        public void CallToAPortWhereNothingListensFails()
        {
            HostMgrClient client = HostMgrClientResource.GetClient("127.0.0.1", HostMgrServiceFixture.FreePort());
            Assert.Throws<EndpointNotFoundException>(() => client.GetMonitoringInfo());
        }
    }
}
