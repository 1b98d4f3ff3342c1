/*
 * Gives every test a fresh game. Start clears the two SDK managers' cached singletons, the
 * recorded kit calls, the open view, the channel, the quit, download and key state, then boots
 * through Program.Start. View and Label read parts of the loading view. Parallel runs are off
 * because all this state is static and shared.
 */
using System.Reflection;
using Assets.Plugins;
using Assets.Plugins.SDKManager;
using com.game.start;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh through the example host, with the managers' singletons cleared.</summary>
static class Host
{
    public static PlatformSdkManager Sdk { get { return PlatformSdkManager.Instance(); } }
    public static PlatformSdkCallbackManager Callbacks { get { return PlatformSdkCallbackManager.Instance(); } }

    public static AppStart Start(params string[] args)
    {
        // Setting the private static _instance fields to null makes the next Instance() call build
        // a new manager rather than reuse one configured by an earlier test.
        foreach (System.Type type in new[] { typeof(PlatformSdkManager), typeof(PlatformSdkCallbackManager) })
            type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        UpdateView.Instance.closeView();
        AppStart.PlantformChannel = string.Empty;
        AndroidJavaObject.calls.Clear();
        FNSdk.calls.Clear();
        Application.quitRequested = false;
        ClientUpdate.isStopDownload = false;
        Input.keysDown.Clear();
        return Program.Start(args);
    }

    /// <summary>The component at a path of the open loading view.</summary>
    public static T View<T>(string path)
    {
        return UpdateView.Instance.obj.transform.Find("center/offset/" + path).GetComponent<T>();
    }

    public static string Label(string name)
    {
        return View<UILabel>("Bottom/LoadingInfo/" + name).text;
    }
}
