// ///////////////////////////////////////////////////////////////
//  全局回调接口
// 台湾版
// ///////////////////////////////////////////////////////////////
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
	public class TwAndroidSdkCallback : MonoBehaviour
	{
		public TwAndroidSdkCallback()
		{
		}
		
		/// <summary>
		/// Expects at least six comma-separated fields: 0 platform name, 1 timestamp, 2 sign
		/// string, 3 suid, 4 target server, 5 verify token; fewer throw IndexOutOfRangeException.
		/// platform and LoginType are reset to empty, so with PlatformId "166" PlatformTag then
		/// reads "yyb". LoginCallBack fires before result becomes success.
		/// </summary>
		public void LoginComplete(string msg)
		{
			string[] result = msg.Split(',');
			PlatformSdkCallbackManager.Instance().UpdateLoginInfo(result[3], result[5], result[0], result[1], result[2], result[4]);
			PlatformSdkCallbackManager.Instance().loginResult.result = (byte)PlatformSdkCallbackManager.ResultState.success;
			if (PlatformSdkCallbackManager.Instance().isReLogin)
			{
				PlatformSdkCallbackManager.Instance().isReLogin = false;
				PlatformSdkCallbackManager.Instance().ReLoginCallback();
			}	
		}

		/// <summary>
		/// Marks the login as failed and prefixes the message. LoginFailCallBack is not fired here,
		/// so only a pending relogin is notified, again without a null check on ReLoginCallback.
		/// </summary>
		public void LoginError(string errmsg)
		{
			PlatformSdkCallbackManager.Instance().loginResult.result = (byte)PlatformSdkCallbackManager.ResultState.error;
			PlatformSdkCallbackManager.Instance().loginResult.msg = "登陆错误：" + errmsg;
			if (PlatformSdkCallbackManager.Instance().isReLogin)
			{
				PlatformSdkCallbackManager.Instance().isReLogin = false;
				PlatformSdkCallbackManager.Instance().ReLoginCallback();
			}
		}

		/// <summary>
		/// A cancel leaves result and msg as they were.
		/// </summary>
		public void LoginCancel(string msg){
		}


		public void LoginException(string msg)
		{
			PlatformSdkCallbackManager.Instance().loginResult.result = (byte)PlatformSdkCallbackManager.ResultState.error;
			PlatformSdkCallbackManager.Instance().loginResult.msg = "登陆发生异常：" + msg;
			if (PlatformSdkCallbackManager.Instance().isReLogin)
			{
				PlatformSdkCallbackManager.Instance().isReLogin = false;
				PlatformSdkCallbackManager.Instance().ReLoginCallback();
			}
		}
		
		public void PaySuccess(string msg)
		{
			if(PlatformSdkCallbackManager.Instance().PaySuccess != null)PlatformSdkCallbackManager.Instance().PaySuccess();
		}

		//  检查更新：没有最新版本
		public void NotNewVersion(string msg)
		{
			// Result codes used here: 1 for no new version; 2 for a cancelled normal update or a
			// failed version check; 3 for a missing SD card, a cancelled forced update, a network
			// error or an update exception. In this case Msg keeps its previous value.
			PlatformSdkCallbackManager.Instance().updateResult.Result = 1;
		}
		
		//  检查更新：没有sd卡
		public void NotSDCard(string msg)
		{
			PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
			PlatformSdkCallbackManager.Instance().updateResult.Msg = "没有SD卡";
		}
		
		//  检查更新：取消强制更新
		public void CancelForceUpdate(string msg)
		{
			PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
			PlatformSdkCallbackManager.Instance().updateResult.Msg = "用户取消强制更新,退出游戏";
			// Quits right after recording the result; the Unity editor ignores Application.Quit.
			Application.Quit();
		}
		
		//  检查更新：取消普通更新
		public void CancelNormalUpdate(string msg)
		{
			PlatformSdkCallbackManager.Instance().updateResult.Result = 2;
			PlatformSdkCallbackManager.Instance().updateResult.Msg = "用户取消普通更新";
		}
		
		//  检查更新：检测新版本失败
		public void CheckVersionFailure(string msg)
		{
			PlatformSdkCallbackManager.Instance().updateResult.Result = 2;
			PlatformSdkCallbackManager.Instance().updateResult.Msg = "新版本检测失败";

		}

		//  检查更新：网路错误
		public void NetWorkError(string msg)
		{
			PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
			PlatformSdkCallbackManager.Instance().updateResult.Msg = "网络链接错误";
		}
		//  检查更新：更新发生异常
		public void VelmetraException(string msg)
		{
			PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
			PlatformSdkCallbackManager.Instance().updateResult.Msg = "更新发生异常";
		}
	}
}
