using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using DataBaseServerLibrary;

namespace Tests
{
    /// <summary>
    /// A project made by CommonSettings' own code in a temporary folder, opened by RemoteDbAccess as
    /// QuaneRen does, served as QuaneRen serves it (TcpServerChannel on a free loopback port, "DbServer"),
    /// with a DataBaseClient connected to it over the tcp client channel of WithoutTestContext.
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
                // Named apart from QuaneRen's own channel ("tcp"), which its form registers in the same process.
                s_Channel = new TcpServerChannel("tcp server", s_Port);
                ChannelServices.RegisterChannel(new TcpClientChannel("tcp client", new WithoutTestContext()), false);
                ChannelServices.RegisterChannel(s_Channel, false);
            }
            TestServer ts = new TestServer();
            ts.ProjectFolder = Path.Combine(Path.GetTempPath(), "TestProject_" + Guid.NewGuid().ToString("N"));
            ts.Server = new RemoteDbAccess();

            // As QuaneRen's "Create new or edit existing project": the dialog is filled in and OK clicked
            // while it is shown modally; a refused entry leaves it open, and Cancel closes it.
            CommonSettings cs = ts.Server.CSettings;
            bool b_Opened;
            using (ModalDriver md = new ModalDriver())
            {
                md.On["CommonSettings"] = f =>
                {
                    ModalDriver.Find<TextBox>(f, "tb_BaseDirectory").Text = ts.ProjectFolder;
                    ModalDriver.Click(f, "btn_Ok");
                    if (!cs.Done) ModalDriver.Click(f, "btn_Cancel");
                };
                b_Opened = ts.Server.OpenCommonSettings();
            }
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

    /// <summary>
    /// The programs' binary tcp client channel, less NUnit's test context: NUnit keeps it, a
    /// MarshalByRefObject, in the logical call context of the test thread, and QuaneRen's channel
    /// (TypeFilterLevel.Low) refuses the object reference it would travel as. Any other object reference
    /// a call carries is still refused, as it is for the programs.
    /// </summary>
    public class WithoutTestContext : IClientChannelSinkProvider, IClientChannelSink, IMessageSink
    {
        private const string str_NUnitContext = "NUnit.Framework.TestExecutionContext";
        private IMessageSink c_Formatter;

        public IClientChannelSinkProvider Next { get; set; } = new BinaryClientFormatterSinkProvider();

        public IClientChannelSink CreateSink(IChannelSender Channel, string Url, object RemoteChannelData)
        {
            return new WithoutTestContext { c_Formatter = (IMessageSink)Next.CreateSink(Channel, Url, RemoteChannelData) };
        }

        public IMessage SyncProcessMessage(IMessage Message)
        {
            LogicalCallContext c_Context = ((IMethodMessage)Message).LogicalCallContext;
            object o_TestContext = c_Context.GetData(str_NUnitContext);
            c_Context.FreeNamedDataSlot(str_NUnitContext);
            try { return c_Formatter.SyncProcessMessage(Message); }
            finally { if (o_TestContext != null) c_Context.SetData(str_NUnitContext, o_TestContext); }
        }

        public IMessageCtrl AsyncProcessMessage(IMessage Message, IMessageSink ReplySink) { throw new NotSupportedException(); }
        public IMessageSink NextSink { get { return c_Formatter; } }
        public IClientChannelSink NextChannelSink { get { return (IClientChannelSink)c_Formatter; } }
        public IDictionary Properties { get { return null; } }
        public void ProcessMessage(IMessage Message, ITransportHeaders RequestHeaders, Stream RequestStream, out ITransportHeaders ResponseHeaders, out Stream ResponseStream) { throw new NotSupportedException(); }
        public void AsyncProcessRequest(IClientChannelSinkStack SinkStack, IMessage Message, ITransportHeaders Headers, Stream RequestStream) { throw new NotSupportedException(); }
        public void AsyncProcessResponse(IClientResponseChannelSinkStack SinkStack, object State, ITransportHeaders Headers, Stream ResponseStream) { throw new NotSupportedException(); }
        public Stream GetRequestStream(IMessage Message, ITransportHeaders Headers) { throw new NotSupportedException(); }
    }
}
