namespace Assets.Plugins
{
    public class ClientUpdate
    {
        /// <summary>
        /// Read by the download in progress, which ends once it is set.
        /// </summary>
        public static bool isStopDownload;

        public static void StopDownload()
        {
            isStopDownload = true;
        }
    }
}
