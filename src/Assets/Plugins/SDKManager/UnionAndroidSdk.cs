// 首发版
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
	public class UnionAndroidSdk : IPlatformSdk
	{
		public UnionAndroidSdk ()
		{
		}
		
		/// <summary>
		/// Init makes no call; most other non-empty members forward to the FNSdk.Instance()
		/// singleton.
		/// </summary>
		public void Init()
		{
		}
		
		/// <summary>
		/// These calls return void, so the outcome of a login, logout or dialog cannot come back
		/// through them.
		/// </summary>
		public void Login()
		{
			FNSdk.Instance().Login();
		}
		
		public void Logout()
		{
			FNSdk.Instance().Logout();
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
			// All twelve arguments pass through unchanged and in the same order.
			FNSdk.Instance().Pay(productName,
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
			FNSdk.Instance().ShowUserCenter();
		}

		public void ShowGameCenter()
		{
			FNSdk.Instance().ShowGameCenter();
		}
		
		public void ShowBBS()
		{
			FNSdk.Instance().ShowBBS();
		}
	
		public void ShowExitDialog()
		{
			FNSdk.Instance().ShowExitDialog();
		}
		
		public void ShowFloatBar()
		{
			FNSdk.Instance().ShowFloatBar();
		}

		public void HideFloatBar()
		{
			FNSdk.Instance().HideFloatBar();
		}

		public void SwitchUser()
		{
			FNSdk.Instance().SwitchUser();
		}
		
		public void ReleaseSDKAndExitApp()
		{
			FNSdk.Instance().ReleaseSDKAndExitApp();
		}
		
		public void LoginVerifyback(string userId)
		{
			FNSdk.Instance().LoginVerifyback(userId);
		}

		public void CheckUpdate()
		{
			FNSdk.Instance().CheckUpdate();
		}
		/// <summary>
		/// YybShare passes the image as bytes in memory, while YybShareWithPhoto passes a file path
		/// instead.
		/// </summary>
		public void YybShare(string title,string desc,string url,string imgUrl,byte[] imgData,bool isShowQqShare){
			FNSdk.Instance().YybShare(title,desc,url,imgUrl,imgData,isShowQqShare);
		}
		
		public void YybShareWithPhoto(string title,string desc,string url,string imgUrl,string imgPath,bool isShowQqShare){
			FNSdk.Instance().YybShareWithPhoto(title,desc,url,imgUrl,imgPath,isShowQqShare);
		}
		
		/// <summary>
		/// PlatformSdkManager reaches this method and the Yyb, user-id and clipboard methods below
		/// by casting to this class, so they run only when InitPlatformSdk chose RunModeUnion.
		/// </summary>
		public void YybShowNotice(string sceneId){
			FNSdk.Instance().YybShowNotice(sceneId);
		}
		
		public void YybOpenUrl(string url){
			FNSdk.Instance().YybOpenUrl(url);
			
		}

		public void YybWxLogin(){
			FNSdk.Instance().YybWxLogin();
		}

		public void YybQqLogin(){
			FNSdk.Instance().YybQqLogin();
		}

		public void SetBuglyUserId(string userId){
			FNSdk.Instance().SetBuglyUserId(userId);
		}
		
		public void LogLoginFinish(string userId)
		{
			FNSdk.Instance().LogLoginFinish(userId);
		}

		public void LogSelectServer(string roleLevel, string userName, string serverId, string uid)
		{
			// uid is dropped; userName is the PlatformSdkManager.UserName value inserted by the
			// facade.
			FNSdk.Instance().LogSelectServer(roleLevel, userName, serverId);
		}
		
		public void LogCreateRole(string roleId, string roleName, string serverId,string serverName, string platformName, string uid)
		{
			// platformName and uid are dropped.
			FNSdk.Instance().LogCreateRole(roleId, roleName, serverId, serverName);
		}
		
		public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
		{
			FNSdk.Instance().LogEnterGame(roleId, roleName, roleLevel, serverId, serverName);
		}
		
		public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
		{
			// Only roleLevel and serverId are forwarded.
			FNSdk.Instance().LogRoleLevel(roleLevel, serverId);
		}
		
		/// <summary>
		/// Empty here, so unlike TwAndroidSdk this class has no generic native-call path.
		/// </summary>
		public void CallNativeFunction(string functionName, params object[] args)
		{
		}
		
		public void InitSupportFuncCallBackUnity()
		{
			FNSdk.Instance().InitSupportFuncCallBackUnity();
		}
		
		/// <summary>
		/// This member and the ones below, except CopyClipboardText, make no call, so the matching
		/// PlatformSdkManager methods do nothing for this build.
		/// </summary>
		public void ShowTermOfUse()
		{
		}

		//客服
		public void CustomerService(){
		}
		
		//富文本H5
		public void WebSite(string str){
		}
		
		//横幅广告
		public void BannerAds(){
		}


		public void EntertianFriend(string txt,string imgUrl){
		}
		//活动尝试进入
		public void ActivityOpenLog(){
		}
		//打开第二次弹框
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
			FNSdk.Instance().CopyClipboardText(copyTextStr,tipStr);
		}
	}
}
