/*
 * Checks how the platform SDK manager routes calls by run mode: Union goes to the FNSdk kit and
 * the other modes to the Android Java object. Each test compares the call names and arguments
 * those fakes record. Host.Start boots the game first. Use then switches the mode and clears both
 * records, so only the calls made after it are compared.
 */
using Assets.Plugins.SDKManager;
using com.game.start;
using UnityEngine;
using Xunit;

public class PlatformSdkTests
{
    /// <summary>
    /// Expected record of Pay below: every argument in order, with the int 10 written as text.
    /// </summary>
    const string PayCall = "Pay(n,d,6,1,10,p,c,s1,r,ri,5,cb)";

    static void Pay()
    {
        Host.Sdk.Pay("n", "d", "6", "1", 10, "p", "c", "s1", "r", "ri", "5", "cb");
    }

    static void Use(SdkRunMode mode)
    {
        Host.Sdk.InitPlatformSdk(mode);
        AndroidJavaObject.calls.Clear();
        FNSdk.calls.Clear();
    }

    /// <summary>
    /// Calls that only some modes pass on; each mode's assertion shows which of them reach its kit
    /// and which are dropped.
    /// </summary>
    static void EnglishAndUnionOnlyCalls()
    {
        Host.Sdk.ShareToFB("t", "d", "u", "i", "l");
        Host.Sdk.LoginToFB();
        Host.Sdk.ShowGoogleGameRank();
        Host.Sdk.YybShowNotice("1");
        Host.Sdk.YybOpenUrl("u");
        Host.Sdk.YybQqLogin();
        Host.Sdk.CopyClipboardText("c", "t");
    }

    [Fact]
    public void EachRunModeReachesItsKit()
    {
        Host.Start("RunModeUnion");
        Use(SdkRunMode.RunModeUnion);
        Host.Sdk.Login();
        EnglishAndUnionOnlyCalls();
        // In Union mode the Facebook and Google calls are dropped, while the Yyb and clipboard
        // calls reach FNSdk.
        Assert.Equal(new[] { "Login()", "YybShowNotice(1)", "YybOpenUrl(u)", "YybQqLogin()", "CopyClipboardText(c,t)" }, FNSdk.calls);
        Assert.Empty(AndroidJavaObject.calls);

        foreach (SdkRunMode mode in new[] { SdkRunMode.RunModeKr, SdkRunMode.RunModeKakao })
        {
            Use(mode);
            Host.Sdk.Login();
            EnglishAndUnionOnlyCalls();
            // Kr and Kakao pass on only Login.
            Assert.Equal(new[] { "Login()" }, AndroidJavaObject.calls);
        }
        foreach (SdkRunMode mode in new[] { SdkRunMode.RunModeEn, SdkRunMode.RunModeDeveloper })
        {
            Use(mode);
            Host.Sdk.Login();
            EnglishAndUnionOnlyCalls();
            // LoginToFB is recorded as UserLoginFB, and the Yyb and clipboard calls are dropped.
            Assert.Equal(new[] { "Login()", "ShareToFB(t,d,u,i,l)", "UserLoginFB()", "ShowGoogleGameRank()" }, AndroidJavaObject.calls);
            Assert.Empty(FNSdk.calls);
        }

        Use(SdkRunMode.RunModeTw);
        Host.Sdk.Login();
        Host.Sdk.SwitchUser();
        EnglishAndUnionOnlyCalls();
        // In Tw mode Login records nothing and SwitchUser becomes ChangeLoginUser_tw.
        Assert.Equal(new[] { "ChangeLoginUser_tw()" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void PayReachesTheKitWithItsValuesAndNothingReportsItPaid()
    {
        Host.Start("RunModeUnion");
        Use(SdkRunMode.RunModeUnion);
        bool paid = false;
        Host.Callbacks.PaySuccess = () => paid = true;
        Pay();
        Assert.Equal(new[] { PayCall }, FNSdk.calls);

        Use(SdkRunMode.RunModeKakao);
        Pay();
        Assert.Equal(new[] { PayCall }, AndroidJavaObject.calls);
        Use(SdkRunMode.RunModeTw);
        Pay();
        // Tw passes only the eighth, third and last arguments, in that order, to PayNew_tw.
        Assert.Equal(new[] { "PayNew_tw(s1,6,cb)" }, AndroidJavaObject.calls);
        // Sending a payment in any of these modes never runs PaySuccess by itself.
        Assert.False(paid);
    }

    [Fact]
    public void ProgressLogsCarryTheirValues()
    {
        Host.Start("RunModeUnion");
        Use(SdkRunMode.RunModeUnion);
        Host.Sdk.UserName = "name";
        Host.Sdk.LogSelectServer("5", "s1", "uid");
        Host.Sdk.LogCreateRole("ri", "role", "s1", "server", "pn", "uid");
        Host.Sdk.LogRoleLevel("6", "s1", "pn", "uid");
        // Union puts UserName where LogSelectServer's uid argument was, and the other two logs
        // drop their last two arguments.
        Assert.Equal(new[] { "LogSelectServer(5,name,s1)", "LogCreateRole(ri,role,s1,server)", "LogRoleLevel(6,s1)" }, FNSdk.calls);

        Use(SdkRunMode.RunModeKr);
        Host.Sdk.LogSelectServer("5", "s1", "uid");
        // Kr keeps the uid after the name.
        Assert.Equal(new[] { "LogSelectServer(5,name,s1,uid)" }, AndroidJavaObject.calls);

        Use(SdkRunMode.RunModeTw);
        Host.Sdk.LogSelectServer("5", "s1", "uid");
        Host.Sdk.LogCreateRole("ri", "role", "s1", "server", "pn", "uid");
        Host.Sdk.LogRoleLevel("6", "s1", "pn", "uid");
        Host.Sdk.LogEnterGame("ri", "role", "6", "s1", "server");
        // Tw maps three of the logs to _tw calls with fewer arguments and records nothing for
        // LogEnterGame.
        Assert.Equal(new[] { "LoginServerLog_tw(s1)", "CreateRoleLog_tw(role,s1)", "RoleLevelLog_tw(6,s1)" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void SupportListSetsTheSupportFlags()
    {
        Host.Start("RunModeUnion");
        // Booting in Union mode asks the kit for its support list.
        Assert.Equal(new[] { "InitSupportFuncCallBackUnity()" }, FNSdk.calls);
        char s = UnionAndroidSdkCallback.SeparatorChar;
        // Arrives the way a native message would: target object, method, then name and value pairs
        // joined by SeparatorChar.
        Program.UnitySendMessage("UnionAndroidSdkCallback SupportFunction " + string.Join(s,
            "FUNC_logout", "true", "FUNC_showBBS", "false", "FUNC_new", "true", "FUNC_switchUser", "True"));

        Assert.True(Host.Callbacks.IsSupportFunction(FNSdkSupportFunction.FUNC_logout));
        Assert.True(Host.Callbacks.IsSupportFunction("FUNC_new"));
        Assert.False(Host.Callbacks.IsSupportFunction(FNSdkSupportFunction.FUNC_showBBS));
        // Only the exact lowercase "true" sets a flag, so "True" leaves FUNC_switchUser off; names
        // never listed read false.
        Assert.False(Host.Callbacks.IsSupportFunction(FNSdkSupportFunction.FUNC_switchUser));
        Assert.False(Host.Callbacks.IsSupportFunction("FUNC_never"));

        // InitSupportFunction turns every flag back off.
        Host.Callbacks.InitSupportFunction();
        Assert.False(Host.Callbacks.IsSupportFunction(FNSdkSupportFunction.FUNC_logout));
        Assert.False(Host.Callbacks.IsSupportFunction("FUNC_new"));
    }
}
