using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using AC_MiddleTierPublic;
using SolriFen;
using SolriFen.MainFrame;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// MainForm's exchange with the instrument server over the message queues (on the local RabbitMQ
    /// server, as the tray daemon's tests); the test plays the server's side. MainForm's queue methods
    /// use only its queue fields, so they run on a form whose constructor (the whole start) is not run.
    /// </summary>
    public class ServerExchangeTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static WinMessageQueue Queue(string name)
        {
            return new WinMessageQueue(".\\Private$\\" + name);
        }

        [Fact]
        public async Task ServerDeniesTheStartAndARequestDuringTheStartIsRefused()
        {
            foreach (string name in new[] { "AC_ServerRequest_VNA", "AC_ServerResponse_VNA", "AC_ClientRequest_VNA", "AC_ClientResponse_VNA" })
                Queue(name).PurgeQueue();
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);

            // The server answers the start's request with NO: the instrument may not be used.
            Task<string> server = Task.Run(() =>
            {
                string request;
                Queue("AC_ServerRequest_VNA").ReceiveMessage(10000, out request);
                Queue("AC_ServerResponse_VNA").SendMessage("NO");
                return request;
            });
            Assert.False((bool)typeof(MainForm).GetMethod("QueryInstrumentFromServer", Private).Invoke(form, null));
            Assert.Equal("RequestInstrument", await server);

            // While the start is in progress, the server's request for the instrument is refused
            // (the handler listens on the request queue as HandleNIDeviceCreation attaches it).
            typeof(MainForm).GetField("m_MsgQueueInitializationInProgress", Private).SetValue(form, true);
            WinMessageQueue requests = (WinMessageQueue)typeof(MainForm).GetField("m_ReqQueue", Private).GetValue(form);
            requests.ReceiveMessageEvent += (EventHandler<OneParamEventArg<string>>)Delegate.CreateDelegate(
                typeof(EventHandler<OneParamEventArg<string>>), form, typeof(MainForm).GetMethod("MessageQueueReceiveHandler", Private));
            requests.ReceiveMessage(-1.0);
            Queue("AC_ClientRequest_VNA").SendMessage("RequestInstrument");
            string answer;
            Assert.True(Queue("AC_ClientResponse_VNA").ReceiveMessage(10000, out answer));
            Assert.Equal("NO", answer);
        }
    }
}
