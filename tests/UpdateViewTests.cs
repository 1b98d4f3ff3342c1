/*
 * Drives the loading view that Host.Start opens: which parts show, the logo chosen, the labels for
 * version, size and download progress, Escape quitting, and the chest buttons that set the model's
 * State. Every test starts a fresh game, so UpdateView.Instance refers to that game's view. Shown
 * and Host.View find parts under center/offset.
 */
using Assets.Plugins;
using Assets.Plugins.SDKManager;
using com.game.start;
using UnityEngine;
using Xunit;

public class UpdateViewTests
{
    /// <summary>
    /// Reads the part's own active flag, not whether its parents are active.
    /// </summary>
    static bool Shown(string path)
    {
        return UpdateView.Instance.obj.transform.Find("center/offset/" + path).gameObject.activeSelf;
    }

    [Fact]
    public void StartSetsUpTheKitTheCallbacksAndTheLoadingView()
    {
        // Starting in Tw mode already sets up the kit for Tw, as the PayNew_tw record shows, and
        // creates the three callback objects.
        AppStart appStart = Host.Start("RunModeTw");
        Host.Sdk.Pay("n", "d", "6", "1", 10, "p", "c", "s1", "r", "ri", "5", "cb");
        Assert.Equal(new[] { "PayNew_tw(s1,6,cb)" }, AndroidJavaObject.calls);
        Assert.False(Host.Callbacks.IsSupportFunction(FNSdkSupportFunction.FUNC_logout));
        Assert.NotNull(GameObject.Find("TwAndroidSdkCallback").GetComponent<TwAndroidSdkCallback>());
        Assert.NotNull(GameObject.Find("TencentAndroidSdkCallback").GetComponent<TencentAndroidSdkCallback>());
        Assert.NotNull(GameObject.Find("UnionAndroidSdkCallback").GetComponent<UnionAndroidSdkCallback>());

        UISprite logo = Host.View<UISprite>("Background/gamelogo");
        Assert.Same(appStart.logoAtlas, logo.atlas);
        Assert.Equal("Waiting2", logo.spriteName);
        Assert.Same(appStart, AppStart.Instance);

        AppStart.Instance.QuitGame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void LoadingViewShowsAndHidesItsParts()
    {
        Host.Start("RunModeUnion");
        // Right after start only asset_size shows, with its checking text; the slider, progress
        // labels, version and model stay hidden.
        Assert.True(Shown("Bottom/LoadingInfo/asset_size"));
        Assert.Equal("正在检查更新...", Host.Label("asset_size"));
        Assert.Equal("下载", Host.View<UILabel>("Bottom/button/label").text);
        foreach (string part in new[] { "Bottom/loading/silder", "Bottom/LoadingInfo/loadInfo", "Bottom/LoadingInfo/loadinglabel",
            "Bottom/LoadingInfo/percent", "Bottom/LoadingInfo/size", "Bottom/VersionInfo", "Model" })
            Assert.False(Shown(part), part);
        Assert.Equal(8, UpdateView.Instance.obj.transform.Find("center/offset/Model/chest").gameObject.layer);
        Assert.Equal(new[] { 282, 149 }, new[] { Host.View<UISprite>("Background/gamelogo").width, Host.View<UISprite>("Background/gamelogo").height });

        UpdateView view = UpdateView.Instance;
        Host.Callbacks.PackageName = "com.mxqy.game";
        // ShowLogo picks the sprite from the package name, platform id, channel and runtime
        // platform; these three setups give Waiting1, an empty name and Waiting2.
        view.ShowLogo(null);
        Assert.Equal("Waiting1", Host.View<UISprite>("Background/gamelogo").spriteName);
        Host.Callbacks.PackageName = "com.game";
        Host.Callbacks.PlatformId = "1";
        AppStart.PlantformChannel = "4399";
        view.ShowLogo(null);
        Assert.Equal("", Host.View<UISprite>("Background/gamelogo").spriteName);
        Application.platform = RuntimePlatform.LinuxPlayer;
        view.ShowLogo(null);
        Assert.Equal("Waiting2", Host.View<UISprite>("Background/gamelogo").spriteName);

        view.SetInfo("info");
        Assert.Equal("info", Host.Label("asset_size"));
        view.SetNewApkVersion();
        Assert.Equal("发现新版本，请下载最新安装包", Host.Label("asset_size"));
        view.setCurrentVersion("1.0");
        // Setting the current version alone leaves VersionInfo hidden; SetLasetVersion with true
        // fills it in and shows it.
        Assert.False(Shown("Bottom/VersionInfo"));
        view.SetLasetVersion("1.1", true);
        Assert.Equal("Version：1.1", Host.View<UILabel>("Bottom/VersionInfo").text);
        Assert.True(Shown("Bottom/VersionInfo"));
        view.ShowModel();
        Assert.True(Shown("Model"));

        GameObject shown = view.obj;
        // closeView hides the view's object and drops the instance, so Instance then returns a new
        // view.
        view.closeView();
        Assert.False(shown.activeSelf);
        Assert.NotSame(view, UpdateView.Instance);
    }

    [Fact]
    public void DownloadProgressShowsPercentAndScaledSizes()
    {
        Host.Start("RunModeTw");
        UpdateView view = UpdateView.Instance;
        // Sizing shows the slider, resets the downloaded and percent labels to zero, and formats
        // the total in KB or MB.
        view.setSize(2048);
        Assert.Equal("更新大小：1.20KB", Host.Label("asset_size"));
        Assert.Equal("已下载：0B", Host.Label("size"));
        Assert.Equal("进度：0.00%", Host.Label("percent"));
        Assert.True(Shown("Bottom/loading/silder"));
        view.setSize(4000000);
        Assert.Equal("更新大小：2.29MB", Host.Label("asset_size"));

        view.setSize(1600);
        WWW first = new WWW();
        view.SetDownLoading(first, 1000);
        // first's progress is raised after it is passed in, and the expected 75% is (1×1000 +
        // 0.5×400) / 1600, so the view reads each WWW's progress when it recomputes.
        first.progress = 1;
        view.SetDownLoading(new WWW { progress = 0.5f }, 400);
        Assert.Equal("进度：75%", Host.Label("percent"));
        Assert.Equal("已下载：720B", Host.Label("size"));
        Assert.Equal(0.75f, Host.View<UISlider>("Bottom/loading/silder").value);

        // 300 of 600 gives 50%.
        view.SetInitDownLoad(300, 600);
        Assert.Equal("进度：50%", Host.Label("percent"));
        Assert.Equal("已下载：180B", Host.Label("size"));

        // Thread progress of 500 out of 1000 gives 50%, and its UpdateInfo text goes to
        // loadinglabel.
        view.UpdatethreadDownload(new ThreadDownloadPoint { downloadSize = 500, totalSize = 1000, UpdateInfo = "解压中" });
        Assert.Equal("进度：50%", Host.Label("percent"));
        Assert.Equal("解压中", Host.Label("loadinglabel"));
        Assert.False(Application.quitRequested);

        // Escape held during UpdatethreadDownload stops the download and requests quit. The key
        // stays in keysDown, so UpdateDownLoadSize requests quit again after the flag is cleared.
        Input.keysDown.Add(KeyCode.Escape);
        view.UpdatethreadDownload(new ThreadDownloadPoint());
        Assert.True(ClientUpdate.isStopDownload);
        Assert.True(Application.quitRequested);
        Application.quitRequested = false;
        view.UpdateDownLoadSize();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ChestButtonsAlternateTheModelState()
    {
        Host.Start("RunModeTw");
        UpdateView.Instance.ShowModel();
        Animator model = Host.View<Animator>("Model/chest");
        foreach (string button in new[] { "LeftChestBtn", "RightChestBtn" })
        {
            GameObject go = UpdateView.Instance.obj.transform.Find("center/offset/Buttons/" + button).gameObject;
            // A press sets State 3, a second press while held sets 4, and release sets 0; both
            // buttons behave the same.
            go.SendMessage("OnPress", true);
            Assert.Equal(3, model.GetInteger("State"));
            go.SendMessage("OnPress", true);
            Assert.Equal(4, model.GetInteger("State"));
            go.SendMessage("OnPress", false);
            Assert.Equal(0, model.GetInteger("State"));
        }
    }
}
