// Stand-in for the MSMQ client (System.Messaging), with only the members the project calls.
// MSMQ is a Windows service; Mono's own System.Messaging leaves MessageQueue.ReceiveCompleted
// unraised and SetPermissions/FormatName unimplemented. This one keeps each queue on the local
// RabbitMQ server (Debian's rabbitmq-server) through the RabbitMQ.Client package: the path
// ".\Private$\Name" names queue "private$\name" on this machine's broker.
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using RabbitMQ.Client;
using RabbitMQ.Client.Exceptions;

namespace System.Messaging
{
    public enum MessageQueueErrorCode { ServiceNotAvailable = unchecked((int)0xC00E000B), IOTimeout = unchecked((int)0xC00E001B) }
    public enum MessageQueueAccessRights { GenericWrite = 0x00020024, GenericRead = 0x0002002B, FullControl = 0x000F003F }
    public enum AccessControlEntryType { Allow = 1 }

    public class MessageQueueException : Exception
    {
        public MessageQueueException(MessageQueueErrorCode code) : base(code.ToString()) { MessageQueueErrorCode = code; }
        public MessageQueueErrorCode MessageQueueErrorCode { get; private set; }
    }

    public class Message : IDisposable
    {
        internal byte[] Data;
        internal XmlMessageFormatter Formatter;
        public object Body { get { return Formatter.Read(Data); } }
        public void Dispose() { }
    }

    /// <summary>Writes a body as XML through XmlSerializer and reads it back as the first target type that fits.</summary>
    public class XmlMessageFormatter
    {
        private readonly Type[] targetTypes;
        public XmlMessageFormatter(Type[] targetTypes) { this.targetTypes = targetTypes; }

        internal byte[] Write(object body)
        {
            using (MemoryStream s = new MemoryStream())
            {
                new XmlSerializer(body.GetType()).Serialize(s, body);
                return s.ToArray();
            }
        }

        internal object Read(byte[] data)
        {
            foreach (Type t in targetTypes)
            {
                XmlSerializer serializer = new XmlSerializer(t);
                using (XmlReader reader = XmlReader.Create(new MemoryStream(data)))
                {
                    if (serializer.CanDeserialize(reader)) return serializer.Deserialize(reader);
                }
            }
            throw new InvalidOperationException("Cannot find a formatter capable of reading this message.");
        }
    }

    public delegate void ReceiveCompletedEventHandler(object sender, ReceiveCompletedEventArgs e);

    public class ReceiveCompletedEventArgs : EventArgs
    {
        internal ReceiveCompletedEventArgs(IAsyncResult result) { AsyncResult = result; }
        public IAsyncResult AsyncResult { get; private set; }
    }

    public class MessageQueue
    {
        private static readonly Collections.Generic.Dictionary<string, IConnection> connections = new Collections.Generic.Dictionary<string, IConnection>();
        private readonly string host;
        private readonly string name;
        private readonly IModel channel;

        public event ReceiveCompletedEventHandler ReceiveCompleted;
        /// <summary>
        /// Starts as null in this stub, unlike System.Messaging, where a new MessageQueue already
        /// has an XmlMessageFormatter. Until it is set, Send fails, and so does Body on any message
        /// this queue receives.
        /// </summary>
        public XmlMessageFormatter Formatter { get; set; }

        /// <summary>
        /// Unlike System.Messaging, whose constructor only records the path, this one connects to
        /// the broker and opens a channel at once. An unreachable broker therefore throws here, not
        /// on first use, and not as a MessageQueueException.
        /// </summary>
        public MessageQueue(string path)
        {
            // "machine\Private$\name": "." is this machine.
            int slash = path.IndexOf('\\');
            host = path.Substring(0, slash) == "." ? Net.IPAddress.Loopback.ToString() : path.Substring(0, slash);
            name = path.Substring(slash + 1).ToLowerInvariant();
            channel = Connect(host).CreateModel();
            channel.ConfirmSelect();
        }

        private static IConnection Connect(string host)
        {
            lock (connections)
            {
                IConnection connection;
                if (!connections.TryGetValue(host, out connection) || !connection.IsOpen)
                    connections[host] = connection = new ConnectionFactory { HostName = host }.CreateConnection();
                return connection;
            }
        }

        public string FormatName { get { return "DIRECT=OS:" + host + "\\" + name; } }

        public static bool Exists(string path)
        {
            MessageQueue q = new MessageQueue(path);
            try { q.channel.QueueDeclarePassive(q.name); return true; }
            catch (OperationInterruptedException) { return false; }
            finally { q.channel.Dispose(); }
        }

        public static MessageQueue Create(string path)
        {
            MessageQueue q = new MessageQueue(path);
            // Declaring a queue that already exists with the same settings succeeds. So Create
            // returns normally for an existing queue, unlike System.Messaging, which throws a
            // MessageQueueException.
            q.channel.QueueDeclare(q.name, true, false, false, null);
            return q;
        }

        // The broker's guest user already has full rights on every queue of its virtual host.
        public void SetPermissions(string user, MessageQueueAccessRights rights, AccessControlEntryType type) { }

        // A lost broker connection is the queue service gone, which MSMQ reports as a MessageQueueException.
        private void OnChannel(Action call)
        {
            try { lock (channel) call(); }
            catch (OperationInterruptedException) { throw new MessageQueueException(MessageQueueErrorCode.ServiceNotAvailable); }
        }

        public void Send(object obj)
        {
            byte[] data = Formatter.Write(obj);
            // Like MSMQ's Send, this returns once the queue holds the message.
            OnChannel(delegate ()
            {
                channel.BasicPublish("", name, null, data);
                channel.WaitForConfirmsOrDie();
            });
        }

        public void Purge()
        {
            OnChannel(() => channel.QueuePurge(name));
        }

        public Message Receive(TimeSpan timeout)
        {
            DateTime end = timeout == TimeSpan.MaxValue ? DateTime.MaxValue : DateTime.UtcNow + timeout;
            while (true)
            {
                BasicGetResult r = null;
                OnChannel(() => r = channel.BasicGet(name, true));
                if (r != null) return new Message { Data = r.Body.ToArray(), Formatter = Formatter };
                if (DateTime.UtcNow >= end) throw new MessageQueueException(MessageQueueErrorCode.IOTimeout);
                // Receive polls every 20 ms rather than waiting on the queue. A new message can
                // wait up to about that long before it is taken, and the timeout is checked only
                // between polls.
                Thread.Sleep(20);
            }
        }

        public IAsyncResult BeginReceive() { return BeginReceive(TimeSpan.MaxValue); }

        public IAsyncResult BeginReceive(TimeSpan timeout)
        {
            ReceiveResult result = new ReceiveResult();
            Thread t = new Thread(delegate ()
            {
                try { result.Message = Receive(timeout); }
                catch (Exception e) { result.Error = e; }
                result.Complete();
                ReceiveCompletedEventHandler h = ReceiveCompleted;
                if (h != null) h(this, new ReceiveCompletedEventArgs(result));
            });
            t.IsBackground = true;
            t.Start();
            return result;
        }

        public Message EndReceive(IAsyncResult asyncResult)
        {
            ReceiveResult result = (ReceiveResult)asyncResult;
            result.AsyncWaitHandle.WaitOne();
            if (result.Error != null) throw result.Error;
            return result.Message;
        }

        private class ReceiveResult : IAsyncResult
        {
            private readonly ManualResetEvent done = new ManualResetEvent(false);
            internal Message Message;
            internal Exception Error;
            internal void Complete() { IsCompleted = true; done.Set(); }
            public bool IsCompleted { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return done; } }
            public object AsyncState { get { return null; } }
            public bool CompletedSynchronously { get { return false; } }
        }
    }
}
