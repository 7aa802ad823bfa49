/*
 * Checks that FileManager creates a missing log folder, appends CSV lines in order, and rewrites
 * the whole file when append is false. Everything happens under a unique temp folder, which is
 * deleted afterwards even if an assertion fails.
 */
using System;
using System.IO;
using Xunit;

namespace AlraNex.Tests
{
    /// <summary>
    /// テストLogの書き込み (FileManager)
    /// </summary>
    public class FileManagerTests
    {
        [Fact]
        public void LogLinesAppendInOrderIntoAMissingFolder()
        {
            // The "N" Guid format gives 32 hex digits with no hyphens, so runs in parallel never
            // share a folder.
            string root = Path.Combine(Path.GetTempPath(), "alranex-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(root, "log");
            var fileManager = new FileManager();
            try
            {
                // フォルダが無ければ作って書く
                Assert.False(fileManager.isFileExist(folder, "20240101_000001"));
                fileManager.Write(folder, "20240101_000001", "[DateTime],[TestTime],[LeakRate]\n", true);
                fileManager.Write(folder, "20240101_000001", "2024/01/01 0:00:00,0,1.00E-10\n", true);
                fileManager.Write(folder, "20240101_000001", "2024/01/01 0:00:01,1000,2.00E-10\n", true);

                Assert.True(fileManager.isFileExist(folder, "20240101_000001"));
                Assert.Equal(new[] { "[DateTime],[TestTime],[LeakRate]", "2024/01/01 0:00:00,0,1.00E-10", "2024/01/01 0:00:01,1000,2.00E-10" },
                    File.ReadAllLines(folder + "/20240101_000001.csv", fileManager.Encode));
                // GetFileRows takes the path without the extension. Three lines were written, so
                // it counts 3.
                Assert.Equal(3, fileManager.GetFileRows(folder + "/20240101_000001"));

                // append でなければ書き直す
                fileManager.Write(folder, "20240101_000001", "x\n", false);
                // With append false the old three lines are replaced, leaving 1.
                Assert.Equal(1, fileManager.GetFileRows(folder + "/20240101_000001"));
            }
            finally
            {
                // The recursive delete removes both root and the log folder inside it.
                Directory.Delete(root, true);
            }
        }
    }
}
