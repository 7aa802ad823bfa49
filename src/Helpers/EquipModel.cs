using System.Net.Sockets;
using System.Text;

namespace AlraNex.Helpers
{
    /// <summary>
    /// 設定値を設備へ TCP/IP で送る (1件1行 "項目名,値\r\n")
    /// 最初の送信で接続し、失敗したら次の送信で接続し直す。エラーは呼び出し元へ返す
    /// </summary>
    public class EquipModel
    {
        /// <summary>
        /// One shared instance, so every caller uses the same connection and lock.
        /// </summary>
        public static EquipModel Instance { get; } = new EquipModel();

        public string Host { get; set; } = "localhost";
        public int Port { get; set; } = 10001;

        private TcpClient mClient;
        private readonly object mLock = new object();

        public void SendTcpIP_LeakrateSetting(SettingsEnumLib.LeakRate item, int value)
        {
            // An enum joined to a string gives its member name, so the line sent is e.g.
            // "LeakRate_Filter_Int,5".
            Send(item + "," + value);
        }

        public void SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve item, int value)
        {
            Send(item + "," + value);
        }

        public void SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL item, int value)
        {
            Send(item + "," + value);
        }

        public void SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL item, bool value)
        {
            Send(item + "," + (value ? "1" : "0"));
        }

        private void Send(string line)
        {
            // The lock keeps lines from different threads from interleaving on the stream and
            // guards mClient.
            lock (mLock)
            {
                try
                {
                    if (mClient == null)
                    {
                        // Connects on first use and reuses the connection for later sends.
                        mClient = new TcpClient(Host, Port);
                    }
                    // Characters outside ASCII cannot be sent as themselves.
                    byte[] data = Encoding.ASCII.GetBytes(line + "\r\n");
                    mClient.GetStream().Write(data, 0, data.Length);
                }
                catch
                {
                    // Dropping the client makes the next Send reconnect; the exception still
                    // reaches the caller.
                    mClient?.Close();
                    mClient = null;
                    throw;
                }
            }
        }
    }
}
