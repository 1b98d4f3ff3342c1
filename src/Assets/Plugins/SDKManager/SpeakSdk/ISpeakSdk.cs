namespace Assets.Plugins.SDKManager.SpeakSdk
{
    /// <summary>
    /// Recording and voice playback are forwarded to native code.
    /// </summary>
    public interface ISpeakSdk
    {
        /// <summary>
        /// 开始录音
        /// </summary>
        void StartTalk();
        /// <summary>
        /// 录音完成
        /// </summary>
        void StopTalk();
        /// <summary>
        /// 取消录音
        /// </summary>
        void CancelTalk();
        /// <summary>
        /// 停止播放语音文件
        /// </summary>
        void StopMusic();
        /// <summary>
        /// 开始播放本地用户发送语音文件
        /// </summary>
        void PlayMusic(string path);
        /// <summary>
        ///  向Native传送调用方法
        /// </summary>
        void CallNativeFunction(string functionName, params object[] args);
    }
}
