// 英文版
namespace Assets.Plugins.SDKManager
{
	/// <summary>
	/// The English kit: every call goes to the Android side through AndroidSdkBase, and so do the
	/// Facebook and Google calls that only this kit has.
	/// </summary>
	public class EnAndroidSdk : AndroidSdkBase
	{
		public void ShareToFB(string title, string desc, string url, string inviteCode, string link)
		{
			CallAndroidFunction("ShareToFB", title, desc, url, inviteCode, link);
		}

		public void UserLoginFB()
		{
			CallAndroidFunction("UserLoginFB");
		}

		public void ShowGoogleGameRank()
		{
			CallAndroidFunction("ShowGoogleGameRank");
		}
	}
}
