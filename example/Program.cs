// Does the engine's part for the game's start: the platform, the layer table, the scene's AppStart
// with its prefab and atlas, and the Android side's answers read from standard input.
using System;
using UnityEngine;
using Assets.Plugins.SDKManager;
using com.game.start;

public static class Program
{
    public static void Main(string[] args)
    {
        // Start must run before the read loop, because it creates the TwAndroidSdkCallback,
        // TencentAndroidSdkCallback and UnionAndroidSdkCallback objects through AppStart, and each
        // input line is routed by GameObject.Find to one of them by name.
        Start(args);
        string line;
        // Reads until end of input and dispatches each line at once, in order, so the state
        // printed below is what the last answers left.
        while ((line = Console.ReadLine()) != null)
            UnitySendMessage(line);

        PlatformSdkCallbackManager callbacks = PlatformSdkCallbackManager.Instance();
        PlatformSdkCallbackManager.PlatformLoginResult login = callbacks.loginResult;
        // The paths looked up here are ones BuildLoadingViewPrefab creates; Find returns null for
        // a missing one, and GetComponent on that null throws NullReferenceException.
        Transform view = UpdateView.Instance.obj.transform;
        Console.WriteLine("size label: " + view.Find("center/offset/Bottom/LoadingInfo/asset_size").GetComponent<UILabel>().text);
        Console.WriteLine("logo: " + view.Find("center/offset/Background/gamelogo").GetComponent<UISprite>().spriteName);
        Console.WriteLine("run mode: " + AppStart.RunMode);
        Console.WriteLine("login: result " + login.result + ", suid " + login._suid + ", platform name " + login._platformName
            + ", token " + login._verifyToken + ", platform " + login.platform);
        Console.WriteLine("platform tag: " + callbacks.PlatformTag);
        Console.WriteLine("update check: " + callbacks.updateResult.Result + " " + callbacks.updateResult.Msg);
    }

    /// <summary>
    /// args: an SdkRunMode name, then optionally the platform channel.
    /// </summary>
    public static AppStart Start(params string[] args)
    {
        // Set before AppStart exists, so its Start sees Android instead of the stub's default
        // LinuxPlayer.
        Application.platform = RuntimePlatform.Android;
        // Registers the layer name so LayerMask.NameToLayer("TopUI") gives 8 rather than -1.
        LayerMask.layers["TopUI"] = 8;
        // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name;
        // "RunModeTw" gives SdkRunMode.RunModeTw. With no arguments, RunMode and PlantformChannel
        // keep the static values they already hold.
        if (args.Length > 0) AppStart.RunMode = (SdkRunMode)Enum.Parse(typeof(SdkRunMode), args[0]);
        if (args.Length > 1) AppStart.PlantformChannel = args[1];

        GameObject go = new GameObject("AppStart");
        // AddComponent runs Awake at once, so the two fields below are set after Awake but before
        // the Start sent at the end, which reads them.
        AppStart appStart = go.AddComponent<AppStart>();
        appStart.loadingView = BuildLoadingViewPrefab();
        appStart.logoAtlas = new GameObject("LoadingAtlas").AddComponent<UIAtlas>();
        go.SendMessage("Start");
        return appStart;
    }

    /// <summary>
    /// A line "GameObject method message", as the Android side's UnitySendMessage.
    /// </summary>
    public static void UnitySendMessage(string line)
    {
        // A limit of 3 keeps spaces inside the message: "UnionAndroidSdkCallback YybShareResult ok
        // done" gives the object, the method and "ok done". A one-word line throws
        // IndexOutOfRangeException at parts[1], and an unknown or inactive name makes Find return
        // null, which then throws NullReferenceException.
        string[] parts = line.Split(new[] { ' ' }, 3);
        GameObject.Find(parts[0]).SendMessage(parts[1], parts.Length > 2 ? parts[2] : string.Empty);
    }

    /// <summary>
    /// The loading view prefab that Unity loads from UpdateView.url, with blank art.
    /// </summary>
    public static GameObject BuildLoadingViewPrefab()
    {
        GameObject root = new GameObject("LoadingView");
        Add<UISlider>(root, "center/offset/Bottom/loading/silder");
        Add(root, "center/offset/Bottom/LoadingInfo/loadInfo");
        foreach (string label in new[] { "loadinglabel", "percent", "size", "asset_size" })
            Add<UILabel>(root, "center/offset/Bottom/LoadingInfo/" + label);
        Add<UILabel>(root, "center/offset/Bottom/VersionInfo");
        Add<UILabel>(root, "center/offset/Bottom/button/label");
        Add<UISprite>(root, "center/offset/Background/gamelogo");
        Add<Button>(root, "center/offset/Buttons/LeftChestBtn");
        Add<Button>(root, "center/offset/Buttons/RightChestBtn");
        Add<Animator>(root, "center/offset/Model/chest");
        return root;
    }

    private static T Add<T>(GameObject root, string path) where T : Component, new()
    {
        return Add(root, path).AddComponent<T>();
    }

    private static GameObject Add(GameObject root, string path)
    {
        Transform parent = root.transform;
        // Walks the path one name at a time and reuses existing children, so shared prefixes are
        // built once: after loadInfo, the path ending in percent adds only the percent node.
        foreach (string name in path.Split('/'))
        {
            Transform child = parent.Find(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.parent = parent;
            }
            parent = child;
        }
        return parent.gameObject;
    }
}
