using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace SerialSetting
{
    /// <summary>
    /// リークディテクタとのシリアル通信 (8N1、ハンドシェイクなし)
    /// 要求 = コマンド + パラメータ + CR、応答 = データ + CR
    /// 応答は一番古い未応答の要求と組にし、作成したスレッドのコンテキストへ Post で渡す
    /// </summary>
    public class CommManager
    {
        private readonly Func<CommData, bool> mOnDataReceived;
        private readonly SynchronizationContext mContext;
        private readonly object mLock = new object();
        private readonly Queue<KeyValuePair<CommData, DateTime>> mRequests = new Queue<KeyValuePair<CommData, DateTime>>();
        private readonly StringBuilder mBuffer = new StringBuilder();
        private SerialPort mSerialPort;
        private int mTimeout;
        private bool mIsTimeout;
        private volatile bool mIsReceiveComplete = true;
        private int mPostedCount;

        public CommManager(Func<CommData, bool> onDataReceived)
        {
            mOnDataReceived = onDataReceived;
            // Captured on the constructing thread. When it is null, replies are handled on the
            // serial event thread instead.
            mContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// ポートを開く (失敗は false)
        /// </summary>
        public bool Open(string port, int baud, int timeoutMs)
        {
            // Reopening first drops the previous port and any requests still waiting for a reply.
            Close();
            try
            {
                var serialPort = new SerialPort(port, baud, Parity.None, 8, StopBits.One);
                serialPort.Handshake = Handshake.None;
                serialPort.Encoding = Encoding.ASCII;
                // The handler is attached before Open, so bytes that arrive right after opening
                // are not missed.
                serialPort.DataReceived += SerialPort_DataReceived;
                serialPort.Open();
                // Set under the lock so that Write and the receive handler see the port and the
                // timeout together.
                lock (mLock)
                {
                    mSerialPort = serialPort;
                    mTimeout = timeoutMs;
                }
                return true;
            }
            catch (Exception)
            {
                // On failure mSerialPort stays null, because Close already cleared it.
                return false;
            }
        }

        public bool isConnected()
        {
            var serialPort = mSerialPort;
            return serialPort != null && serialPort.IsOpen;
        }

        /// <summary>
        /// 一番古い未応答の要求がタイムアウト時間を過ぎたか (Close/Open まで true)
        /// </summary>
        public bool IsTimeout()
        {
            lock (mLock)
            {
                // Only the oldest request is checked. With mTimeout 1000, a request queued 1.2 s
                // ago sets the flag.
                if (mRequests.Count > 0 && (DateTime.Now - mRequests.Peek().Value).TotalMilliseconds > mTimeout)
                {
                    mIsTimeout = true;
                }
                return mIsTimeout;
            }
        }

        public void Close()
        {
            SerialPort serialPort;
            lock (mLock)
            {
                serialPort = mSerialPort;
                mSerialPort = null;
                mRequests.Clear();
                mBuffer.Clear();
                mIsTimeout = false;
                // Reset so that callers waiting for completion do not wait on requests that were
                // discarded.
                mIsReceiveComplete = true;
            }
            if (serialPort != null)
            {
                // Unsubscribed before closing, so later events from this port are not handled.
                serialPort.DataReceived -= SerialPort_DataReceived;
                try
                {
                    serialPort.Close();
                }
                catch (Exception)
                {
                    //抜かれたポート
                }
            }
        }

        public void Write(string cmd)
        {
            Write(cmd, "");
        }

        public void Write(string cmd, string param)
        {
            lock (mLock)
            {
                if (mSerialPort == null)
                {
                    return;
                }
                mIsReceiveComplete = false;
                // The request is queued before sending, and the time is recorded for IsTimeout.
                mRequests.Enqueue(new KeyValuePair<CommData, DateTime>(new CommData() { sendCommand = cmd, sendParam = param }, DateTime.Now));
                try
                {
                    mSerialPort.Write(cmd + param + "\r");
                }
                catch (Exception)
                {
                    //書けない要求は応答が無いのでタイムアウトになり、開き直す
                }
            }
        }

        /// <summary>
        /// 送信した要求の応答がすべて受信処理まで済んだか
        /// </summary>
        public bool GetIsReceiveComplete()
        {
            return mIsReceiveComplete;
        }

        public string GetConnectPortName()
        {
            var serialPort = mSerialPort;
            return serialPort != null ? serialPort.PortName : "";
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string text;
            try
            {
                text = ((SerialPort)sender).ReadExisting();
            }
            catch (Exception)
            {
                //受信中に閉じられた
                return;
            }

            lock (mLock)
            {
                mBuffer.Append(text);
                string data = mBuffer.ToString();
                int end;
                // Either CR or LF ends a line. A CRLF pair leaves an empty line, which is skipped
                // so it does not use up a request.
                while ((end = data.IndexOfAny(new[] { '\r', '\n' })) >= 0)
                {
                    string line = data.Substring(0, end);
                    data = data.Substring(end + 1);
                    if (line.Length > 0 && mRequests.Count > 0)
                    {
                        CommData commData = mRequests.Dequeue().Key;
                        commData.receiveData = line;
                        Deliver(commData);
                    }
                }
                // Keeps an unfinished trailing line for the next event.
                mBuffer.Clear().Append(data);
            }
        }

        //受信処理へ渡し、終わったら受信完了にする
        private void Deliver(CommData commData)
        {
            // The caller holds mLock. The callback's decrement balances this count.
            mPostedCount++;
            SendOrPostCallback callback = state =>
            {
                try
                {
                    mOnDataReceived(commData);
                }
                finally
                {
                    lock (mLock)
                    {
                        mPostedCount--;
                        // Complete only when no request is waiting and every reply that was passed
                        // on has been handled.
                        if (mRequests.Count == 0 && mPostedCount == 0)
                        {
                            mIsReceiveComplete = true;
                        }
                    }
                }
            };
            if (mContext != null)
            {
                mContext.Post(callback, null);
            }
            else
            {
                // Without a context the handler runs at once on this thread while mLock is held.
                // The lock is reentrant, so the finally block can still take it.
                callback(null);
            }
        }
    }
}
