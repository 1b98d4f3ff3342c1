/*
 * Each test starts the game through Host.Start with a run mode name, then feeds
 * Program.UnitySendMessage lines shaped like the Android side's answers. It then checks what
 * Host.Callbacks holds afterwards. Tests install their own delegates on the callback manager to
 * count or capture calls. They step through related answers in order, so later assertions depend
 * on state the earlier lines left, such as the login result and isReLogin.
 */
using System.IO;
using Assets.Plugins.SDKManager;
using com.game.start;
using UnityEngine;
using Xunit;

public class CallbackTests
{
    static PlatformSdkCallbackManager.PlatformLoginResult Login { get { return Host.Callbacks.loginResult; } }

    [Fact]
    public void TaiwanLoginAnswersSetTheLoginResult()
    {
        Host.Start("RunModeTw");
        string seenSuid = null;
        int relogins = 0, paid = 0;
        Host.Callbacks.LoginCallBack = () => seenSuid = Login._suid;
        Host.Callbacks.ReLoginCallback = () => relogins++;
        Host.Callbacks.PaySuccess = () => paid++;

        // The Taiwan answer orders its fields as platform name, timestamp, sign, suid, target
        // server and token, which the assert below maps one by one; LoginCallBack already sees the
        // new suid when it runs.
        Program.UnitySendMessage("TwAndroidSdkCallback LoginComplete tw,1700000000,sign,10001,s1,token");
        Assert.Equal("10001", seenSuid);
        Assert.Equal(new[] { "tw", "1700000000", "sign", "10001", "s1", "token" },
            new[] { Login._platformName, Login._timestamp, Login._signStr, Login._suid, Login._targetServer, Login._verifyToken });
        Assert.Equal(1, Login.result);

        Host.Callbacks.isReLogin = true;
        // With isReLogin set, an error answer gives result 3, prefixes the message, clears the
        // flag and runs ReLoginCallback once.
        Program.UnitySendMessage("TwAndroidSdkCallback LoginError bad");
        Assert.Equal(3, Login.result);
        Assert.Equal("登陆错误：bad", Login.msg);
        Assert.False(Host.Callbacks.isReLogin);
        Assert.Equal(1, relogins);

        Host.Callbacks.isReLogin = true;
        Program.UnitySendMessage("TwAndroidSdkCallback LoginException boom");
        Assert.Equal("登陆发生异常：boom", Login.msg);
        Assert.Equal(2, relogins);

        Host.Callbacks.isReLogin = true;
        // A cancel leaves result at 3 from the earlier answer and keeps isReLogin true, so no
        // relogin is counted.
        Program.UnitySendMessage("TwAndroidSdkCallback LoginCancel x");
        Assert.Equal(3, Login.result);
        Assert.True(Host.Callbacks.isReLogin);

        Program.UnitySendMessage("TwAndroidSdkCallback PaySuccess ok");
        Assert.Equal(1, paid);
    }

    /// <summary>
    /// Each row gives an answer name, the expected result code and the expected message; only
    /// NotNewVersion leaves the message null, and only CancelForceUpdate is expected to request
    /// quitting.
    /// </summary>
    [Theory]
    [InlineData("NotNewVersion", 1, null)]
    [InlineData("NotSDCard", 3, "没有SD卡")]
    [InlineData("CancelForceUpdate", 3, "用户取消强制更新,退出游戏")]
    [InlineData("CancelNormalUpdate", 2, "用户取消普通更新")]
    [InlineData("CheckVersionFailure", 2, "新版本检测失败")]
    [InlineData("NetWorkError", 3, "网络链接错误")]
    [InlineData("VelmetraException", 3, "更新发生异常")]
    public void TaiwanUpdateCheckAnswersSetTheUpdateResult(string answer, int result, string msg)
    {
        Host.Start("RunModeTw");
        Program.UnitySendMessage("TwAndroidSdkCallback " + answer + " x");
        Assert.Equal(result, Host.Callbacks.updateResult.Result);
        Assert.Equal(msg, Host.Callbacks.updateResult.Msg);
        Assert.Equal(answer == "CancelForceUpdate", Application.quitRequested);
    }

    [Fact]
    public void TencentAnswersSetTheLoginResultAndRunMode()
    {
        Host.Start("RunModeUnion");
        int calls = 0;
        Host.Callbacks.LoginCallBack = () => calls++;
        // Nine comma-separated fields in the order the assert lists; the last one, platform "6",
        // switches AppStart.RunMode to RunModeWeiXin.
        Program.UnitySendMessage("TencentAndroidSdkCallback LoginTencentComplete u1,pf,pfkey,oid,okey,1.2.3.4,pt,rt,6");
        Assert.Equal(new[] { "u1", "pf", "pfkey", "oid", "okey", "1.2.3.4", "pt", "rt", "6" },
            new[] { Login._suid, Login.pf, Login.pfKey, Login.openid, Login.openkey, Login.ip, Login.payToken, Login.refreshToken, Login.platform });
        Assert.Equal(1, Login.result);
        Assert.True(Host.Callbacks.isLoginSuccess);
        Assert.Equal(1, calls);
        Assert.Equal(SdkRunMode.RunModeWeiXin, AppStart.RunMode);

        // More platform codes paired with the run mode each should select: 5 gives ShouQ, 8 gives
        // Guest, and both 10 and 7 give En.
        foreach (string[] platform in new[] { new[] { "5", "RunModeShouQ" }, new[] { "8", "RunModeGuest" }, new[] { "10", "RunModeEn" }, new[] { "7", "RunModeEn" } })
        {
            Program.UnitySendMessage("TencentAndroidSdkCallback LoginTencentComplete u,p,k,o,k,i,t,r," + platform[0]);
            Assert.Equal(platform[1], AppStart.RunMode.ToString());
        }

        string failed = null;
        Host.Callbacks.LoginFailCallBack = () => failed = Host.Callbacks.LoginErrorMsg;
        Program.UnitySendMessage("TencentAndroidSdkCallback LoginTencentFail no");
        Assert.Equal("no", failed);

        Program.UnitySendMessage("TencentAndroidSdkCallback SetPictureUrl http://face");
        Program.UnitySendMessage("TencentAndroidSdkCallback SetNickName nick");
        Assert.Equal("http://face", Login.faceUrl);
        Assert.Equal("nick", Login.nickName);

        // A real temporary file is named as the last shared image, so the test can check that
        // ShareResult deletes it.
        string image = Path.GetTempFileName();
        GameObject.Find("TencentAndroidSdkCallback").GetComponent<TencentAndroidSdkCallback>().lastShareImgPath = image;
        string shared = null;
        Host.Callbacks.ShareCallBack = () => shared = Host.Callbacks.ShareResultMsg;
        Program.UnitySendMessage("TencentAndroidSdkCallback ShareResult done");
        Assert.Equal("done", shared);
        Assert.False(File.Exists(image));
    }

    [Fact]
    public void UnionAnswersSetPlatformTagAndReachTheirDelegates()
    {
        Host.Start("RunModeUnion");
        int logins = 0, switches = 0;
        string shared = null;
        Host.Callbacks.LoginCallBack = () => logins++;
        Host.Callbacks.SwitchUserCallback = () => switches++;
        Host.Callbacks.YybShareCallBack = () => shared = Host.Callbacks.ShareResultMsg;
        Host.Callbacks.PlatformTag = "set";

        foreach (string[] login in new[] { new[] { "1", "qq" }, new[] { "2", "wx" }, new[] { "3", "yyb" } })
        {
            // Fields are joined with '|' in UnionAndroidSdkCallback's order; the eighth, the login
            // type, picks the tag: 1 gives qq, 2 gives wx and 3 gives yyb.
            Program.UnitySendMessage("UnionAndroidSdkCallback LoginComplete " + string.Join(UnionAndroidSdkCallback.SeparatorChar,
                "10002", "tok", "union", "0", "sign", "s1", "p", login[0]));
            Assert.Equal(login[1], Host.Callbacks.PlatformTag);
        }
        Assert.Equal(3, logins);
        // These hold the last of the three logins, hence LoginType "3".
        Assert.Equal(new[] { "10002", "tok", "union", "0", "sign", "s1", "p", "3" },
            new[] { Login._suid, Login._verifyToken, Login._platformName, Login._timestamp, Login._signStr, Login._targetServer, Login.platform, Host.Callbacks.LoginType });
        Assert.Equal(1, Login.result);
        // Once PlatformId is "1", PlatformTag reads back "set", the value assigned before the
        // logins, not the "yyb" the last login gave.
        Host.Callbacks.PlatformId = "1";
        Assert.Equal("set", Host.Callbacks.PlatformTag);

        Program.UnitySendMessage("UnionAndroidSdkCallback SwitchUser x");
        Program.UnitySendMessage("UnionAndroidSdkCallback YybShareResult ok");
        Assert.Equal(1, switches);
        Assert.Equal("ok", shared);
    }
}
