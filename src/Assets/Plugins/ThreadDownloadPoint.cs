namespace Assets.Plugins
{
    /// <summary>
    /// A threaded download's progress, in bytes, and the text to show for it.
    /// </summary>
    public class ThreadDownloadPoint
    {
        public long downloadSize;
        public long totalSize;
        public string UpdateInfo;
    }
}
