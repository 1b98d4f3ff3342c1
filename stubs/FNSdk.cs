// Stand-in for the union sign-in and pay SDK: each call is recorded with its arguments and logged.
// It answers nothing, so no login or payment succeeds through it.
using System.Collections.Generic;
using UnityEngine;

public class FNSdk
{
    private static FNSdk _instance;

    /// <summary>Each call made, as "Method(arg1,arg2,...)".</summary>
    public static readonly List<string> calls = new List<string>();

    public static FNSdk Instance()
    {
        if (_instance == null)
            _instance = new FNSdk();
        return _instance;
    }

    private void Record(string methodName, params object[] args)
    {
        string call = methodName + "(" + string.Join(",", args) + ")";
        calls.Add(call);
        Debug.Log("FNSdk: " + call);
    }

    public void Login() { Record("Login"); }
    public void Logout() { Record("Logout"); }

    public void Pay(string productName, string productDesc, string price, string productCount, int rate,
        string productId, string coinName, string serverId, string roleName, string roleId, string level,
        string callbackInfo)
    {
        Record("Pay", productName, productDesc, price, productCount, rate, productId, coinName, serverId,
            roleName, roleId, level, callbackInfo);
    }

    public void ShowUserCenter() { Record("ShowUserCenter"); }
    public void ShowGameCenter() { Record("ShowGameCenter"); }
    public void ShowBBS() { Record("ShowBBS"); }
    public void ShowExitDialog() { Record("ShowExitDialog"); }
    public void ShowFloatBar() { Record("ShowFloatBar"); }
    public void HideFloatBar() { Record("HideFloatBar"); }
    public void SwitchUser() { Record("SwitchUser"); }
    public void ReleaseSDKAndExitApp() { Record("ReleaseSDKAndExitApp"); }
    public void LoginVerifyback(string userId) { Record("LoginVerifyback", userId); }
    public void CheckUpdate() { Record("CheckUpdate"); }

    public void YybShare(string title, string desc, string url, string imgUrl, byte[] imgData, bool isShowQqShare)
    {
        Record("YybShare", title, desc, url, imgUrl, imgData, isShowQqShare);
    }

    public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
    {
        Record("YybShareWithPhoto", title, desc, url, imgUrl, imgPath, isShowQqShare);
    }

    public void YybShowNotice(string sceneId) { Record("YybShowNotice", sceneId); }
    public void YybOpenUrl(string url) { Record("YybOpenUrl", url); }
    public void YybWxLogin() { Record("YybWxLogin"); }
    public void YybQqLogin() { Record("YybQqLogin"); }
    public void SetBuglyUserId(string userId) { Record("SetBuglyUserId", userId); }
    public void LogLoginFinish(string userId) { Record("LogLoginFinish", userId); }

    public void LogSelectServer(string roleLevel, string userName, string serverId)
    {
        Record("LogSelectServer", roleLevel, userName, serverId);
    }

    public void LogCreateRole(string roleId, string roleName, string serverId, string serverName)
    {
        Record("LogCreateRole", roleId, roleName, serverId, serverName);
    }

    public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
    {
        Record("LogEnterGame", roleId, roleName, roleLevel, serverId, serverName);
    }

    public void LogRoleLevel(string roleLevel, string serverId) { Record("LogRoleLevel", roleLevel, serverId); }
    public void InitSupportFuncCallBackUnity() { Record("InitSupportFuncCallBackUnity"); }
    public void CopyClipboardText(string copyTextStr, string tipStr) { Record("CopyClipboardText", copyTextStr, tipStr); }
}

/// <summary>The names of the functions the union SDK reports as supported or not.</summary>
public static class FNSdkSupportFunction
{
    public const string FUNC_hideFloatBar = "FUNC_hideFloatBar";
    public const string FUNC_logout = "FUNC_logout";
    public const string FUNC_showBBS = "FUNC_showBBS";
    public const string FUNC_showFloatBar = "FUNC_showFloatBar";
    public const string FUNC_showGameCenter = "FUNC_showGameCenter";
    public const string FUNC_showPlatformExitDialog = "FUNC_showPlatformExitDialog";
    public const string FUNC_showUserCenter = "FUNC_showUserCenter";
    public const string FUNC_switchUser = "FUNC_switchUser";
    public const string FUNC_showQqSVipPay = "FUNC_showQqSVipPay";
    public const string FUNC_copyClipboardText = "FUNC_copyClipboardText";
}
