// 韩国版
namespace Assets.Plugins.SDKManager.Korea.Kakao
{
	/// <summary>
	/// The Korean kit: every call goes to the Android side through AndroidSdkBase.
	/// </summary>
	public class KrAnroidSdk : AndroidSdkBase
	{
	}
}
