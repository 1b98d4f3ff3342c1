/*
 * Sends every game-side SDK request to one IPlatformSdk implementation, chosen once by run mode
 * and held on a shared facade created on first use. InitPlatformSdk must run before any forwarding
 * method, because each one dereferences _platformSdk without a check. Most methods pass their
 * arguments straight through. A few call a differently named member, and LogSelectServer adds the
 * stored UserName. The region-specific methods at the end cast to a concrete class and do nothing
 * when a different implementation is active.
 */
using UnityEngine;
using Assets.Plugins.SDKManager.Korea.Kakao;
using com.game.start;

namespace Assets.Plugins.SDKManager
{
    public class PlatformSdkManager
    {
        private static PlatformSdkManager _instance;
        private IPlatformSdk _platformSdk;

        /// <summary>
        /// LogSelectServer passes this as the platform's userName argument; it stays empty unless a
        /// caller assigns it.
        /// </summary>
        public string UserName = string.Empty;

        /// <summary>
        /// Created on the first call; the chosen implementation lives on this shared instance for
        /// later calls.
        /// </summary>
        public static PlatformSdkManager Instance()
        {
            if (_instance == null)
                _instance = new PlatformSdkManager();

            return _instance;
        }

        /// <summary>
        /// Modes not listed fall back to EnAndroidSdk, the same class RunModeEn selects. Calling
        /// this again replaces the implementation and drops any state the previous one held, such
        /// as TwAndroidSdk's cached native bridge.
        /// </summary>
        public void InitPlatformSdk(SdkRunMode runMode)
        {
            switch (runMode)
            {
                case SdkRunMode.RunModeUnion:
                    _platformSdk = new UnionAndroidSdk();
                    break;

                case SdkRunMode.RunModeTw:
                    _platformSdk = new TwAndroidSdk();
                    break;
                case SdkRunMode.RunModeKr:
                    _platformSdk = new KrAnroidSdk();
                    break;
                case SdkRunMode.RunModeKakao:
                    _platformSdk = new KakaoAnroidSdk();
                    break;
                case SdkRunMode.RunModeEn:
                    _platformSdk = new EnAndroidSdk();
                    break;
                default:
                    _platformSdk = new EnAndroidSdk();
                    break;
            }
        }

		/// <summary>
		/// Empty; the implementation's Init is reached only through InitSDK.
		/// </summary>
		public void Init()
		{
		}
		
		public void InitSDK()
		{
			_platformSdk.Init();
		}
		
		public void Login()
		{
			_platformSdk.Login();
		}
		
		public void Logout()
		{
			_platformSdk.Logout();
		}
		
		public void Pay(string productName,
		                string productDesc,
		                string price,
		                string productCount,
		                int rate,
		                string productId,
		                string coinName,
		                string serverId,
		                string roleName,
		                string roleId,
		                string level,
		                string callbackInfo)
		{
			// Logs three of the twelve arguments, then passes all twelve through unchanged and in
			// the same order.
			Debug.Log("callbackInfo：" + callbackInfo + " roleId:"+roleId+"  productId:"+productId);
			_platformSdk.Pay(productName,
			               productDesc,
			               price,
			               productCount,
			               rate,
			               productId,
			               coinName,
			               serverId,
			               roleName,
			               roleId,
			               level,
			               callbackInfo);
		}

		public void ShowUserCenter()
		{
			_platformSdk.ShowUserCenter();
		}
		
		public void ShowTermOfUse()
		{
			_platformSdk.ShowTermOfUse();
		}

		
		public void ShowGameCenter()
		{
			_platformSdk.ShowGameCenter();
		}
		
		public void ShowBBS()
		{
			_platformSdk.ShowBBS();
		}

		public void ShowExitDialog()
		{
			_platformSdk.ShowExitDialog();
		}
		
		public void ShowFloatBar()
		{
			_platformSdk.ShowFloatBar();
		}

		public void HideFloatBar()
		{
			_platformSdk.HideFloatBar();
		}


		public void SwitchUser()
		{
			_platformSdk.SwitchUser();	
		}

		
		public void ReleaseSDKAndExitApp()
		{
			_platformSdk.ReleaseSDKAndExitApp();
		}

		public void CheckUpdate()
		{
			_platformSdk.CheckUpdate();
		}
		public void LoginVerifyback(string userId)
		{
			_platformSdk.LoginVerifyback(userId);
		}

		public void LogLoginFinish(string userId)
		{
			_platformSdk.LogLoginFinish(userId);
		}
		
		public void LogSelectServer(string roleLevel, string serverId, string uid)
		{
			// Inserts UserName as the second argument. For example,
			// LogSelectServer("10","s1","u7") becomes LogSelectServer("10", UserName, "s1", "u7")
			// on the implementation.
			_platformSdk.LogSelectServer(roleLevel, UserName, serverId, uid);
		}
		
		public void LogCreateRole(string roleId, string roleName, string serverId,string serverName, string platformName, string uid)
		{
			_platformSdk.LogCreateRole(roleId, roleName, serverId, serverName, platformName, uid);
		}
		
		public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
		{
			_platformSdk.LogEnterGame(roleId, roleName, roleLevel, serverId, serverName);
		}
		
		public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
		{
			_platformSdk.LogRoleLevel(roleLevel, serverId, platformName, suid);
		}

		public void InitSupportFuncCallBackUnity()
		{
			_platformSdk.InitSupportFuncCallBackUnity();
		}

		public void CustomerService()
		{
			_platformSdk.CustomerService();
		}

		/// <summary>
		/// Here and in ShowBannerAds and EntertainFriend the target member has a different name
		/// (WebSite, BannerAds, EntertianFriend), which matters when searching the implementations.
		/// </summary>
		public void OpenWebSite(string url)
		{
			_platformSdk.WebSite(url);
		}

		public void ShowBannerAds()
		{
			_platformSdk.BannerAds();
		}

		public void ActivityOpenLog()
		{
			_platformSdk.ActivityOpenLog();
		}

		public void OpenLoginBeforeLog(){
			_platformSdk.OpenLoginBeforeLog();
		}

		public void NetworkType(){
			_platformSdk.NetworkType();
		}

		public void Operator(){
			_platformSdk.Operator();
		}

		public void CleanCustomerLogin(){
			_platformSdk.CleanCustomerLogin();
		}

		public void IsAgreeTermsOfUse(){
			_platformSdk.IsAgreeTermsOfUse();
		}

		public void LoginTheGame(){
			_platformSdk.LoginTheGame();
		}

		public void LocalUser(){
			_platformSdk.LocalUser();
		}

		public void EntertainFriend(string friendId,string imgUrl){
			_platformSdk.EntertianFriend(friendId,imgUrl);
		}

		public void ShowAssistant(string serverId){
			_platformSdk.ShowAssistant(serverId);
		}

		public void MessageBlockDialog(){
			_platformSdk.MessageBlockDialog();
		}


		/// <summary>
		/// Unlike the cast-based methods below, the two share methods go through the interface, so
		/// every implementation receives them; TwAndroidSdk's versions are empty.
		/// </summary>
		public void YybShare(string title,string desc,string url,string imgUrl,byte[] imgData,bool isShowQqShare){
			_platformSdk.YybShare(title,desc,url,imgUrl,imgData,isShowQqShare);
		}

		public void YybShareWithPhoto(string title,string desc,string url,string imgUrl,string imgPath,bool isShowQqShare){
			_platformSdk.YybShareWithPhoto(title,desc,url,imgUrl,imgPath,isShowQqShare);
		}

		public void YybShowNotice(string sceneId){
			// The as-cast yields null for any other implementation, so this method and the next
			// five do nothing unless InitPlatformSdk chose RunModeUnion.
			UnionAndroidSdk sdk = _platformSdk as UnionAndroidSdk;
			if(sdk != null){
				sdk.YybShowNotice(sceneId);
			}
		}

		public void YybOpenUrl(string url){
			UnionAndroidSdk sdk = _platformSdk as UnionAndroidSdk;
			if(sdk != null){
				sdk.YybOpenUrl(url);
			}
		}

		public void YybWxLogin(){
			UnionAndroidSdk sdk = _platformSdk as UnionAndroidSdk;
			if(sdk != null){
				sdk.YybWxLogin();
			}
		}

		public void YybQqLogin(){
			UnionAndroidSdk sdk = _platformSdk as UnionAndroidSdk;
			if(sdk != null){
				sdk.YybQqLogin();
			}
		}

		public void SetBuglyUserId(string userId){
			UnionAndroidSdk sdk = _platformSdk as UnionAndroidSdk;
			if(sdk != null){
				sdk.SetBuglyUserId(userId);
			}
		}

		public void CopyClipboardText(string copyTextStr,string tipStr){
			UnionAndroidSdk sdk = _platformSdk as UnionAndroidSdk;
			if(sdk != null){
				sdk.CopyClipboardText(copyTextStr,tipStr);
			}
		}


		public void ShareToFB(string title,string desc,string url,string inviteCode,string link){
			// Same pattern for the FB and ranking calls: they act only when an EnAndroidSdk is
			// active, whether RunModeEn or the default branch chose it.
			EnAndroidSdk sdk = _platformSdk as EnAndroidSdk;
			if(sdk != null){
				sdk.ShareToFB(title,desc,url,inviteCode,link);
			}
		}

		public void LoginToFB(){
			EnAndroidSdk sdk = _platformSdk as EnAndroidSdk;
			if(sdk != null){
				sdk.UserLoginFB();
			}
		}

		public void ShowGoogleGameRank(){
			EnAndroidSdk sdk = _platformSdk as EnAndroidSdk;
			if(sdk != null){
				sdk.ShowGoogleGameRank();
			}
		}
    }
}
