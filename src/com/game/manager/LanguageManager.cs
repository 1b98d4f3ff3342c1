using System.Collections.Generic;

namespace com.game.manager
{
    /// <summary>
    /// The game's words by key. A key with no word gives the key itself.
    /// </summary>
    public class LanguageManager
    {
        private static readonly Dictionary<string, string> _words = new Dictionary<string, string>
        {
            {"UpdateView.CheckUpdateInfo", "正在检查更新..."},
            {"UpdateView.Download", "下载"},
            {"UpdateView.DataSize", "更新大小："},
            {"UpdateView.DownloadSize", "已下载："},
            {"UpdateView.Precent", "进度："},
            {"UpdateView.NewApkVersion", "发现新版本，请下载最新安装包"},
        };

        public static string GetWord(string key)
        {
            string word;
            return _words.TryGetValue(key, out word) ? word : key;
        }
    }
}
