namespace AlraNex.MonitorViewModel
{
    /// <summary>
    /// 次に送信するコマンド (PARAM が空なら読み出し、あれば書き込み)
    /// </summary>
    public class WriteCmdData
    {
        /// <summary>
        /// The read form sets PARAM to an empty string, never null.
        /// </summary>
        public WriteCmdData(string cmd) : this(cmd, "")
        {
        }

        public WriteCmdData(string cmd, string param)
        {
            CMD = cmd;
            PARAM = param;
        }

        public string CMD { get; }
        public string PARAM { get; }
    }
}
