namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// Each platform channel implements this interface. Pay takes most of its values as strings,
    /// and rate is an integer ratio.
    /// </summary>
    public interface IPlatformSdk
    {
        void Init();
        void Login();
        void Logout();
        void Pay(string productName,    //商品名
            string productDesc,         //商品描述
            string price,               //价格
            string productCount,        // 数量
            int rate,                   //比例
            string productId,       //商品id
            string coinName,       //虚拟币名字
            string serverId,           //服务器id   
            string roleName,       //role名字    
            string roleId,            //角色id
            string level,           //等级
            string callbackInfo);            //商家自定义信息

        void ShowUserCenter();
         void ShowGameCenter();
         void ShowBBS();
         void ShowExitDialog();
         void ShowFloatBar();
         void HideFloatBar();
         void SwitchUser();
         void ReleaseSDKAndExitApp();
         void LoginVerifyback(string userId);
         void CheckUpdate();

        #region 分享

        /// <summary>
        /// 把截图传到jar进行分享
        /// </summary>
        void YybShare(string title, string desc, string url, string imgUrl, byte[] wxImgData, bool isShowQqShare);

        /// <summary>
        /// 根据传入的图片路径调用原生的分享接口
        /// </summary>
        void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare);
        #endregion

        #region 统计度量
        /// <summary>
        /// 用户登录
        /// </summary>
        void LogLoginFinish(string userId);

        /// <summary>
        /// 选择服务器
        /// </summary>
        /// <param name="roleLevel">玩家等级</param>
        /// <param name="userName">用户名称</param>
        /// <param name="serverId">服务器ID</param>
        /// <param name="uid">唯一标识符</param>
        void LogSelectServer(string roleLevel, string userName, string serverId, string uid);
        /// <summary>
        /// 创建角色
        /// </summary>
        /// <param name="roleId">玩家角色ID</param>
        /// <param name="roleName">玩家角色名称</param>
        /// <param name="serverId">服务器ID</param>
        /// <param name="serverName">服务器名称</param>
        /// <param name="uid">唯一标识符</param>
        void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string uid);
        /// <summary>
        /// 记录玩家等级变化
        /// </summary>
        /// <param name="roleLevel">当前等级</param>
        /// <param name="serverId">服务器ID</param>
        /// <param name="suid">唯一标识符</param>
        void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid);

        /// <summary>
        ///  进入游戏
        /// </summary>
        /// <param name="roleId">玩家角色ID</param>
        /// <param name="roleName">玩家角色名称</param>
        /// <param name="roleLevel">玩家等级</param>
        /// <param name="serverId">服务器ID</param>
        /// <param name="serverName">服务器名</param>
        void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName);
        #endregion

        #region 通用接口
        /// <summary>
        ///  向Native传送调用方法
        /// </summary>
        void CallNativeFunction(string functionName, params object[] args);

        /// <summary>
        /// 注册jar中需要调用方法的回调
        /// </summary>
        void InitSupportFuncCallBackUnity();
        #endregion

        #region 与渠道相关方法

        //使用条款
        void ShowTermOfUse();

        //在线客服
        void CustomerService();

        //打开网址
        void WebSite(string str);

        /// <summary>
        /// Channel-specific calls; implementations with no such feature can leave them empty.
        /// </summary>
        void BannerAds();

        void EntertianFriend(string txt, string imgUrl);

        //游戏AppActivity启动时调用
        void ActivityOpenLog();

        void OpenLoginBeforeLog();

        void NetworkType();

        //运营商
        void Operator();

        /// <summary>
        /// 小米平台，清除上一窗口登录时产生的信息
        /// </summary>
        void CleanCustomerLogin();

        void IsAgreeTermsOfUse();

        void LoginTheGame();

        void LocalUser();

        void MessageBlockDialog();

        void FriendList();

        void SendLinkMessage(string userId);

        void UnRegister();

        /// <summary>
        /// 复制内容到剪切板
        /// </summary>
        void CopyClipboardText(string copyTextStr, string tipStr);

        void ShowAssistant(string serverId);
        #endregion
    }
}
