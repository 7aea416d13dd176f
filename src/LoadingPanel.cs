/*
 * Startup loading screen that brings asset files up to date before login. CheckLoaclData copies
 * the files listed in the bundled files.txt from streaming assets into persistent storage once per
 * install, and successfiles.txt marks that this step is done. CheckUpdateHotData then fetches the
 * server's files.txt and downloads any listed file that is missing or whose MD5 differs. Both
 * steps write progress into filValue, which Update draws each frame until isOverUpdateAB is true.
 * A separate timer-driven progress, loadProgress, ends by dispatching OpenLoginPanel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Text;
using System.IO;

public class LoadingPanel : MonoBehaviour
{
    private Image FillImage;
    private Text BarLabel;
    private RectTransform loadingPoint;

    /// <summary>
    /// Set true only after the hot update finishes; while it is false, Update keeps redrawing the
    /// bar from filValue.
    /// </summary>
    public bool isOverUpdateAB = false;
    private float loopTime = 0;
    /// <summary>
    /// Progress from 0 to 1, shared by the rate methods, loadProgress and DrawAnimation.
    /// </summary>
    private float filValue = 0;

    private bool isFirst = true;

    void Awake()
    {
        // Child lookups by name, so the prefab must contain FillImage, BarLabel and loadingPoint
        // children.
        FillImage = DisplayUtil.GetChildComponent<Image>(gameObject, "FillImage");
        BarLabel = DisplayUtil.GetChildComponent<Text>(gameObject, "BarLabel");
        loadingPoint = DisplayUtil.GetChildComponent<RectTransform>(gameObject, "loadingPoint");
    }

    void OnEnable()
    {
        
    }

    void Update()
    {
        if (!isOverUpdateAB)
        {
            DrawAnimation();
        }
    }

    public void StartUpdateData()
    {
        isOverUpdateAB = false;

        // Loom.QueueOnMainThread defers the label change and the coroutine start to the main
        // thread, where Unity API calls must run.
        Loom.QueueOnMainThread(()=> {
            BarLabel.text = "正在载入游戏!";
            StartCoroutine(CheckLoaclData());
        });
    }

    /// <summary>
    /// Sets the update-check label and starts the timer-driven progress bar.
    /// </summary>
    private void TestVersion()
    {
        BarLabel.text = "正在检查更新";
        ProGressBar();
    }

    public void ProGressBar()
    {
        // The first loadProgress tick fires after a random delay of 0.2 to 1.2 seconds.
        loopTime = RandomUtil.GetRandomFloat(0.2f, 1.2f);
        Invoke("loadProgress", loopTime);
    }

    /// <summary>
    /// Each tick adds a random 0.1 to 0.53 to filValue and reschedules itself with a new 0.2 to 1.2
    /// second delay until the value reaches 1. For example, 0.4, then 0.8, then 1.15 clamped to 1
    /// takes three ticks; it then cancels all invokes, dispatches OpenLoginPanel and empties the
    /// fill.
    /// </summary>
    public void loadProgress()
    {
        if (isFirst)
        {
            isFirst = false;
        }

        loopTime = RandomUtil.GetRandomFloat(0.2f, 1.2f);
        filValue += RandomUtil.GetRandomFloat(0.1f, 0.53f);
        FillImage.fillAmount = filValue;

        if (filValue > 1)
        {
            filValue = 1;
        }

        BarLabel.text = "正在加载资源..." + (int)(filValue * 100) + "%";

        // Places loadingPoint along the bar. With a 400-wide image at fill 0.25, posX = 100 - 200
        // = -100, so the point runs from -200 when empty to +200 when full.
        float posX = (int)(FillImage.preferredWidth * filValue) - FillImage.preferredWidth / 2;
        loadingPoint.localPosition = new Vector3(posX, 0, 0);

        if (filValue < 1f)
        {
            Invoke("loadProgress", loopTime);
        }
        else
        {
            // CancelInvoke without a name cancels every pending Invoke on this component, not only
            // loadProgress.
            CancelInvoke();
            Dispatcher.dispatchEvent(EventName.OpenLoginPanel);

            FillImage.fillAmount = 0f;
        }
    }

    //检测本地的需要下载的资源
    public IEnumerator CheckLoaclData()
    {
        // Copies bundled files into persistent storage. The bundled files.txt holds one name|md5
        // entry per line. Each listed file that is missing in persistent storage, or whose MD5
        // differs, is read from streaming assets and written there. Reaching the last line writes
        // the successfiles.txt marker and starts CheckUpdateHotData and queding.
        string downloadPath = Application.persistentDataPath;

        string successfilesPath = Application.persistentDataPath + "/successfiles.txt";

        // If the marker from an earlier completed copy exists, the whole copy step is skipped.
        if (File.Exists(successfilesPath))
        {
            StartCoroutine("CheckUpdateHotData");
            StartCoroutine("queding");
            yield break;
        }

        string _url = ResourceUtil.GetWWWStreamingAssetsPath() + "files.txt";
        LogUtil.debug("-------------local2"+_url);
        WWW www = new WWW(_url);
        LogUtil.debug("-------------local22" + _url);
        yield return www;
        // A failed read of the bundled list only shows the error text, using mode 0 of
        // DownloadErrorFunc, and ends without starting the update.
        if (null != www.error)
        {
            LogUtil.debug("-------------local3" + www.error);
            DownloadErrorFunc(www.error, 0);
            yield break;
        }

        LogUtil.debug("-------------local4" + downloadPath);
        //如果没有这个文件的话，你访问的时候会出错
        if (!Directory.Exists(downloadPath))
        {
            LogUtil.debug("----------------local5" + downloadPath);
            Directory.CreateDirectory(downloadPath);
        }

        LogUtil.debug("----------------zm13：" + downloadPath + "/files.txt");
        // The bundled list is saved as the local files.txt, which CheckUpdateHotData later
        // compares with the server copy on platforms that use persistent storage.
        File.WriteAllBytes(downloadPath + "/files.txt", www.bytes);
        LogUtil.debug("~~~~~~~~~~main_2:对比文件的下载完成：写入本地目录中");

        string filesText = www.text;

        // If the text ends with a newline, the split leaves a final empty entry; that entry takes
        // the skip branch, which then runs the completion step.
        string[] lines = filesText.Split('\n');

        LogUtil.error("lines.Length:" + lines.Length);

        for (int i = 0; i < lines.Length; i++)
        {
            //获取资源列表
            if (string.IsNullOrEmpty(lines[i]) || !IsInsideFolder(downloadPath, lines[i].Split('|')[0]))
            {
                // Blank lines and names that resolve outside the target folder are not copied, but
                // they still count toward progress.
                ShowCopyRate(i, lines.Length);
                // Completion is tied to reaching the last index, so it must run in whichever
                // branch that line takes; this block repeats in each branch.
                if (i == lines.Length - 1)
                {
                    LogUtil.error("拷贝完成");
                    yield return new WaitForEndOfFrame();
                    LogUtil.debug("本地复制完成！");
                    System.IO.File.Create(successfilesPath).Close();
                    StartCoroutine("CheckUpdateHotData");

                    StartCoroutine("queding");
                }
                continue;
            }
            // kv[0] is the relative file name and kv[1] is the expected MD5 hash.
            string[] kv = lines[i].Split('|');

                string fileName = kv[0];
            string localFile = (downloadPath + "/" + fileName).Trim();
            //如果本地不存在该文件  
            if (!File.Exists(localFile))
            {
                LogUtil.debug("~~~~~~~~~~main_3:目录不存在 开始下载 文件名：" + fileName);
                string dir = Path.GetDirectoryName(localFile);
                Directory.CreateDirectory(dir);

                string InSaName = fileName;
                string InPdpName = null;
                if (string.IsNullOrEmpty(InPdpName)) InPdpName = InSaName;
                // The same relative name addresses the source in streaming assets and the target
                // in persistent storage.
                string _streamingAssetsPath = System.IO.Path.Combine(ResourceUtil.GetStreamingAssetsPath(), InSaName);
                string _persistentDataPath = System.IO.Path.Combine(Application.persistentDataPath, InPdpName);

                WWW _www = new WWW(_streamingAssetsPath);

                yield return _www;

                if (!string.IsNullOrEmpty(_www.error))
                {
                    Debug.Log("www.error:" + _www.error);
                }
                else
                {
                    if (File.Exists(_persistentDataPath))
                    {
                        File.Delete(_persistentDataPath);
                    }

                    FileStream fs = File.Create(_persistentDataPath);
                    fs.Write(_www.bytes, 0, _www.bytes.Length);
                    fs.Flush();
                    fs.Close();

                    ShowCopyRate(i, lines.Length);

                    if (i == lines.Length - 1)
                    {
                        LogUtil.error("拷贝完成");
                        LogUtil.debug("本地复制完成！");
                        System.IO.File.Create(successfilesPath).Close();
                        StartCoroutine("CheckUpdateHotData");

                        StartCoroutine("queding");
                    }
                }

                _www.Dispose();
            }
            else
            {
                string InSaName = fileName;
                string InPdpName = null;
                if (string.IsNullOrEmpty(InPdpName)) InPdpName = InSaName;
                string _streamingAssetsPath = System.IO.Path.Combine(ResourceUtil.GetStreamingAssetsPath(), InSaName);
                string _persistentDataPath = System.IO.Path.Combine(Application.persistentDataPath, InPdpName);

                // A file that is already present is kept when its MD5 matches the listed hash;
                // otherwise it is read again from streaming assets and overwritten.
                string md5 = kv[1];
                string localMd5 = getFileMd5(_persistentDataPath);
                if (md5 == localMd5)
                {
                    ShowCopyRate(i, lines.Length);
                    if (i == lines.Length - 1)
                    {
                        LogUtil.debug("本地复制完成！");
                        System.IO.File.Create(successfilesPath).Close();
                        StartCoroutine("CheckUpdateHotData");

                        StartCoroutine("queding");
                    }
                    continue;
                }
                else
                {
                    WWW _www = new WWW(_streamingAssetsPath);

                    yield return _www;

                    if (!string.IsNullOrEmpty(_www.error))
                    {
                        Debug.Log("www.error:" + _www.error);
                    }
                    else
                    {
                        if (File.Exists(_persistentDataPath))
                        {
                            File.Delete(_persistentDataPath);
                        }

                        FileStream fs = File.Create(_persistentDataPath);
                        fs.Write(_www.bytes, 0, _www.bytes.Length);
                        fs.Flush();
                        fs.Close();

                        ShowCopyRate(i, lines.Length);

                        if (i == lines.Length - 1)
                        {
                            LogUtil.error("拷贝完成");
                            LogUtil.debug("本地复制完成！");
                            System.IO.File.Create(successfilesPath).Close();
                            StartCoroutine("CheckUpdateHotData");

                            StartCoroutine("queding");
                        }
                    }

                    _www.Dispose();
                }
            }
        }
    }

    //检测本地的需要下载的资源
    public IEnumerator CheckUpdateHotData()
    {
        // Runs the hot update against the server manifest at GameContext.baseAssetURL. If the
        // local files.txt has the same MD5 as the server copy, it finishes at once. Otherwise each
        // listed file is downloaded when missing or when its MD5 differs, and after the last line
        // the server manifest becomes the local files.txt. Finishing shows 100%, dispatches
        // InitResourseConfig and sets isOverUpdateAB 0.3 seconds later.
        isOverUpdateAB = false;

        // Stops any retry still pending from DownloadErrorFunc, because this run is itself the
        // retry.
        CancelInvoke("StopStartUpdateHotData");

        LogUtil.debug("~~~~~~~~~~main_1:进入对比文件的下载的协成");

        string downloadPath = string.Empty;
        // Android and iPhone use persistent storage; other platforms, such as the editor, update
        // streaming assets in place.
        if (Application.platform == RuntimePlatform.Android)
        {
            downloadPath = Application.persistentDataPath;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            downloadPath = Application.persistentDataPath;
        }
        else
        {
            downloadPath = Application.streamingAssetsPath;
        }

        LogUtil.debug("-------------zm7");
        string _url = GameContext.baseAssetURL + "files.txt";
        LogUtil.debug("-------------zm8" + _url);
        WWW www = new WWW(_url);
        yield return www;
        // If the manifest can't be fetched, the network error handler (mode 1) runs, and it may
        // schedule a retry.
        if (null != www.error)
        {
            LogUtil.debug("-------------zm9" + www.error);
            DownloadErrorFunc(www.error);
            yield break;
        }

        LogUtil.debug("-------------zm10" + downloadPath);
        //如果没有这个文件的话，你访问的时候会出错
        if (!Directory.Exists(downloadPath))
        {
            LogUtil.debug("-------------zm11"+ downloadPath);
            Directory.CreateDirectory(downloadPath);
        }

        string filesSuccess = downloadPath + "/files.txt";
        // Fast path: the server manifest is written to config/files.txt and its MD5 is compared
        // with the saved local files.txt. Equal hashes mean nothing changed since the last full
        // update.
        if (File.Exists(filesSuccess))
        {
            FileStream fsDesV = File.Create(downloadPath + "/config/files.txt");
            fsDesV.Write(www.bytes, 0, www.bytes.Length);
            fsDesV.Flush();
            fsDesV.Close();
            string serfilesMd5 = getFileMd5(downloadPath + "/config/files.txt");
            string myfilesMd5 = getFileMd5(filesSuccess);
            if (serfilesMd5 == myfilesMd5)
            {
                // ShowRate(1, 2) computes (1+1)/2 = 100%, so the bar fills and the label switches
                // to the config-loading text.
                ShowRate(1, 2);
                CancelInvoke("StopStartUpdateHotData");
                UnityEngine.Debug.Log("更新完成，可以开始游戏了！");
                Dispatcher.dispatchEvent(EventName.InitResourseConfig);
                www.Dispose();
                // Update keeps drawing filValue during the 0.3-second wait; setting isOverUpdateAB
                // afterwards stops DrawAnimation.
                yield return new WaitForSeconds(0.3f);
                isOverUpdateAB = true;
                yield break;
            }
        }

        UnityEngine.Debug.Log("----------------zm12" + downloadPath);

        UnityEngine.Debug.Log("----------------zm13：" + downloadPath + "/files.txt");
        // The manifest bytes are kept here because www is disposed and replaced by each file
        // download below.
        byte[] filesBytes = www.bytes;
        UnityEngine.Debug.Log("----------------zm14");

        LogUtil.debug("~~~~~~~~~~main_2:对比文件的下载完成：写入本地目录中");

        string filesText = www.text;

        string[] lines = filesText.Split('\n');

        UnityEngine.Debug.Log("lines.Length:"+ lines.Length);

        for (int i = 0; i < lines.Length; i++)
        {
            //获取资源列表
            if (string.IsNullOrEmpty(lines[i]) || !IsInsideFolder(downloadPath, lines[i].Split('|')[0]))
            {
                UnityEngine.Debug.Log("line==null:i:"+i);
                ShowRate(i, lines.Length);
                if (i== lines.Length-1)
                {
                    // The local files.txt is written only after the last line, so an interrupted
                    // run won't match the server manifest and is checked again next time.
                    FileStream fsDes = File.Create(downloadPath + "/files.txt");

                    fsDes.Write(filesBytes, 0, filesBytes.Length);
                    fsDes.Flush();
                    fsDes.Close();

                    CancelInvoke("StopStartUpdateHotData");
                    UnityEngine.Debug.Log("更新完成，可以开始游戏了！");
                    LogUtil.debug("~~~~~~~~~~main_8:资源全部下载完 ");
                

                    Dispatcher.dispatchEvent(EventName.InitResourseConfig);
                    www.Dispose();
                    yield return new WaitForSeconds(0.3f);
                    isOverUpdateAB = true;
                    yield break;
                }
                continue;
            }
            string[] kv = lines[i].Split('|');

            string fileName = kv[0];
            string localFile = (downloadPath + "/" + fileName).Trim();
            //如果本地不存在该文件  
            if (!File.Exists(localFile))
            {
                LogUtil.debug("~~~~~~~~~~main_3:目录不存在 开始下载 文件名：" + fileName);
                string dir = Path.GetDirectoryName(localFile);
                Directory.CreateDirectory(dir);

                // Each file is fetched from the base URL plus its relative name, and the www
                // variable is reused.
                string temUrl = GameContext.baseAssetURL + fileName;
                LogUtil.debug("~~~~~~~~~~main_33:文件下载路径："+ temUrl);
                www.Dispose();
                www = new WWW(temUrl);

                yield return www;
                if (null != www.error)
                {
                    DownloadErrorFunc(www.error);
                    // break leaves the loop without writing the local files.txt or dispatching
                    // completion; a retry, if one was scheduled, starts the check over.
                    break;
                }
                File.WriteAllBytes(localFile, www.bytes);
                LogUtil.debug("~~~~~~~~~~main_4:该文件下载完成 写入本地 文件名：" + fileName);

                ShowRate(i, lines.Length);

                if (i == lines.Length - 1)
                {
                    FileStream fsDes = File.Create(downloadPath + "/files.txt");

                    fsDes.Write(filesBytes, 0, filesBytes.Length);
                    fsDes.Flush();
                    fsDes.Close();

                    CancelInvoke("StopStartUpdateHotData");
                    UnityEngine.Debug.Log("更新完成，可以开始游戏了！");
                    LogUtil.debug("更新完成，可以开始游戏了！");

                    Dispatcher.dispatchEvent(EventName.InitResourseConfig);
                    www.Dispose();
                    yield return new WaitForSeconds(0.3f);
                    isOverUpdateAB = true;
                    yield break;
                }
            }
            else
            {
                // An existing file is kept when its MD5 matches; on a mismatch it is deleted and
                // downloaded again.
                string md5 = kv[1];
                string localMd5 = getFileMd5(localFile);
                if (md5 == localMd5)
                {
                    ShowRate(i, lines.Length);
                    if (i == lines.Length - 1)
                    {
                        File.WriteAllBytes(downloadPath + "/files.txt", filesBytes);
                        CancelInvoke("StopStartUpdateHotData");
                        LogUtil.debug("更新完成，可以开始游戏了！");

                        Dispatcher.dispatchEvent(EventName.InitResourseConfig);
                        www.Dispose();
                        yield return new WaitForSeconds(0.3f);
                        isOverUpdateAB = true;
                        yield break;
                    }
                    continue;
                }
                else
                {
                    File.Delete(localFile);
                    string temUrl = GameContext.baseAssetURL + fileName;
                    www.Dispose();
                    www = new WWW(temUrl);
                    LogUtil.debug("~~~~~~~~~~main_34:文件存在下载路径：" + temUrl);
                    yield return www;

                    if (null != www.error)
                    {
                        DownloadErrorFunc(www.error);
                        break;
                    }
                    File.WriteAllBytes(localFile, www.bytes);
                    LogUtil.debug("~~~~~~~~~~main_7:该文件MD5值不一样下载完成 写入本地 文件名：" + fileName);
                
                    ShowRate(i, lines.Length);

                    if (i == lines.Length - 1)
                    {
                        FileStream fsDes = File.Create(downloadPath + "/files.txt");

                        fsDes.Write(filesBytes, 0, filesBytes.Length);
                        fsDes.Flush();
                        fsDes.Close();

                        UnityEngine.Debug.Log("更新完成，可以开始游戏了！");
                        CancelInvoke("StopStartUpdateHotData");
                        LogUtil.debug("更新完成，可以开始游戏了！");

                        Dispatcher.dispatchEvent(EventName.InitResourseConfig);
                        www.Dispose();
                        yield return new WaitForSeconds(0.3f);
                        isOverUpdateAB = true;
                        yield break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 显示拷贝进度
    /// </summary>
    void ShowCopyRate(int i, int Length)
    {
        // Copy-step progress is (i+1)/Length as a percent, cut to one decimal place through string
        // handling. For i = 0 and Length = 3 the text is 33.3333…, cut to 33.3, so filValue is
        // 0.333. For 2 of 4 the text is 50, which has no dot and is used as it is.
        double a = (i + 1);
        double b = (a / Length) * 100;
        string num = b.ToString();
        int index = num.IndexOf(".");
        string modifyNum = string.Empty;
        if (index == -1)
        {
            modifyNum = num;
        }
        else
        {
            // Keeps the digits up to one place after the point; this truncates rather than rounds,
            // so 66.66 becomes 66.6.
            modifyNum = num.Substring(0, index + 2);
        }

        filValue = float.Parse(modifyNum) / 100;

        BarLabel.text = "正在解压资源..." + modifyNum + "%";
        UnityEngine.Debug.Log("i:" + i);
    }

    void ShowRate(int i, int Length)
    {
        // Same percent calculation as ShowCopyRate, used for downloads; at 100% or more the label
        // switches to the config-loading text.
        double a = (i + 1);
        double b = (a / Length) * 100;
        string num = b.ToString();
        int index = num.IndexOf(".");
        string modifyNum = string.Empty;
        if (index == -1)
        {
            modifyNum = num;
        }
        else
        {
            modifyNum = num.Substring(0, index + 2);
        }

        filValue = float.Parse(modifyNum) / 100;

        BarLabel.text = "正在下载资源..." + modifyNum + "%";
        if (b>=100)
        {
            BarLabel.text = "正在加载配置...";
        }
        UnityEngine.Debug.Log("i:" + i);
    }

    /// <summary>
    /// Called each frame from Update. It copies filValue onto the fill image and moves the marker
    /// with the same position formula as loadProgress.
    /// </summary>
    private void DrawAnimation()
    {
        FillImage.fillAmount = filValue;

        float posX = (int)(FillImage.preferredWidth * filValue) - FillImage.preferredWidth / 2;
        loadingPoint.localPosition = new Vector3(posX,0,0);
    }

    /// <summary>
    /// Returns the file's MD5 as 32 lowercase hex characters. Manifest hashes are compared to it
    /// with ==, so they must use the same form. The file must already exist, because FileMode.Open
    /// does not create it.
    /// </summary>
    static string getFileMd5(string filePath)
    {
        byte[] result;
        using (FileStream sourceFile = new FileStream(filePath, System.IO.FileMode.Open))
        using (System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
        {
            result = md5.ComputeHash(sourceFile);
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < result.Length; i++)
        {
            sb.Append(result[i].ToString("x2"));
        }

        return sb.ToString();
    }

    /// <summary>
    /// True only when the trimmed fileName is non-empty, not rooted, and resolves under folder. For
    /// folder /data, a/b.ab gives /data/a/b.ab and passes, while ../x gives /x and fails. Any
    /// exception from path handling counts as outside.
    /// </summary>
    private static bool IsInsideFolder(string folder, string fileName)
    {
        try
        {
            string name = fileName.Trim();
            if (name.Length == 0 || Path.IsPathRooted(name))
            {
                return false;
            }
            // The trailing separator stops a sibling folder such as /data2 from matching the
            // prefix /data.
            string root = Path.GetFullPath(folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath((folder + "/" + name).Trim());
            return full.StartsWith(root, System.StringComparison.Ordinal);
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    //下载资源报错,断开连接
    private void DownloadErrorFunc(string errorStr,int localOrNet = 1)
    {
        // Mode 1 is a network download error. Mode 0 is a local copy error and only shows the
        // text. Other values do nothing.
        if (localOrNet == 1)
        {
            // When CommonTool.GetInterChect() is true, a popup offers only quitting, and
            // StopStartUpdateHotData restarts the update once straight away.
            if (CommonTool.GetInterChect())
            {
                LogUtil.debug("~~~~~~~~~~main:有网下载资源错误：" + errorStr);
                GameController.popwin.ShowProgram1("请在可用网络下重启游戏!", delegate
                {
                    UnityEngine.Application.Quit();
                });
                BarLabel.text = errorStr;
                CancelInvoke("StopStartUpdateHotData");
                 StopStartUpdateHotData();
            }
            else
            {
                StopCoroutine("CheckUpdateHotData");
                UnityEngine.Debug.Log("当前没有");

                BarLabel.text = "当前没有网络!";
            
                CancelInvoke("StopStartUpdateHotData");
                // Otherwise the update is stopped and retried every 3 seconds, the first time
                // after 3 seconds. Each restart cancels this repeat when it begins, and a new
                // failure schedules it again.
                InvokeRepeating("StopStartUpdateHotData", 3, 3);
            }
        }
        else if (localOrNet == 0)
        {
            BarLabel.text = errorStr;
        }
    }

    /// <summary>
    /// Restarts the hot update. Both calls use the string name, because Unity's StopCoroutine by
    /// name only stops coroutines that were started by name.
    /// </summary>
    void StopStartUpdateHotData()
    {
        UnityEngine.Debug.Log("-----------------------DownloadRep");
        StopCoroutine("CheckUpdateHotData");
        StartCoroutine("CheckUpdateHotData");
    }


    /// <summary>
    /// Half a second after the copy step, shows a popup if the device reports no network. Its
    /// button calls queding2, which checks again, so the popup repeats until the network is
    /// reachable.
    /// </summary>
    public IEnumerator queding()
    {
        yield return new WaitForSeconds(0.5f);
        if (UnityEngine.Application.internetReachability == NetworkReachability.NotReachable)
        {
            GameController.popwin.ShowProgram1("当前网络不可用，请检查手机设置是否打开WIFI或移动网络!", queding2);
        }
    }

    public void queding2()
    {
        StartCoroutine(queding());
    }
    void OnDisable()
    {
        // Sends an EnterGame event through HippoManager whenever this panel is disabled.
        HippoManager.sendEvent("EnterGame", "EnterGame", "EnterGame");
    }
}
