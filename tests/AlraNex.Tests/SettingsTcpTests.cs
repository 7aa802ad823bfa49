/*
 * Checks that settings ViewModel setters send "name,value" lines over TCP to the port held in the
 * shared EquipModel.Instance. When nothing listens, the setter throws SocketException; a later set
 * connects again.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using AlraNex.Helpers;
using AlraNex.ViewModels.Settings;
using Xunit;

namespace AlraNex.Tests
{
    /// <summary>
    /// 設定ViewModelの値が TCP/IP で設備へ送られる
    /// </summary>
    public class SettingsTcpTests
    {
        [Fact]
        public void SetterSendsClampedValueAndReconnectsAfterFailure()
        {
            // Takes a free loopback port and stops listening, so a connect to it is refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            // EquipModel.Instance is a singleton, so this port setting stays in place for anything
            // that runs afterwards.
            EquipModel.Instance.Port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            var setting = new ILeakrateSetting();
            var changed = new List<string>();
            // Records every property name raised, to check which sets raised a change.
            setting.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // 設備が無いときはエラーが呼び出し元へ届く
            Assert.Throws<SocketException>(() => setting.SlowPumpCoeff = 1);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                EquipModel.Instance.Port = ((IPEndPoint)listener.LocalEndpoint).Port;

                setting.FilterInt = 5;
                using (var client = listener.AcceptTcpClient())
                {
                    var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                    // The value 5 is sent and stored as 2. SlowPumpCoeff still appears in changed,
                    // even though its send threw.
                    Assert.Equal("LeakRate_Filter_Int,2", reader.ReadLine());
                    Assert.Equal(2, setting.FilterInt);
                    Assert.Equal(new[] { "SlowPumpCoeff", "FilterInt" }, changed);

                    // Only one connection is accepted, so this line from a second ViewModel
                    // arrives on the same stream. true is sent as 1.
                    new iWR_Cal().StartupONOFF = true;
                    Assert.Equal("AutoCAL_Startup_ON,1", reader.ReadLine());
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
