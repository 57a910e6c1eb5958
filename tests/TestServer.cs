using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using DataBaseServerLibrary;

namespace Tests
{
    /// <summary>
    /// A project made by CommonSettings' own code in a temporary folder, opened by RemoteDbAccess as
    /// QuaneRen does, served over .NET Remoting on a free loopback port as "DbServer", with a
    /// DataBaseClient connected to it. As in QuaneRen only a server channel is registered; the client
    /// takes the tcp client channel from machine.config, as the programs do.
    /// </summary>
    public class TestServer : IDisposable
    {
        private static TcpServerChannel s_Channel;
        private static int s_Port;
        private static RemoteDbAccess s_Served;

        public RemoteDbAccess Server { get; private set; }
        public DataBaseClient.DataBaseClient Client { get; private set; }
        public int Port { get { return s_Port; } }
        public string ProjectFolder { get; private set; }

        /// <summary>New temporary project, created through the CommonSettings dialog, opened and served; client connected.</summary>
        public static TestServer Start()
        {
            if (s_Channel == null)
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                s_Port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                // NUnit carries its test context, a MarshalByRefObject, in the logical call context of
                // every call from a test thread, so the server must accept object references.
                BinaryServerFormatterSinkProvider c_Provider = new BinaryServerFormatterSinkProvider();
                c_Provider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
                s_Channel = new TcpServerChannel("tcp server", s_Port, c_Provider);
                ChannelServices.RegisterChannel(s_Channel, false);
            }
            TestServer ts = new TestServer();
            ts.ProjectFolder = Path.Combine(Path.GetTempPath(), "TestProject_" + Guid.NewGuid().ToString("N"));
            ts.Server = new RemoteDbAccess();

            // As QuaneRen's "Create new or edit existing project": the dialog is filled in and OK clicked
            // while it is shown modally; if it stays open (a refused entry), Cancel closes it.
            CommonSettings cs = ts.Server.CSettings;
            int i_Ticks = 0;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                if (!cs.Visible) return;
                if (i_Ticks++ == 0)
                {
                    cs.Controls.Find("tb_BaseDirectory", true)[0].Text = ts.ProjectFolder;
                    ((Button)cs.Controls.Find("btn_Ok", true)[0]).PerformClick();
                }
                else
                {
                    ((Button)cs.Controls.Find("btn_Cancel", true)[0]).PerformClick();
                }
            };
            t.Start();
            bool b_Opened = ts.Server.OpenCommonSettings();
            t.Dispose();
            if (!b_Opened)
            {
                ts.Dispose();
                throw new InvalidOperationException("The test project was not created and opened in " + ts.ProjectFolder + " (project file: \"" + cs.CurrentProjectFile + "\")");
            }
            ts.Server.ProjectIsOpen = true;

            if (s_Served != null) RemotingServices.Disconnect(s_Served);
            RemotingServices.Marshal(ts.Server, "DbServer");
            s_Served = ts.Server;
            ts.Client = new DataBaseClient.DataBaseClient("127.0.0.1", s_Port);
            return ts;
        }

        /// <summary>Disconnects "DbServer" and deletes the project folder.</summary>
        public void Dispose()
        {
            if (s_Served == Server && Server != null)
            {
                RemotingServices.Disconnect(Server);
                s_Served = null;
            }
            if (Server != null) Server.CSettings.Dispose();
            try
            {
                if (Directory.Exists(ProjectFolder)) Directory.Delete(ProjectFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
