using System.IO;
using System.Text;

namespace AlraNex
{
    /// <summary>
    /// LogファイルとOutputファイル (フォルダ/ファイル名.csv) の書き込み
    /// </summary>
    public class FileManager
    {
        //ファイルの文字コード
        public Encoding Encode { get; } = Encoding.UTF8;

        public bool isFileExist(string folder, string name)
        {
            return File.Exists(getPath(folder, name));
        }

        /// <summary>
        /// 書き込み (フォルダが無ければ作る)
        /// </summary>
        public void Write(string folder, string name, string text, bool append)
        {
            // Creates any missing parent folders and does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            if (append)
            {
                File.AppendAllText(getPath(folder, name), text, Encode);
            }
            else
            {
                // Replaces the whole file; with Encoding.UTF8 a new file starts with a byte order
                // mark.
                File.WriteAllText(getPath(folder, name), text, Encode);
            }
        }

        /// <summary>
        /// 行数 (name はフォルダを含めたファイル名、拡張子なし)
        /// </summary>
        public int GetFileRows(string name)
        {
            // Unlike Write, name already includes the folder. A missing file throws, and the whole
            // file is read just to count lines.
            return File.ReadAllLines(name + ".csv", Encode).Length;
        }

        private string getPath(string folder, string name)
        {
            // Folder and name are used as given, and ".csv" is always appended.
            return folder + "/" + name + ".csv";
        }
    }
}
