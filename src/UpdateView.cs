/*
 * Drives the loading and update screen through a lazily created singleton. openView instantiates
 * the given prefab, looks up its widgets by fixed child paths and hides the progress parts, which
 * later calls fill in. setSize shows the progress widgets and stores the total. After that,
 * SetDownLoading and UpdateDownLoadSize add finished requests to the current request's progress,
 * while SetInitDownLoad and UpdatethreadDownload take counts from the caller. closeView destroys
 * the view and clears the singleton, so the next Instance access yields a fresh object that needs
 * openView again before any other call.
 */
using UnityEngine;
using com.game.start;
using com.game.manager;

public class UpdateView
{
    private static UpdateView instance = null;
    private GameObject _bottomGameObject;

    /// <summary>
    /// Last chest state sent on a press, either 3 or 4. It starts at 0, so the first press sends 3,
    /// and both chest buttons share it.
    /// </summary>
    private int _currentStatus = 0;


    private Button _leftChestButton;
    private GameObject _loadAnimationModel;
    private Button _rightChestButton;

    public UnityEngine.GameObject button {get;private set;}
    /// <summary>
    /// Byte count given with the request now tracked in curWWW; SetDownLoading adds it to
    /// downloadSize when the next request arrives.
    /// </summary>
    private int curBytes;
    private UnityEngine.WWW curWWW;
    /// <summary>
    /// Total bytes of requests that a later SetDownLoading call has already replaced.
    /// </summary>
    private int downloadSize;
    public UILabel labelLoading;
    public UnityEngine.GameObject obj;
    private UILabel percentLabel;

    private UILabel size;
    public UILabel sizeLabel;
    private UISlider slider;
    /// <summary>
    /// Set by setSize and used as the divisor in UpdateDownLoadSize.
    /// </summary>
    private float totalSize;
    private UILabel _versionInfo;
    private UISprite sprLogo;

    public string url
    {
        get
        {
            return "UI/Loading/LoadingView.assetbundle";
        }
    }

    public static UpdateView Instance
    {
        get
        {
            // Built on first access, and built again after closeView clears the field.
            if (instance == null)
            {
                instance = new UpdateView();
            }
            return instance;
        }
    }

    /// <summary>
    /// Transform.Find returns null for a missing path, so each lookup below throws if the prefab
    /// lacks that child.
    /// </summary>
    public void openView(UnityEngine.GameObject view)
    {
        this.obj = Object.Instantiate(view) as UnityEngine.GameObject ;
        // The copy stays inactive while its widgets are configured and is shown only at the end of
        // the method.
        this.obj.SetActive(false);

        slider = this.obj.transform.Find("center/offset/Bottom/loading/silder").gameObject.GetComponent<UISlider>();
        slider.value = 0;
        this.slider.gameObject.SetActive(false);

        this.obj.transform.Find("center/offset/Bottom/LoadingInfo/loadInfo").gameObject.SetActive(false);
        labelLoading = this.obj.transform.Find("center/offset/Bottom/LoadingInfo/loadinglabel").gameObject.GetComponent<UILabel>();
        this.labelLoading.gameObject.SetActive(false);

        percentLabel = this.obj.transform.Find("center/offset/Bottom/LoadingInfo/percent").gameObject.GetComponent<UILabel>();
        this.percentLabel.gameObject.SetActive(false);

        sizeLabel = this.obj.transform.Find("center/offset/Bottom/LoadingInfo/size").gameObject.GetComponent<UILabel>();
        this.sizeLabel.gameObject.SetActive(false);

        sprLogo = this.obj.transform.Find("center/offset/Background/gamelogo").gameObject.GetComponent<UISprite>();
        sprLogo.width = 282;
        sprLogo.height = 149;

        _versionInfo = this.obj.transform.Find("center/offset/Bottom/VersionInfo").gameObject.GetComponent<UILabel>();
        _versionInfo.gameObject.SetActive(false);

        size = this.obj.transform.Find("center/offset/Bottom/LoadingInfo/asset_size").gameObject.GetComponent<UILabel>();
        this.size.gameObject.SetActive(true);
        // This label shows the check-update text until setSize or SetInfo replaces it.
        this.size.text =LanguageManager.GetWord("UpdateView.CheckUpdateInfo");


        _bottomGameObject = this.obj.transform.Find("center/offset/Bottom").gameObject;
        // Sets the layer on Bottom and every descendant, because SetLayer recurses.
        SetLayer(_bottomGameObject,LayerMask.NameToLayer("TopUI"));

        button = this.obj.transform.FindChild("center/offset/Bottom/button").gameObject;

        button.transform.FindChild("label").GetComponent<UILabel>().text = LanguageManager.GetWord("UpdateView.Download");

        _leftChestButton = obj.transform.FindChild("center/offset/Buttons/LeftChestBtn").GetComponent<Button>();
        _rightChestButton = obj.transform.FindChild("center/offset/Buttons/RightChestBtn").GetComponent<Button>();

        _leftChestButton.onPress = OnLeftChestButtonClick;
        _rightChestButton.onPress = OnRightChestButtonClick;

        _loadAnimationModel = obj.transform.Find("center/offset/Model").gameObject;
        _loadAnimationModel.SetActive(false);
        SetLayer(_loadAnimationModel,LayerMask.NameToLayer("TopUI"));
        this.obj.SetActive(true);
    }

    /// <summary>
    /// Depends on sprLogo, so it must follow openView.
    /// </summary>
    public void ShowLogo(UIAtlas atlas)
    {
        sprLogo.atlas = atlas;

        if (AppStart.RunMode == SdkRunMode.RunModeUnion
          && Application.platform == RuntimePlatform.Android)
        {
            // The package-name test comes first, and int.Parse runs only when that test fails. A
            // PlatformId that is not an integer then throws FormatException.
            if (Assets.Plugins.SDKManager.PlatformSdkCallbackManager.Instance().PackageName.Contains("mxqy"))
            {
                sprLogo.spriteName = "Waiting1";
            }
            else if (int.Parse(Assets.Plugins.SDKManager.PlatformSdkCallbackManager.Instance().PlatformId) == 1
                && AppStart.PlantformChannel == "4399")
            {
                sprLogo.spriteName = "";
            }
            else
            {
                sprLogo.spriteName = "Waiting2";
            }
        }
        else
        {
            sprLogo.spriteName = "Waiting2";
        }
    }

    public void ShowModel()
    {
        _loadAnimationModel.SetActive(true);
    }

    /// <summary>
    /// While the button is held, the state alternates between 3 and 4 on each press. Releasing it
    /// sends 0 to the animator but leaves _currentStatus as it is, so the next press continues the
    /// alternation.
    /// </summary>
    private void OnLeftChestButtonClick(GameObject go, bool pressed)
    {
        if(_loadAnimationModel == null)
        {
            return;
        }

        if(pressed)
        {
            if(_currentStatus == 3)
            {
                _currentStatus = 4;
                _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 4);
            }
            else
            {
                _currentStatus = 3;
                _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 3);
            }
        }
        else
        {
            _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 0);
        }
    }

    private void ResetModelStatus()
    {
        if (_loadAnimationModel != null)
        {
            _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 0);
        }
    }

    /// <summary>
    /// Runs the same steps as the left handler on the same _currentStatus, so pressing left then
    /// right sends 3 then 4.
    /// </summary>
    private void OnRightChestButtonClick(GameObject go, bool pressed)
    {
        if (_loadAnimationModel == null)
        {
            return;
        }
        if (pressed)
        {
            if (_currentStatus == 3)
            {
                _currentStatus = 4;
                _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 4);
            }
            else
            {
                _currentStatus = 3;
                _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 3);
            }
        }
        else
        {
            _loadAnimationModel.GetComponentInChildren<Animator>().SetInteger("State", 0);
        }
    }

    /// <summary>
    /// Writes to the label that also carries the check-update text and the data size.
    /// </summary>
    public void SetInfo(string info)
    {
        this.size.text = info;
    }
    
    
    public void closeView()
    {
        if (this.obj != null)
        {
            this.obj.SetActive(false);
            Object.Destroy(this.obj);
        }
        this.obj = null;
        this.labelLoading = null;
        this.slider = null;
        this.size = null;
        this._versionInfo = null;
        instance = null;
    }

    /// <summary>
    /// Changes only the text; the label stays hidden until SetLasetVersion shows it.
    /// </summary>
    public void setCurrentVersion(string version)
    {
        _versionInfo.text = "Version：" + version;
    }

    public void SetLasetVersion(string version,bool active)
    {
        _versionInfo.text = "Version：" + version;
        _versionInfo.gameObject.SetActive(active);
    }

    /// <summary>
    /// The downloaded-size label shows downloadSize, which is 0 unless SetDownLoading has already
    /// moved past a request.
    /// </summary>
    public void setSize(int bytes)
    {

        this.size.text =LanguageManager.GetWord("UpdateView.DataSize")+ this.getBytesDes(bytes);
        this.slider.value = 0;
        this.size.gameObject.SetActive(true);
        this.slider.gameObject.SetActive(true);
        // UpdateDownLoadSize divides by this value, so setSize must run before it.
        totalSize = bytes;
        this.labelLoading.gameObject.SetActive(true);

        this.sizeLabel.gameObject.SetActive(true);
        sizeLabel.text =LanguageManager.GetWord("UpdateView.DownloadSize")+ getBytesDes(this.downloadSize);
        this.percentLabel.gameObject.SetActive(true);
        percentLabel.text =LanguageManager.GetWord("UpdateView.Precent")+ "0.00%";
    }

    /// <summary>
    /// Progress is finished bytes plus the current request's share. With downloadSize 1000,
    /// curBytes 2000 and progress 0.5, allsize is 2000; with totalSize 4000 the slider reads 0.5
    /// and the label shows 50%.
    /// </summary>
    public void UpdateDownLoadSize()
    {
        if (this.obj != null && this.curWWW != null)
        {
            int allsize = this.downloadSize;
            allsize += (int)(this.curBytes * this.curWWW.progress);

            float per = allsize / totalSize;
            // Truncates rather than rounds to two decimal places of a percent: 0.123456 becomes
            // 12.34, and the slider gets 0.1234.
            per = (int)(per * 10000) / 100f;
            this.slider.value = per / 100;

            this.sizeLabel.text = LanguageManager.GetWord("UpdateView.DownloadSize")+getBytesDes(allsize);
            this.percentLabel.text =LanguageManager.GetWord("UpdateView.Precent")+ per + "%";

            // The Android back key is polled only while the view is open and a request is tracked.
            if (Application.platform == RuntimePlatform.Android
            && Input.GetKeyDown(KeyCode.Escape))
            {
                AppStart.Instance.QuitGame();
            }
        }

    }

    public void SetInitDownLoad(int downloadedSize, int totalDownloadSize)
    {
        // Rounds to a whole percent: 1 of 3 gives 33, so the slider gets 0.33.
        float per = Mathf.Round((float)downloadedSize / totalDownloadSize * 100);
        this.percentLabel.text =LanguageManager.GetWord("UpdateView.Precent")+ per + "%";
        this.slider.value = per / 100.0f;
        this.sizeLabel.text = LanguageManager.GetWord("UpdateView.DownloadSize")+this.getBytesDes(downloadedSize);
    }

    public void UpdatethreadDownload(Assets.Plugins.ThreadDownloadPoint threadDownload)
    {
        // With a total of 0 or less, the percent, slider and size labels stay as they were. The
        // info text and the back key are still handled.
        if (threadDownload.totalSize > 0)
        {
            float per = Mathf.Round((float)threadDownload.downloadSize / threadDownload.totalSize * 100);

            this.percentLabel.text =LanguageManager.GetWord("UpdateView.Precent")+ per + "%";
            this.slider.value = per / 100.0f;
            this.sizeLabel.text =LanguageManager.GetWord("UpdateView.DownloadSize")+ this.getBytesDes((int)threadDownload.downloadSize);
        }

        if (threadDownload.UpdateInfo != null)
        {
            this.labelLoading.text = threadDownload.UpdateInfo;
        }

        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))  //退出键
        {
            // Stops the download before quitting the app.
            Assets.Plugins.ClientUpdate.StopDownload();
            Application.Quit();
        }
    }

    public void SetNewApkVersion()
    {
        size.text = LanguageManager.GetWord("UpdateView.NewApkVersion");
    }

    public void SetDownLoading(UnityEngine.WWW www, int bytes)
    {
        // The previous request's bytes are added before curBytes is overwritten. The first call
        // adds 0, and calls with 500 then 300 leave downloadSize at 500.
        this.downloadSize += this.curBytes;
        this.curWWW = www;
        this.curBytes = bytes;

        this.UpdateDownLoadSize();
    }

    /// <summary>
    /// Formats 0.6 times the input, in B below 1024, otherwise in KB or MB with two decimals. For
    /// example, 1000 gives 600B and 10,000,000 gives 5.72MB.
    /// </summary>
    private string getBytesDes(int size)
    {
        int new_size =(int)( size *0.6f);
        if (new_size < 1024)
        {
            return new_size + "B";
        }
        float kbs = new_size / 1024f;
        if (kbs < 1024)
        {
            return kbs.ToString("F2") + "KB";
        }

        return (kbs / 1024).ToString("F2") + "MB";
    }

    /// <summary>
    /// Recurses depth first, so the layer reaches every descendant, not just the direct children.
    /// </summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0, imax = t.childCount; i < imax; ++i)
        {
            Transform child = t.GetChild(i);
            SetLayer(child.gameObject, layer);
        }
    }
}
