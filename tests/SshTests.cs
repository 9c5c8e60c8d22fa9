/*
 * Runs commands through Ssh.RunCommand against a local sshd with a fixed test account, checking
 * the returned output, the exception for a wrong password and that no connection is left open
 * afterwards.
 */
using System;
using System.Net.NetworkInformation;
using Renci.SshNet.Common;
using TalraVio.Tools.Tool;
using Xunit;

namespace VGAViewer.Tests
{
    // The test command starts sshd on 127.0.0.1:22 and creates this user.
    public class SshTests
    {
        internal const string User = "vgatest";
        internal const string Password = "vgatest-pw";

        [Fact]
        public void RunCommandReturnsTheOutput()
        {
            // The output keeps the newline that echo prints.
            Assert.Equal("hello vga\n", Ssh.RunCommand("127.0.0.1", User, Password, "echo hello vga"));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.Throws<SshAuthenticationException>(() => Ssh.RunCommand("127.0.0.1", User, "wrong", "echo no"));
        }

        [Fact]
        public void RunCommandClosesItsConnection()
        {
            // SSH_CONNECTION: client address, client port, server address, server port
            int port = int.Parse(Ssh.RunCommand("127.0.0.1", User, Password, "echo $SSH_CONNECTION").Split(' ')[1]);
            // The second field of SSH_CONNECTION is the client's port, which is the local port of
            // this process's connection; no established connection on it means RunCommand closed
            // the session before returning.
            Assert.DoesNotContain(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections(),
                c => c.LocalEndPoint.Port == port && c.State == TcpState.Established);
        }
    }
}
