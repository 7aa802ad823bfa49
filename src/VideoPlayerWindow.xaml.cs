/*
 * Plays a video whose path is relative to the application's base folder, starting on open. If the
 * file is missing, the window shows the full path searched and disables both buttons.
 */
using System;
using System.IO;
using System.Windows;

namespace AlraNex
{
    /// <summary>
    /// VideoPlayerWindow.xaml の相互作用ロジック
    /// メンテナンスVideo (プログラムのフォルダからの相対パス) を再生する。無ければどのファイルが無いかを表示する
    /// </summary>
    public partial class VideoPlayerWindow : Window
    {
        public VideoPlayerWindow(string file)
        {
            InitializeComponent();

            // An absolute file argument comes back unchanged from Path.Combine.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            this.Title = Path.GetFileName(path);
            if (File.Exists(path))
            {
                this.mediaElement.Source = new Uri(path);
                this.mediaElement.Play();
            }
            else
            {
                this.tbMessage.Text = "Video file not found: " + path;
                this.btPlay.IsEnabled = false;
                this.btStop.IsEnabled = false;
            }
        }

        private void btPlay_Click(object sender, RoutedEventArgs e)
        {
            this.mediaElement.Play();
        }

        private void btStop_Click(object sender, RoutedEventArgs e)
        {
            this.mediaElement.Stop();
        }
    }
}
