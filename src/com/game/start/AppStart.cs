/*
 * Runs the start sequence when Start is sent. It first readies the callback manager's supported
 * functions, then picks and initialises the kit for RunMode and asks it to report its supported
 * functions. Last, it creates the callback objects and opens the loading view with its logo atlas.
 * Awake records the instance first, and loadingView and logoAtlas must be assigned before Start.
 */
using UnityEngine;
using Assets.Plugins.SDKManager;

namespace com.game.start
{
    /// <summary>
    /// The game's start: sets up the platform kit for RunMode, the objects the Android side answers
    /// to, and the loading view.
    /// </summary>
    public class AppStart : MonoBehaviour
    {
        public static SdkRunMode RunMode = SdkRunMode.RunModeDeveloper;
        public static string PlantformChannel = string.Empty;

        public static AppStart Instance { get; private set; }

        public GameObject loadingView;
        public UIAtlas logoAtlas;

        void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            PlatformSdkCallbackManager.Instance().InitSupportFunction();
            PlatformSdkManager.Instance().InitPlatformSdk(RunMode);
            PlatformSdkManager.Instance().InitSDK();
            PlatformSdkManager.Instance().InitSupportFuncCallBackUnity();

            // These names are what the Android side and Program.UnitySendMessage address, since
            // GameObject.Find looks the target up by this exact name.
            new GameObject("TwAndroidSdkCallback").AddComponent<TwAndroidSdkCallback>();
            new GameObject("TencentAndroidSdkCallback").AddComponent<TencentAndroidSdkCallback>();
            new GameObject("UnionAndroidSdkCallback").AddComponent<UnionAndroidSdkCallback>();

            UpdateView.Instance.openView(loadingView);
            UpdateView.Instance.ShowLogo(logoAtlas);
        }

        public void QuitGame()
        {
            Application.Quit();
        }
    }
}
