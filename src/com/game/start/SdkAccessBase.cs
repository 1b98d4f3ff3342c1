namespace com.game.start
{
    public class SdkAccessBase
    {
        /// <summary>
        /// What PlatformSdkCallbackManager runs when a kit's answer arrives.
        /// </summary>
        public delegate void SDKCallback();
    }
}
