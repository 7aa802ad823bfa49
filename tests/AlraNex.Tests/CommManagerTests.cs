/*
 * Tests serial traffic by running the simulated detector on one end of a socat pty pair and a
 * CommManager on the other. The receive callback runs on the receive thread and pushes each parsed
 * reply into a blocking queue, and Next takes them off the queue on the test thread. Each test
 * starts the Detector before opening CommManager, writes commands, and checks the replies in the
 * order the commands were sent.
 */
using System.Collections.Concurrent;
using System.Threading;
using LeakDetector;
using SerialSetting;
using Xunit;

namespace AlraNex.Tests
{
    /// <summary>
    /// シリアル通信: CommManager と装置の代わり (socat の pty の組)
    /// </summary>
    public class CommManagerTests
    {
        /// <summary>
        /// Filled by the callback on the receive thread and drained by Next on the test thread.
        /// BlockingCollection keeps that hand-off thread-safe.
        /// </summary>
        readonly BlockingCollection<CommData> mReceived = new BlockingCollection<CommData>();

        // Dispatcher の無いテストでは受信処理を受信スレッドで順に呼ぶ
        CommManager Open(PtyPair pty, int timeoutMs)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            var commManager = new CommManager(data => { mReceived.Add(data); return true; });
            // The third argument is the reply timeout later reported by IsTimeout. Asserting here
            // makes a failed open stop the test at once.
            Assert.True(commManager.Open(pty.AppPort, 38400, timeoutMs));
            return commManager;
        }

        CommData Next()
        {
            // Waits at most 5 s for one reply, so a silent device fails with "no reply" instead of
            // hanging the test.
            Assert.True(mReceived.TryTake(out var commData, 5000), "no reply");
            return commData;
        }

        [Fact]
        public void ConnectAndPoll()
        {
            using (var pty = new PtyPair())
            using (var detector = new Detector(pty.DevicePort))
            {
                detector.Start();
                var commManager = Open(pty, 3000);
                Assert.True(commManager.isConnected());
                Assert.Equal(pty.AppPort, commManager.GetConnectPortName());

                // Both commands go out before any reply is read. Each reply must come back tagged
                // with its own command, in send order.
                commManager.Write("X06");
                commManager.Write("JJ1");

                var model = Next();
                Assert.Equal("X06", model.sendCommand);
                // A command written without a parameter reports an empty string, not null.
                Assert.Equal("", model.sendParam);
                Assert.Equal("GALW100-J,12345,1.60", model.receiveData);

                var status = Next();
                Assert.Equal("JJ1", status.sendCommand);
                Assert.Equal("", status.sendParam);
                // Line terminators are stripped from receiveData before it reaches the callback.
                Assert.DoesNotContain("\r", status.receiveData);
                Assert.DoesNotContain("\n", status.receiveData);
                // The status reply has 16 fields, which means 15 '/' separators.
                Assert.Equal(16, status.receiveData.Split('/').Length);
                Assert.StartsWith("00,", status.receiveData);

                // SpinUntil's result is ignored here, so the flag is asserted again on the next
                // line.
                SpinWait.SpinUntil(commManager.GetIsReceiveComplete, 1000);
                Assert.True(commManager.GetIsReceiveComplete());
                Assert.False(commManager.IsTimeout());
                commManager.Close();
                Assert.False(commManager.isConnected());
            }
        }

        [Fact]
        public void WriteThenReadBack()
        {
            using (var pty = new PtyPair())
            using (var detector = new Detector(pty.DevicePort))
            {
                detector.Start();
                var commManager = Open(pty, 3000);

                // A write with parameter "3" is answered "R2". Sending the same command without a
                // parameter then reads back the stored "3".
                commManager.Write("xC2", "3");
                var write = Next();
                Assert.Equal("xC2", write.sendCommand);
                Assert.Equal("3", write.sendParam);
                Assert.Equal("R2", write.receiveData);

                commManager.Write("xC2");
                Assert.Equal("3", Next().receiveData);
                commManager.Close();
            }
        }

        [Fact]
        public void UnansweredRequestTimesOutAndMissingPortFails()
        {
            using (var pty = new PtyPair())
            using (var detector = new Detector(pty.DevicePort))
            {
                detector.Start();
                var commManager = Open(pty, 300);

                // This command is never answered, so no reply reaches the queue.
                commManager.Write("ZZZ");
                Assert.False(commManager.IsTimeout());
                // Waits up to 3 s for the 300 ms timeout given to Open to expire. The
                // receive-complete flag stays false.
                Assert.True(SpinWait.SpinUntil(commManager.IsTimeout, 3000));
                Assert.False(commManager.GetIsReceiveComplete());

                // 開き直すとタイムアウトは消える
                Assert.True(commManager.Open(pty.AppPort, 38400, 300));
                // Open is called again on the same instance with no Close in between.
                Assert.False(commManager.IsTimeout());
                commManager.Close();
            }

            // A port path that does not exist makes Open return false and leaves the instance
            // disconnected.
            var missing = new CommManager(data => true);
            Assert.False(missing.Open("/nonexistent/ld-app", 38400, 300));
            Assert.False(missing.isConnected());
        }
    }
}
