/*
 * Runs one command on a remote host over SSH with password login and returns its output, opening a
 * new connection for each call.
 */
using Renci.SshNet;
using System;

namespace TalraVio.Tools.Tool
{
    public class Ssh
    {
        public static String RunCommand(string ip, string user, string password, string command)
        {
            using (SshClient sshClient = new SshClient(ip, user, password))
            {
                sshClient.Connect();
                using (SshCommand sshCommand = sshClient.CreateCommand(command))
                {
                    sshCommand.Execute();
                    // Result holds only standard output; error text and exit status are not
                    // returned.
                    return sshCommand.Result;
                }
            }
        }

    }
}
