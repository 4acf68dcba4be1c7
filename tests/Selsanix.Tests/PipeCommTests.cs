/*
 * Checks that bytes sent by one PipeComm reach another PipeComm listening under the same pipe
 * name. The sender runs on a pool thread. Meanwhile the test thread pumps window messages for up
 * to ten seconds, waiting for the receiver's DataReceived handler to copy what arrived.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    public class PipeCommTests
    {
        [Fact]
        public void SendData_IsDeliveredToReceiver()
        {
            // A fresh GUID in the name keeps repeated or parallel runs off each other's pipe.
            string name = "SelsanixTest" + Guid.NewGuid().ToString("N");
            using (Form form = new Form())
            {
                // Reading Handle creates the form's window before the receiver is given the form.
                IntPtr handle = form.Handle;
                PipeComm receiver = new PipeComm(name, form);
                byte[] got = null;
                receiver.DataReceived += delegate
                {
                    // Only the first BytesReceived bytes of Data are copied, so got's length is
                    // the received count.
                    got = new byte[receiver.BytesReceived];
                    Array.Copy(receiver.Data, got, got.Length);
                };
                receiver.StartReceiving();

                byte[] sent = { 1, 2, 3, 250 };
                Task<bool> send = Task.Run(() => new PipeComm(name, null).SendData(sent));
                DateTime end = DateTime.Now.AddSeconds(10);
                // On timeout got stays null and the final Assert.Equal fails.
                while (got == null && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                receiver.EndReceiving();

                Assert.True(send.Result);
                Assert.Equal(sent, got);
            }
        }
    }
}
