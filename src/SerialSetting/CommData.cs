namespace SerialSetting
{
    /// <summary>
    /// 送信したコマンドと受信データの組
    /// </summary>
    public class CommData
    {
        //送信コマンド (パラメータ、終端なし)
        public string sendCommand = "";
        //送信パラメータ (読み出しは "")
        public string sendParam = "";
        //受信データ (終端なし)
        public string receiveData;
    }
}
