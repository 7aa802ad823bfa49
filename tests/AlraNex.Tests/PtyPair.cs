/*
 * Creates two linked pseudo-terminals with socat, reached through symlinks in a fresh temp folder.
 * The constructor waits up to 5 s (100 × 50 ms) for both links to appear. Dispose kills socat and
 * deletes the folder. socat must be on the PATH.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AlraNex.Tests
{
    /// <summary>
    /// socat で作る pty の組 (装置側 DevicePort とプログラム側 AppPort)
    /// </summary>
    sealed class PtyPair : IDisposable
    {
        readonly string mFolder = Path.Combine(Path.GetTempPath(), "alranex-" + Guid.NewGuid().ToString("N"));
        readonly Process mSocat;

        public string DevicePort => Path.Combine(mFolder, "ld-dev");
        public string AppPort => Path.Combine(mFolder, "ld-app");

        public PtyPair()
        {
            Directory.CreateDirectory(mFolder);
            // raw,echo=0 passes bytes through unchanged and stops written data from being echoed
            // back.
            mSocat = Process.Start("socat", $"pty,raw,echo=0,link={DevicePort} pty,raw,echo=0,link={AppPort}");
            // Stops early once both links exist. If they never appear, the constructor returns
            // anyway and the later port open fails.
            for (int i = 0; i < 100 && !(File.Exists(DevicePort) && File.Exists(AppPort)); i++)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            mSocat.Kill();
            mSocat.WaitForExit();
            Directory.Delete(mFolder, true);
        }
    }
}
