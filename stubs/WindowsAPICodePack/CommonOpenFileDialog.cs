// Microsoft.WindowsAPICodePack の代替 (stand-in): どのレジストリにも無いため、
// src/MainWindow.Settings.cs のフォルダ選択が呼ぶ型だけを持つ。フォルダ選択は FolderBrowserDialog で行う。
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>
    /// ダイアログの結果
    /// </summary>
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }

    /// <summary>
    /// ファイル/フォルダ選択ダイアログ
    /// </summary>
    public class CommonOpenFileDialog : IDisposable
    {
        public string Title { get; set; }

        public bool IsFolderPicker { get; set; }

        public string FileName { get; private set; }

        /// <summary>
        /// フォルダ選択 (呼び出し側は IsFolderPicker = true だけを使う)
        /// </summary>
        public CommonFileDialogResult ShowDialog()
        {
            // Always shows a folder browser, ignoring IsFolderPicker; the real dialog picks files
            // when IsFolderPicker is false.
            using (var dialog = new FolderBrowserDialog() { Description = Title })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
            }
            return CommonFileDialogResult.Ok;
        }

        public void Dispose()
        {
        }
    }
}
