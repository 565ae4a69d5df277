/*
 * Wraps an MSMQ queue that carries string bodies serialized with XmlMessageFormatter. The
 * constructor opens the queue. When the queue is absent, it creates it, grants everyone read and
 * write, and makes BUILTIN\Administrators the owner through native security calls. Messages go out
 * with SendMessage and come back either synchronously through ReceiveMessage(int, out string) or
 * asynchronously: ReceiveMessage(double) starts a receive, and ReceiveCompleted raises
 * ReceiveMessageEvent with the body. Send and purge failures are swallowed, so callers see no
 * error from them.
 */
using System;
using System.Messaging;
using System.Security.Principal;
using System.Runtime.InteropServices;
using AC_MiddleTierPublic;

namespace SolriFen
{
    public class WinMessageQueue
    {
        private class Win32
        {
            public const int SECURITY_DESCRIPTOR_REVISION = 1;
            public const int OWNER_SECURITY_INFORMATION = 1;
          

            /// <summary>
            /// Sequential layout lets the class be passed to the native calls as a
            /// SECURITY_DESCRIPTOR that InitializeSecurityDescriptor fills in place.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
            public class SECURITY_DESCRIPTOR
            {
                public byte revision;
                public byte size;
                public short control;
                public IntPtr owner;
                public IntPtr group;
                public IntPtr sacl;
                public IntPtr dacl;
            }

            [DllImport("advapi32.dll", EntryPoint="InitializeSecurityDescriptor", SetLastError=true)]
            public static extern bool InitializeSecurityDescriptor(SECURITY_DESCRIPTOR SD, int revision);
            [DllImport("advapi32.dll", EntryPoint = "SetSecurityDescriptorOwner", SetLastError = true)]
            public static extern bool SetSecurityDescriptorOwner(SECURITY_DESCRIPTOR pSD, byte[] pOwner, bool def);

            [DllImport("mqrt.dll", EntryPoint = "MQSetQueueSecurity", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern uint MQSetQueueSecurity(string FormatName, int SecurityInfo, SECURITY_DESCRIPTOR pSD);
        }

        private MessageQueue m_Queue;
        private String m_QueueName;
        /// <summary>
        /// Milliseconds for asynchronous receives, where a negative value means no time limit.
        /// ReceiveMessage(double) and ReceiveCompleted share it, so a restart after a timeout
        /// reuses the same limit.
        /// </summary>
        private double m_Timeout = 100;

        public event EventHandler<OneParamEventArg<String>> ReceiveMessageEvent;

        public WinMessageQueue(string queueName)
        {
            m_QueueName = queueName;

              
            if (!MessageQueue.Exists(queueName))
            {
                m_Queue = MessageQueue.Create(queueName);
                // Permissions and owner are set only on a queue this constructor creates; an
                // existing queue keeps its own.
                m_Queue.SetPermissions("EveryOne", MessageQueueAccessRights.GenericRead | MessageQueueAccessRights.GenericWrite, AccessControlEntryType.Allow);

                NTAccount account = new NTAccount("BUILTIN", "Administrators");
                // The account is translated to a SID and copied into a byte array of its binary
                // length, which is the form SetSecurityDescriptorOwner takes.
                SecurityIdentifier sid = (SecurityIdentifier)account.Translate(typeof(SecurityIdentifier));

                Byte[] owner = new Byte[sid.BinaryLength];
                sid.GetBinaryForm(owner, 0);

                SetOwner(m_Queue, owner, false);
            }
            else 
            {
                m_Queue = new MessageQueue(queueName);
            }

            m_Queue.ReceiveCompleted += new ReceiveCompletedEventHandler(ReceiveCompleted);
            // The formatter expects String bodies, so both receive paths cast Body to String.
            m_Queue.Formatter = new XmlMessageFormatter(new Type[] { typeof(String) });
        }

        public void PurgeQueue()
        {
            try
            {
                m_Queue.Purge();
            }catch(MessageQueueException){}
        }
        public void SendMessage(String message)
        {
            try
            {
                m_Queue.Send(message);
            }
            catch (MessageQueueException) { }
        }

        /// <summary>
        /// Blocks for up to timeout milliseconds. On a timeout or a queue error it returns false
        /// with an empty string; otherwise it returns true with the body. For example, 500 waits
        /// half a second.
        /// </summary>
        public bool ReceiveMessage(int timeout,out String retMessage)
        {
            bool success = false;
            retMessage = String.Empty;
            try
            {
                using (Message msg = m_Queue.Receive(new TimeSpan(0, 0, 0, 0, timeout)))
                {
                    retMessage = (String)msg.Body;
                    success = true;
                }                                         
            }
            catch (MessageQueueException ex)
            {
                MessageQueueErrorCode actualCode = ex.MessageQueueErrorCode;
            }
            catch (InvalidOperationException){}

            return success;
        }

        public void ReceiveMessage(double timeout)
        {
            m_Timeout = timeout;
            // A negative timeout starts a receive with no time limit. Each call yields at most one
            // delivered message, so another call is needed for the next one.
            if(m_Timeout < 0)
            {
                m_Queue.BeginReceive();
            }
            else
            {
                m_Queue.BeginReceive(TimeSpan.FromMilliseconds(m_Timeout));
            }

        }

        private static void SetOwner(MessageQueue queue, byte[] sid, bool ownerDefaulted)
        {

            // The descriptor holds only an owner, and MQSetQueueSecurity is told to apply only
            // owner information.
            Win32.SECURITY_DESCRIPTOR psd = new Win32.SECURITY_DESCRIPTOR();

            // Prepare a security descriptor with the new owner as owner.
            if (!Win32.InitializeSecurityDescriptor(psd, Win32.SECURITY_DESCRIPTOR_REVISION))
            {
                throw new System.Exception("ERROR: InitializeSecurityDescriptor");
            }
                      
            if (!Win32.SetSecurityDescriptorOwner(psd, sid,ownerDefaulted))
            {
                throw new System.Exception("ERROR: SetSecurityDescriptor");
            }

            uint ret = Win32.MQSetQueueSecurity(queue.FormatName, Win32.OWNER_SECURITY_INFORMATION, psd);
            // Zero means success; any other status throws, and the exception propagates out of the
            // constructor.
            if (ret != 0)
            {
                throw new System.Exception("ERROR: MQSetQueueServer");             
            }
        }

        private void ReceiveCompleted(Object source, ReceiveCompletedEventArgs args)
        {
            try
            {
                MessageQueue queue = (MessageQueue)source;
                // EndReceive completes the pending receive and throws if that receive timed out.
                Message message = queue.EndReceive(args.AsyncResult);

                if (ReceiveMessageEvent != null)
                {
                    ReceiveMessageEvent(this, new OneParamEventArg<string>((String)message.Body));
                }
            }
            catch (MessageQueueException ex)
            {
                MessageQueueErrorCode actualCode = ex.MessageQueueErrorCode;
                // Only a timeout restarts the receive, using the stored m_Timeout, so a waiting
                // listener keeps polling. Other queue errors end the listening.
                if (actualCode == MessageQueueErrorCode.IOTimeout)
                {
                    if (m_Timeout < 0)
                    {
                        m_Queue.BeginReceive();
                    }
                    else
                    {
                        m_Queue.BeginReceive(TimeSpan.FromMilliseconds(m_Timeout));
                    }
                }
            }
            catch (InvalidOperationException) { }
        }
    }
}
