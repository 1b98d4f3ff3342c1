/*
 * Run modes compared against AppStart.RunMode; UpdateView's logo choice tests RunModeUnion on
 * Android.
 */
namespace com.game.start
{
    public enum SdkRunMode
    {
        RunModeDeveloper = 0,
        RunMode4399 = 1,
        RunMode91 = 2,
        RunModeKr = 3,
        RunModeTw = 4,
        RunModeShouQ = 5,
        RunModeWeiXin = 6,
        RunModeKakao = 7,
        RunModeGuest = 8,
        RunModeUnion = 9,
        RunModeEn = 10,
        RunModeTai = 11,
    }
}
