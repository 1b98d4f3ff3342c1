// ///////////////////////////////////////////////////////////////
//  全局回调接口
// 首发版
// ///////////////////////////////////////////////////////////////
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
	public class UnionAndroidSdkCallback : MonoBehaviour
	{
		/// <summary>
		/// Separates the fields of every answer from the union kit.
		/// </summary>
		public const char SeparatorChar = '|';

		/// <summary>
		/// The answer to InitSupportFuncCallBackUnity: name and value pairs.
		/// </summary>
		public void SupportFunction(string msg)
		{
			PlatformSdkCallbackManager.Instance().SdkInitSupprotFunction(msg);
		}

		public void LoginComplete(string msg)
		{
			// Field order: suid, verify token, platform name, timestamp, sign, target server,
			// platform, login type.
			string[] result = msg.Split(SeparatorChar);
			PlatformSdkCallbackManager.Instance().UpdateLoginInfo(result[0], result[1], result[2], result[3], result[4], result[5], result[6], result[7]);
			PlatformSdkCallbackManager.Instance().loginResult.result = (byte)PlatformSdkCallbackManager.ResultState.success;
			if (PlatformSdkCallbackManager.Instance().isReLogin)
			{
				PlatformSdkCallbackManager.Instance().isReLogin = false;
				PlatformSdkCallbackManager.Instance().ReLoginCallback();
			}
		}

		public void SwitchUser(string msg)
		{
			if (PlatformSdkCallbackManager.Instance().SwitchUserCallback != null) PlatformSdkCallbackManager.Instance().SwitchUserCallback();
		}

		public void YybShareResult(string msg)
		{
			PlatformSdkCallbackManager.Instance().ShareResultMsg = msg;
			if (PlatformSdkCallbackManager.Instance().YybShareCallBack != null) PlatformSdkCallbackManager.Instance().YybShareCallBack();
		}
	}
}
