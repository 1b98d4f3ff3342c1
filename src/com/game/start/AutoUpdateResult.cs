namespace com.game.start
{
    /// <summary>
    /// The answer to an update check: the result code and its message.
    /// </summary>
    public class AutoUpdateResult
    {
        public int Result;
        public string Msg;
    }
}
