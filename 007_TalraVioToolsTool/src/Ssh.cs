using MulticamGateway.Dto.Client.Message.Shortcut;
using MulticamGateway.Dto.Client.Message.Shortcut.Media;
using MulticamGateway.Dto.Client.Message.Shortcut.Media.General;
using MulticamGateway.Dto.Client.Message.Shortcut.Media.Occurrence;
using MulticamGateway.Dto.Client.Message.Shortcut.Media.Occurrence.Relay;
using MulticamGateway.Dto.Client.Message.Shortcut.Media.Occurrence.Storage.Add;
using MulticamGateway.Dto.Client.Response.Media.General;
using MulticamGateway.Dto.Client.Response.Media.Occurrence.Relay;
using MulticamGateway.Dto.Client.Response.Media.Occurrence.Storage.Add;
using MulticamGateway.Dto.Constant.Shortcut;
using MulticamGateway.Dto.Data.Shortcut.Media.Occurrence.Relay;
using MulticamGateway.Dto.Interface.Client;
using MulticamGateway.Net.Data.Tool;
using Renci.SshNet;
using System;

namespace TalraVio.Tools.Tool
{
    public class Ssh
    {
        public static String RunCommand(string ip, string user, string password, string command)
        {
            SshClient sshClient = new SshClient(ip, user, password);
            sshClient.Connect();
            SshCommand sshCommand = sshClient.CreateCommand(command);
            sshCommand.Execute();
            return sshCommand.Result;
        }

    }
}
