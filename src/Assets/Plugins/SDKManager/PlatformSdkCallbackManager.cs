/*
 * Keeps the login, update, device and feature-support state that SDK callback receivers write and
 * game code reads, all on one shared instance created on first use. Receivers call UpdateLoginInfo
 * or UpdateQQLoginInfo, which copy values into loginResult and then fire LoginCallBack, so
 * handlers can read the new fields at once. The feature flags need InitSupportFunction first,
 * which creates and seeds the table. SdkInitSupprotFunction then applies a native report to it,
 * and IsSupportFunction reads it. Whenever IsYybPlatform holds, PlatformTag is derived from
 * PlatformId and LoginType instead of being stored.
 */
using UnityEngine;
using System.Collections.Generic;
using com.game.start;

namespace Assets.Plugins.SDKManager
{
	public class PlatformSdkCallbackManager
	{
		public PlatformSdkCallbackManager ()
		{
		}

		/// <summary>
		/// Receivers cast these values to byte and store them in PlatformLoginResult.result, so the
		/// declaration order fixes the stored numbers.
		/// </summary>
		public enum ResultState:byte
		{
			wait,
			success,
			warn,
			error,
			cancel
		}

		public class KakaoFriendInfomation{
			public string FriendList = string.Empty;
		}

		//登陆接口返回数据
		public class PlatformLoginResult
		{
			//0(等待中)  1(成功)  2(警告)  3(错误)  4(取消)
			public byte result;
			public string msg;
			public string _platformName;
			public string _timestamp;
			public string _signStr;
			public string _suid;
			public string _targetServer;
			public string _verifyToken;

			public string pf = string.Empty;
			public string pfKey = string.Empty;
			public string openid = string.Empty;
			public string openkey = string.Empty;
			public string ip = string.Empty;

			public string payToken = string.Empty;
			public string refreshToken = string.Empty;
			public string nickName = string.Empty;
			public string faceUrl = string.Empty;
			public string platform = string.Empty;
		}


		public class PhoneInfo{
			//机型信息
			public string netWorkType;
			//mac
			public string macAddress;
			//运营商
			public string phoneOperator;
			public string IMSI;
			//手机身份ID
			public string deviceID;
			//分辨率
			public string widthAndHeight;
			public string memory;
			//系统版本
			public string OSversion;
			//手机品牌
			public string phoneBrand;
			//手机型号
			public string phoneType;

			public string OSName;
		}

		public PlatformLoginResult loginResult=new PlatformLoginResult();
		public AutoUpdateResult updateResult=new AutoUpdateResult();

		/// <summary>
		/// IsYybPlatform parses this with int.Parse, so it must stay a decimal integer string;
		/// otherwise both IsYybPlatform and the PlatformTag getter throw FormatException.
		/// </summary>
		public string PlatformId = "166";

		public SdkAccessBase.SDKCallback PaySuccess;
		public SdkAccessBase.SDKCallback ReLoginCallback;
		public SdkAccessBase.SDKCallback LoginCallBack;
		public SdkAccessBase.SDKCallback LoginFailCallBack;
		public SdkAccessBase.SDKCallback ShareCallBack;
		public SdkAccessBase.SDKCallback YybShareCallBack;
		private Dictionary<string,bool> _supportFunction;

		private string _platformTag = "4399FN";
		/// <summary>
		/// With PlatformId "166", a LoginType of "1" yields "qq", "2" yields "wx" and anything else
		/// yields "yyb". The stored tag is returned only for other ids, so the setter has no
		/// visible effect while IsYybPlatform is true.
		/// </summary>
		public string PlatformTag{
			get{
				if(IsYybPlatform()){
					if(IsQqLogin())return "qq";
					if(IsWxLogin())return "wx";
					return "yyb";
				}
				return _platformTag;
				}
			set{_platformTag = value;}
		}

		private string _loginType = string.Empty;
		public string LoginType {
			get{return _loginType;}
			set{ _loginType = value;}
		}

		public bool isReLogin;
		public bool isLoginSuccess;
		public string LoginErrorMsg;
		public string isAgreeTermOfUse = "false";
		public string isInvitationKakaoFriendSuccessful=string.Empty;
		public string isInvitationUniteFriendSuccessful=string.Empty;
		public string ShareResultMsg;
		public string isMessageBlocked="false";
		public KakaoFriendInfomation kakaoFriendInfomation = new KakaoFriendInfomation();
		public PhoneInfo phoneInfo = new PhoneInfo();
		public System.Action SwitchUserCallback;
		public string PackageName = "com.norvivo.an.th4399";
		public bool IsFirstRun = false;

		private static PlatformSdkCallbackManager _instance;
		/// <summary>
		/// Created on the first call and kept afterwards, so every receiver and caller shares this
		/// one object.
		/// </summary>
		public static PlatformSdkCallbackManager Instance()
		{
			if(_instance == null)
			{
				_instance = new PlatformSdkCallbackManager();
			}
			return _instance;
		}

		/// <summary>
		/// Replaces the whole table, so calling it again resets every flag to the ten seeded false
		/// entries, including entries that a native report added.
		/// </summary>
		public void InitSupportFunction()
		{

			_supportFunction = new Dictionary<string, bool>();
			_supportFunction.Add(FNSdkSupportFunction.FUNC_hideFloatBar,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_logout,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_showBBS,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_showFloatBar,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_showGameCenter,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_showPlatformExitDialog,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_showUserCenter,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_switchUser,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_showQqSVipPay,false);
			_supportFunction.Add(FNSdkSupportFunction.FUNC_copyClipboardText,false);
		}

		/// <summary>
		/// Expects name/flag pairs joined by UnionAndroidSdkCallback.SeparatorChar; for example
		/// "a&lt;sep&gt;true&lt;sep&gt;b&lt;sep&gt;false" sets a to true and b to false. Only the
		/// exact text "true" counts as supported, and unknown names are added. An odd part count
		/// throws IndexOutOfRangeException on the last read. InitSupportFunction must have run
		/// first.
		/// </summary>
		public void SdkInitSupprotFunction(string msg)
		{
			string[] supportFuncs = msg.Split (UnionAndroidSdkCallback.SeparatorChar);
			for(int i =0;i < supportFuncs.Length;i+=2)
			{
				string functionName = supportFuncs[i];
				string isSupport = supportFuncs[i+1];
				bool supported = isSupport == "true";
				if(_supportFunction.ContainsKey(functionName))
				{
					_supportFunction[functionName] = supported;
				}
				else
				{
					_supportFunction.Add(functionName,supported);
				}
			}
		}

		public bool IsSupportFunction(string functionName)
		{
			// Names that were never seeded or reported read as unsupported instead of throwing.
			if(_supportFunction.ContainsKey(functionName))return _supportFunction[functionName];
			return false;
		}

		/// <summary>
		/// Overwrites every field, so arguments left at their defaults clear values from an earlier
		/// login. LoginType is set before LoginCallBack fires, so PlatformTag is already current
		/// inside the handler.
		/// </summary>
		public void UpdateLoginInfo(string suid,string verifyToken,string platformName="",
		                            string timestamp = "0",string signStr = "",string targetServer="",string platform = "",string loginType = ""){

			loginResult._platformName = platformName;
			loginResult._timestamp = timestamp;
			loginResult._signStr = signStr;
			loginResult._suid = suid;
			loginResult._targetServer = targetServer;
			loginResult._verifyToken = verifyToken;
			loginResult.platform = platform;
			LoginType = loginType;

			if(LoginCallBack != null)LoginCallBack();
		}

		/// <summary>
		/// Touches only the QQ-style fields plus _suid and platform; _verifyToken, _timestamp and
		/// LoginType keep their earlier values.
		/// </summary>
		public void UpdateQQLoginInfo(string uid,string pf,string pfkey,string openid,string openkey,string ip,string payToken,string refreshToken,string platform){
			loginResult._suid = uid;
			loginResult.pf = pf;
			loginResult.pfKey = pfkey;
			loginResult.openid = openid;
			loginResult.openkey = openkey;
			loginResult.ip = ip;
			loginResult.payToken = payToken;
			loginResult.refreshToken = refreshToken;
			loginResult.platform = platform;

			if(LoginCallBack != null)LoginCallBack();
		}

		public bool IsYybPlatform(){
			return int.Parse(PlatformId) == 166;
		}

		public bool IsQqLogin(){
			return LoginType.Equals("1");
		}

		public bool IsWxLogin(){
			return LoginType.Equals("2");
		}
	}
}
