// Kakao版
namespace Assets.Plugins.SDKManager.Korea.Kakao
{
	/// <summary>
	/// The Kakao kit: every call goes to the Android side through AndroidSdkBase.
	/// </summary>
	public class KakaoAnroidSdk : AndroidSdkBase
	{
	}
}
