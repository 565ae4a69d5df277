/*
 * Shows a hand-icon OK message box on its own thread and closes it after a timeout. Show builds an
 * instance, and the constructor does nothing if a window with that caption already exists.
 * Otherwise it starts a one-shot timer and the display thread, then polls for the window up to 50
 * times at 20 ms, about one second. On elapse, the window is looked up by caption again and sent
 * WM_CLOSE.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;
namespace SolriFen.TablesDialogsComponents.Tables
{
    public class TimeedOutMessageBox
    {
        private const int WM_CLOSE = 16;
        private string m_sCaption;
        private string m_sMessage;
        private Timer m_tmTimeout;
        private TimeedOutMessageBox(string message, string caption, int timeout)
        {
            int nDelayStep = 20;
            int nDelayTimes = 50;
            // Holding the type lock through the poll means another caller's caption check runs
            // only after this window has appeared or the wait ran out.
            lock (typeof (TimeedOutMessageBox))
            {
                IntPtr messageBoxHandle = WinAPI.FindWindow(null, caption);
                if (messageBoxHandle != IntPtr.Zero)
                    return;
                m_sCaption = caption;
                m_sMessage = message;
                // A period of -1 makes the timer fire once, timeout milliseconds from now.
                m_tmTimeout = new Timer(OnTimerElapse, null, timeout, -1);
                new Thread(MsgShow).Start();
                messageBoxHandle = WinAPI.FindWindow(null, caption);
                for (int i = 0; messageBoxHandle == IntPtr.Zero && i < nDelayTimes; i++)
                {
                    Thread.Sleep(nDelayStep);
                    messageBoxHandle = WinAPI.FindWindow(null, caption);
                }
            }
        }
        public static void Show(string text, string caption, int timeout)
        {
            new TimeedOutMessageBox(text, caption, timeout);
        }
        private void MsgShow()
        {
            MessageBox.Show(m_sMessage, m_sCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Keeps the timer referenced until the box returns, so it cannot be collected before
            // it fires.
            GC.KeepAlive(m_tmTimeout);
        }
        private void OnTimerElapse(object state)
        {
            // If the user already closed the box, no window is found and only the timer is
            // disposed.
            IntPtr mbWnd = WinAPI.FindWindow(null, m_sCaption);
            if (mbWnd != IntPtr.Zero)
                WinAPI.PostMessage(mbWnd, (uint) WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            m_tmTimeout.Dispose();
        }
    }
}
