/*
 * Each public method sends a fixed Java method name and its own parameters, in declared order, to
 * CallAndroidFunction. CallAndroidFunction fetches UnityPlayer's currentActivity and calls that
 * method on it. No method here keeps state or returns a value. Any answer has to come back
 * separately, as a message to a callback object such as UnionAndroidSdkCallback.
 * CallNativeFunction is only another name for CallAndroidFunction.
 */
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
	/// <summary>
	/// The bridge to the Android side: every IPlatformSdk call goes to the current activity under
	/// its own name, with its arguments. The Android kits derive from it.
	/// </summary>
	public class AndroidSdkBase : IPlatformSdk
	{
		/// <summary>
		/// The class and the current activity are looked up anew on every call rather than cached.
		/// args is the params array itself, so each element reaches the Java method as its own
		/// argument: Pay sends twelve, with rate boxed as an int.
		/// </summary>
		public void CallAndroidFunction(string functionName, params object[] args)
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			// The Java method is matched by this name and by the arguments' types, so each string
			// must match the activity's method exactly, spelling included, as with
			// EntertianFriend.
			activity.Call(functionName, args);
		}

		public void CallNativeFunction(string functionName, params object[] args)
		{
			CallAndroidFunction(functionName, args);
		}

		public void Init()
		{
			CallAndroidFunction("Init");
		}

		public void Login()
		{
			CallAndroidFunction("Login");
		}

		public void Logout()
		{
			CallAndroidFunction("Logout");
		}

		/// <summary>
		/// Every argument goes by position only, so swapping two string parameters here would still
		/// compile and send them to the wrong Java parameter.
		/// </summary>
		public void Pay(string productName, string productDesc, string price, string productCount, int rate, string productId, string coinName, string serverId, string roleName, string roleId, string level, string callbackInfo)
		{
			CallAndroidFunction("Pay", productName, productDesc, price, productCount, rate, productId, coinName, serverId, roleName, roleId, level, callbackInfo);
		}

		public void ShowUserCenter()
		{
			CallAndroidFunction("ShowUserCenter");
		}

		public void ShowGameCenter()
		{
			CallAndroidFunction("ShowGameCenter");
		}

		public void ShowBBS()
		{
			CallAndroidFunction("ShowBBS");
		}

		public void ShowExitDialog()
		{
			CallAndroidFunction("ShowExitDialog");
		}

		public void ShowFloatBar()
		{
			CallAndroidFunction("ShowFloatBar");
		}

		public void HideFloatBar()
		{
			CallAndroidFunction("HideFloatBar");
		}

		public void SwitchUser()
		{
			CallAndroidFunction("SwitchUser");
		}

		public void ReleaseSDKAndExitApp()
		{
			CallAndroidFunction("ReleaseSDKAndExitApp");
		}

		public void LoginVerifyback(string userId)
		{
			CallAndroidFunction("LoginVerifyback", userId);
		}

		public void CheckUpdate()
		{
			CallAndroidFunction("CheckUpdate");
		}

		/// <summary>
		/// wxImgData travels as one array argument, while YybShareWithPhoto below sends a file path
		/// instead.
		/// </summary>
		public void YybShare(string title, string desc, string url, string imgUrl, byte[] wxImgData, bool isShowQqShare)
		{
			CallAndroidFunction("YybShare", title, desc, url, imgUrl, wxImgData, isShowQqShare);
		}

		public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
		{
			CallAndroidFunction("YybShareWithPhoto", title, desc, url, imgUrl, imgPath, isShowQqShare);
		}

		public void LogLoginFinish(string userId)
		{
			CallAndroidFunction("LogLoginFinish", userId);
		}

		public void LogSelectServer(string roleLevel, string userName, string serverId, string uid)
		{
			CallAndroidFunction("LogSelectServer", roleLevel, userName, serverId, uid);
		}

		public void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string uid)
		{
			CallAndroidFunction("LogCreateRole", roleId, roleName, serverId, serverName, platformName, uid);
		}

		public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
		{
			CallAndroidFunction("LogRoleLevel", roleLevel, serverId, platformName, suid);
		}

		public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
		{
			CallAndroidFunction("LogEnterGame", roleId, roleName, roleLevel, serverId, serverName);
		}

		public void InitSupportFuncCallBackUnity()
		{
			CallAndroidFunction("InitSupportFuncCallBackUnity");
		}

		public void ShowTermOfUse()
		{
			CallAndroidFunction("ShowTermOfUse");
		}

		public void CustomerService()
		{
			CallAndroidFunction("CustomerService");
		}

		public void WebSite(string str)
		{
			CallAndroidFunction("WebSite", str);
		}

		public void BannerAds()
		{
			CallAndroidFunction("BannerAds");
		}

		public void EntertianFriend(string txt, string imgUrl)
		{
			CallAndroidFunction("EntertianFriend", txt, imgUrl);
		}

		public void ActivityOpenLog()
		{
			CallAndroidFunction("ActivityOpenLog");
		}

		public void OpenLoginBeforeLog()
		{
			CallAndroidFunction("OpenLoginBeforeLog");
		}

		/// <summary>
		/// Call is used without a result type, so nothing comes back from the activity here despite
		/// the name; Operator below is the same.
		/// </summary>
		public void NetworkType()
		{
			CallAndroidFunction("NetworkType");
		}

		public void Operator()
		{
			CallAndroidFunction("Operator");
		}

		public void CleanCustomerLogin()
		{
			CallAndroidFunction("CleanCustomerLogin");
		}

		public void IsAgreeTermsOfUse()
		{
			CallAndroidFunction("IsAgreeTermsOfUse");
		}

		public void LoginTheGame()
		{
			CallAndroidFunction("LoginTheGame");
		}

		public void LocalUser()
		{
			CallAndroidFunction("LocalUser");
		}

		public void MessageBlockDialog()
		{
			CallAndroidFunction("MessageBlockDialog");
		}

		public void FriendList()
		{
			CallAndroidFunction("FriendList");
		}

		public void SendLinkMessage(string userId)
		{
			CallAndroidFunction("SendLinkMessage", userId);
		}

		public void UnRegister()
		{
			CallAndroidFunction("UnRegister");
		}

		public void CopyClipboardText(string copyTextStr, string tipStr)
		{
			CallAndroidFunction("CopyClipboardText", copyTextStr, tipStr);
		}

		public void ShowAssistant(string serverId)
		{
			CallAndroidFunction("ShowAssistant", serverId);
		}
	}
}
