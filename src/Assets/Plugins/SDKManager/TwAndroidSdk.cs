// 台湾版
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
	public class TwAndroidSdk : IPlatformSdk
	{
		/// <summary>
		/// Created on the first CallNativeFunction and reused for every later call on this
		/// instance.
		/// </summary>
		private AndroidSdkBase _androidSdkBase;
		
		public TwAndroidSdk ()
		{
		}

		public void Init ()
		{
		}

		/// <summary>
		/// Init and Login, like the other empty members below, make no native call for this build,
		/// so PlatformSdkManager calls that reach them have no effect.
		/// </summary>
		public void Login()
		{
		}

		public void Logout()
		{
			CallNativeFunction("logout");
		}
			
		public void ShowAssistant(string serverId){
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
			// Sends only serverId, price and callbackInfo, in that order; the other nine arguments
			// are ignored.
			CallNativeFunction("PayNew_tw", serverId, price, callbackInfo);
		}
		
		public void ShowUserCenter()
		{
		}

		public void ShowGameCenter()
		{
		}
		
		public void ShowBBS()
		{
		}
	
		public void ShowExitDialog()
		{
		}
		
		public void ShowFloatBar()
		{
		}
		
		public void HideFloatBar()
		{
		}

		public void SwitchUser()
		{
			CallNativeFunction("ChangeLoginUser_tw");	
		}
		
		public void ReleaseSDKAndExitApp()
		{
		}

		public void LoginVerifyback(string userId)
		{
		}

		public void CheckUpdate()
		{
		}
		
		public void YybShare(string title,string desc,string url,string imgUrl,byte[] imgData,bool isShowQqShare){
		}
		
		public void YybShareWithPhoto(string title,string desc,string url,string imgUrl,string imgPath,bool isShowQqShare)
		{
		}

		public void LogLoginFinish(string userId)
		{
		}

		public void LogSelectServer(string roleLevel, string userName, string serverId, string suid)
		{
			// Sends serverId alone; roleLevel, userName and suid are dropped.
			CallNativeFunction("LoginServerLog_tw", serverId);
		}

		public void LogCreateRole(string roleId, string roleName, string serverId,string serverName, string platformName, string suid)
		{
			// Sends roleName and then serverId; roleId, serverName, platformName and suid are
			// dropped.
			CallNativeFunction("CreateRoleLog_tw", roleName, serverId);
		}

		public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
		{
			// 暂时不用
		}

		public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
		{
			// Sends roleLevel and then serverId; platformName and suid are dropped.
			CallNativeFunction("RoleLevelLog_tw", roleLevel, serverId);
		}
		
		
		/// <summary>
		/// Every native call in this class is a function name plus positional arguments, passed on
		/// unchanged to AndroidSdkBase.CallAndroidFunction. The method is public, so callers can
		/// also send names that no interface member covers.
		/// </summary>
		public void CallNativeFunction(string functionName, params object[] args)
		{
			if (_androidSdkBase == null)
				_androidSdkBase = new AndroidSdkBase();
			
			_androidSdkBase.CallAndroidFunction(functionName, args);
		}
		
		public void InitSupportFuncCallBackUnity()
		{
		}

		public void ShowTermOfUse()
		{
		}

		public void CustomerService(){
		}
			
		public void WebSite(string str){
		}
			
		public void BannerAds(){
		}

		public void EntertianFriend(string txt,string imgUrl){
		}
			
		public void ActivityOpenLog(){
		}
			
		public void OpenLoginBeforeLog(){
		}
			
		public void NetworkType(){
		}
			
		public void Operator(){
		}
			
		public void CleanCustomerLogin(){
		}
			
		public void IsAgreeTermsOfUse(){
		}
			
		public void LoginTheGame(){
		}
			
		public void LocalUser(){
		}

		public void MessageBlockDialog(){
		}

		public void TermsOfUse(){
		}

		public void FriendList(){
		}
		
		public void SendLinkMessage(string userId){
		}
		
		public void UnRegister(){
		}
		
		public void CopyClipboardText(string copyTextStr,string tipStr){
		}
	}
}
