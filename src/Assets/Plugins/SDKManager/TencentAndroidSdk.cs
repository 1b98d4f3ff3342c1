/*
 * Receives login, profile and share results for the Tencent login flow, each as a single string,
 * on a MonoBehaviour, and writes them into the shared PlatformSdkCallbackManager. A successful
 * login is unpacked into loginResult, which fires LoginCallBack. The result is then marked
 * successful, a pending relogin may be completed, and AppStart.RunMode is picked from the platform
 * code. TencentAndroidSdk itself holds no state or behavior.
 */
using UnityEngine;
using System.IO;
using System;
using System.Runtime.InteropServices;
using com.game.start;

namespace Assets.Plugins.SDKManager
{
	public class TencentAndroidSdk
	{
		public TencentAndroidSdk(){
		}
	}

	public class TencentAndroidSdkCallback : MonoBehaviour{
		public const int QQ_APPID = 0;
		public const string WX_APPID = "YOUR_WX_APPID";
		/// <summary>
		/// ShareResult deletes the file at this path when a share result arrives; File.Exists
		/// returns false for null, so an unset path is skipped.
		/// </summary>
		public string lastShareImgPath;

		// Use this for initialization
		void Start () {
		}

		int m_frame;

		public void SetPictureUrl(string info){
			PlatformSdkCallbackManager.Instance().loginResult.faceUrl = info;
		}
		public void SetNickName(string name){
			PlatformSdkCallbackManager.Instance().loginResult.nickName = name;
		}
		
		//登录成功
		public void LoginTencentComplete(string msg)
		{
			// Expects at least nine comma-separated fields in the order commented below; fewer
			// fields throw IndexOutOfRangeException, and a comma inside a field shifts every later
			// field. LoginCallBack runs inside UpdateQQLoginInfo, before result becomes success
			// and before isLoginSuccess is set.
			string[]  result = msg.Split(',');
			PlatformSdkCallbackManager.Instance().UpdateQQLoginInfo(result[0],//uid
			                                                        result[1],//pf
			                                                        result[2],//pfKey
			                                                        result[3],//openid
			                                                        result[4],//openKey
			                                                        result[5],//ip
			                                                        result[6],//payToken
			                                                        result[7],//refreshToken
			                                                        result[8]);//平台号；  

			PlatformSdkCallbackManager.Instance().loginResult.result=(byte)PlatformSdkCallbackManager.ResultState.success;
			if(PlatformSdkCallbackManager.Instance().isReLogin)
			{
				PlatformSdkCallbackManager.Instance().isReLogin=false;
				// Invoked without a null check, so ReLoginCallback must be assigned whenever
				// isReLogin is set.
				PlatformSdkCallbackManager.Instance().ReLoginCallback();
			}
			
			// Any other platform code leaves AppStart.RunMode as it was.
			if (PlatformSdkCallbackManager.Instance().loginResult.platform == "5") //QQsdk登陆
			{
				AppStart.RunMode =  SdkRunMode.RunModeShouQ;
			}
			else if (PlatformSdkCallbackManager.Instance().loginResult.platform == "6")  //wxsdk 登陆
			{
				AppStart.RunMode =  SdkRunMode.RunModeWeiXin;
			}
			else if (PlatformSdkCallbackManager.Instance().loginResult.platform == "8")  //游客登陆
			{
				AppStart.RunMode =  SdkRunMode.RunModeGuest;
			}
			else if (PlatformSdkCallbackManager.Instance().loginResult.platform == "10") // 台湾版本
			{
				AppStart.RunMode =  SdkRunMode.RunModeEn;
			}
			PlatformSdkCallbackManager.Instance().isLoginSuccess = true;
		}
		
		//登录失败	
		public void LoginTencentFail(string msg)
		{
			// Unlike the success path, result is not changed here; only the message is stored and
			// LoginFailCallBack is fired.
			PlatformSdkCallbackManager.Instance().LoginErrorMsg = msg;
			if(PlatformSdkCallbackManager.Instance().LoginFailCallBack != null)
			{
				PlatformSdkCallbackManager.Instance().LoginFailCallBack();
			}
		}

		public void ShareResult(string param){
			PlatformSdkCallbackManager.Instance().ShareResultMsg = param;
			if(File.Exists(lastShareImgPath)){
				File.Delete(lastShareImgPath);
			}

			if(PlatformSdkCallbackManager.Instance().ShareCallBack != null)PlatformSdkCallbackManager.Instance().ShareCallBack();
		}

		// Update is called once per frame
		public void Update () {
		}

		private bool SendDataToSvr(TssSdk.AntiDataInfo info) {
			byte[] t = new byte[info.anti_data_len];
			Marshal.Copy (info.anti_data, t, 0, info.anti_data_len);
			return DoSendDataToSvr(t, info.anti_data_len);
		}

		private bool DoSendDataToSvr(byte[] data,int length) {  
			safeSDK (data);
			return true;
		}

		private void safeSDK(byte[] value){
		}
	}
}
