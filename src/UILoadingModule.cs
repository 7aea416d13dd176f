/*
 * Runs the startup loading screen: it brings the locally stored resource files up to date against
 * a server and then starts the game and turns sound back on. SetUI either starts the update chain
 * or, with no network and no pending update flag, enters the game at once. StartUpdateData starts
 * CheckLoaclFileTextData, which seeds a local files.txt from StreamingAssets and then starts
 * CheckUpdateHotData2; CheckUpdateHotData serves the older single-list format. Both report
 * progress through ShowRate, whose byte count Update samples to show a download speed, and both
 * finish through startGame. Errors go to DownloadErrorFunc, which shows a quit popup or schedules
 * retries; coroutines are started and stopped by name so StopCoroutine(string) can reach them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;


//加载界面
public class UILoadingModule : BaseUI
{
	/// <summary>
	/// Set to the most recently woken instance in Awake.
	/// </summary>
	public static UILoadingModule instance;
	
	private Image FillImage;
	private Text BarLabel;
	private Text SpeedLabel;
	private RectTransform loadingPoint;
	
	private bool isFirst = true;
	
	/// <summary>
	/// Cleared when an update pass starts and set true 0.3 seconds after startGame has finished
	/// waiting for the map to load.
	/// </summary>
	public bool isOverUpdateAB;
	/// <summary>
	/// Filled by getAllAssetInfo and searched by getOneAssetInfo; it stays null until a file has
	/// been read.
	/// </summary>
	private string[] allAssetInfo;
	private float internerSpeed;

	/// <summary>
	/// Set when the major part of the server version differs from the local one and the player is
	/// told to install a new build.
	/// </summary>
	private bool resetDownLoadApp;
	
	
	//当前下载速度
	private float timeTotal;
	/// <summary>
	/// Counts consecutive 0.2-second speed samples in which no bytes were reported; it resets on
	/// any non-zero sample.
	/// </summary>
	private int zeroCount;
	/// <summary>
	/// Makes the stall handling in Update run at most once per instance.
	/// </summary>
	private bool noNetTip;
	private float loopTime;


	//网络对比成功,并开始版本对比
	private bool needUpdate;

	//进度条模拟
	private float filValue;
	/// <summary>
	/// Total bytes of finished downloads, written by ShowRate; tempLoadingData holds its value at
	/// the previous speed sample.
	/// </summary>
	private float loadingData;
	private float tempLoadingData;

	/// <summary>
	/// Only the retry in StopStartUpdateHotData reads this flag; the first pass started by
	/// StartUpdateData always goes to CheckUpdateHotData2.
	/// </summary>
	public bool hotUpdateType = true; //true为默认的热更新分文件版式，false为老单文件版式
	/// <summary>
	/// Folder prefix inserted between GameContext.baseAssetURL and file names in
	/// CheckUpdateHotData2's server URLs.
	/// </summary>
	private string platformPath = "DoAndroidResources/";
	/// <summary>
	/// Looks up the bar, labels and moving point by child name, and silences sound until resetMusic
	/// runs after loading.
	/// </summary>
	private void Awake()
	{
		instance = this;
		FillImage = DisplayUtil.GetChildComponent<Image>(gameObject, "FillImage");
		BarLabel = DisplayUtil.GetChildComponent<Text>(gameObject, "BarLabel");
		loadingPoint = DisplayUtil.GetChildComponent<RectTransform>(gameObject, "loadingPoint");
		SpeedLabel = DisplayUtil.GetChildComponent<Text>(gameObject, "SpeedLabel");
		closeMusic();
	}

	/// <summary>
	/// Disables the SoundManager component; resetMusic turns it back on once the game has been
	/// entered.
	/// </summary>
	private void closeMusic()
	{
		Debug.LogError("closeMusic");
		SoundManager.Instance.enabled = false;
	}
	private void resetMusic()
	{
		Debug.LogError("resetMusic");
		SoundManager.Instance.enabled = true;
	}
	private void OnEnable()
	{
		Singleton<UIManager>.Instance.LayerChange(gameObject, EnumLayer.KeyWindow);
	}

	/// <summary>
	/// A stored TheLastUpdate of 0 means a download round was begun and not cleared, so the update
	/// runs even without network; otherwise the update is skipped when the device reports no
	/// reachability.
	/// </summary>
	protected override void SetUI(params object[] uiParams) //显示启动UI界面
	{
		if (TheLastUpdate() == 0)
		{
			StartUpdateData();
			return;
		}
		if ((isHabeInternet()))
		{
			StartUpdateData();
		}
		else
		{
			Debug.Log("无网络连接，直接进入游戏！");
			Dispatcher.dispatchEvent(EventName.InitResourseConfig);
			resetMusic();
		}
	}

	/// <summary>
	/// Samples download progress about every 0.2 seconds while needUpdate is set, and turns a long
	/// stall into either a quit prompt or entry into the game.
	/// </summary>
	void Update()
	{
		timeTotal += Time.deltaTime;
		if ((needUpdate))
		{
			if (timeTotal > 0.2f)
			{
				//提示下载速度
				string sp = calInterSpeed(loadingData - tempLoadingData);

				// loadingData only changes when a whole file finishes, so a single large file in
				// flight also shows as zero speed here.
				if (sp == "0.0B/S")
				{
					zeroCount++;
				}
				else
				{
					zeroCount = 0;
				}
				// 100 consecutive empty samples of at least 0.2 seconds each means no file has
				// completed for at least 20 seconds. A pending update (flag 0) then forces a
				// restart, while otherwise the game starts with the files already present.
				if (zeroCount == 100 && !noNetTip)
				{
					if(TheLastUpdate() == 0)
					{
						ShowProgram1("网络不稳定,请在可用网络下重启游戏!", () =>
						{
							Application.Quit();
						});
					}
					else
					{
						Dispatcher.dispatchEvent(EventName.InitResourseConfig);
						resetMusic();
					}
					noNetTip = true;
				}
				SpeedLabel.text = sp;
				timeTotal = 0;
				// Keeps the current total so the next sample measures only the bytes added since
				// this one.
				tempLoadingData = loadingData;
			}
		}
	}

	/// <summary>
	/// 开始资源热更新
	/// </summary>
	public void StartUpdateData()
	{
		// Cleared before the chain starts so anything polling isOverUpdateAB waits for this pass.
		isOverUpdateAB = false;
		// The label and coroutine start are queued to Unity's main thread, so this method may be
		// called from another thread.
		Loom.QueueOnMainThread(() =>
		{
			BarLabel.text = "正在载入游戏!";
			Debug.Log("新更");
			StartCoroutine("CheckLoaclFileTextData");
		});
	}
	//读取本地路径把安装包里的文件拷贝过来
    public IEnumerator CheckLoaclData()
    {
	    // Older first-run copy: successfiles.txt marks a completed copy, so later launches skip
	    // straight to CheckUpdateHotData.
	    string downloadPath = Application.persistentDataPath;
	    string successfilesPath = Application.persistentDataPath + "/successfiles.txt";
	    if (File.Exists(successfilesPath))
	    {
		    StartCoroutine("CheckUpdateHotData");
		    StartCoroutine("queding");
	    }
	    else
	    {
		    string _url = ResourceUtil.GetWWWStreamingAssetsPath() + "files.txt";
		    LogUtil.debug("-------------local2" + _url);
		    WWW www = new WWW(_url);
		    LogUtil.debug("-------------local22" + _url);
		    yield return www;
		    if (www.error != null)
		    {
			    LogUtil.debug("-------------local3" + www.error);
			    DownloadErrorFunc(www.error, 0);
		    }
		    else
		    {
			
			    LogUtil.debug("-------------local4" + downloadPath);
			    if (!Directory.Exists(downloadPath))
			    {
				    LogUtil.debug("----------------local5" + downloadPath);
				    Directory.CreateDirectory(downloadPath);
			    }
			    LogUtil.debug("----------------zm13：" + downloadPath + "/files.txt");
			    // The StreamingAssets list is saved as the local files.txt before any file is
			    // copied.
			    File.WriteAllBytes(downloadPath + "/files.txt", www.bytes);
			    LogUtil.debug("~~~~~~~~~~main_2:对比文件的下载完成：写入本地目录中");
			    string filesText = www.text;
			    string[] lines = filesText.Split('\n');
			    LogUtil.error("lines.Length:" + lines.Length);
			    for (int i = 0; i < lines.Length; i++)
			    {
				    // A split on '\n' leaves an empty final entry when the list ends in a newline;
				    // that entry still advances progress and, as the last index, triggers the
				    // finish step.
				    if (string.IsNullOrEmpty(lines[i]))
				    {
					    ShowCopyRate(i, lines.Length);
					    if(i == lines.Length-1)
					    {
						    LogUtil.error("拷贝完成" );
						    yield return new WaitForEndOfFrame();
							LogUtil.debug("本地复制完成！");
						    File.Create(successfilesPath).Close();
						    StartCoroutine("CheckUpdateHotData");
						    StartCoroutine("queding");
					    }
				    }
				    else
				    {
					    // Each entry is "name|md5|..."; only the first two fields are read here.
					    string[] kv = lines[i].Split('|');
					    string fileName = kv[0];
					    string localFile = (downloadPath + "/" + fileName).Trim();
					    if (!File.Exists(localFile))
					    {
						    LogUtil.debug("~~~~~~~~~~main_3:目录不存在 开始下载 文件名：" + fileName);
						    string dir = Path.GetDirectoryName(localFile);
						    Directory.CreateDirectory(dir);
						    string InSaName = fileName;
						    string InPdpName = null;
						    // InPdpName is always left equal to the file name, so source and
						    // target use the same relative path.
						    if (string.IsNullOrEmpty(InPdpName))
						    {
							    InPdpName = InSaName;
						    }
						    string _streamingAssetsPath = Path.Combine(ResourceUtil.GetStreamingAssetsPath(), InSaName);
						    string _persistentDataPath = Path.Combine(Application.persistentDataPath, InPdpName);
						    WWW _www = new WWW(_streamingAssetsPath);
						    yield return _www;
						    if (!string.IsNullOrEmpty(_www.error))
						    {
							    Debug.Log("www.error:" + _www.error);
						    }
						    else
						    {
							    // An existing target is removed so File.Create writes the copied
							    // bytes into a new file.
							    if (File.Exists(_persistentDataPath))
							    {
								    File.Delete(_persistentDataPath);
							    } 
							    FileStream fs = File.Create(_persistentDataPath);
							    fs.Write(_www.bytes, 0, _www.bytes.Length);
							    fs.Flush();
							    fs.Close();
							    ShowCopyRate(i, lines.Length);
							    if(i == lines.Length-1)
							    {
								    LogUtil.error("拷贝完成" );
									LogUtil.debug("本地复制完成！");
								    File.Create(successfilesPath).Close();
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
						    if (string.IsNullOrEmpty(InPdpName))
						    {
							    InPdpName = InSaName;
						    }
						    string _streamingAssetsPath = Path.Combine(ResourceUtil.GetStreamingAssetsPath(), InSaName);
						    string _persistentDataPath = Path.Combine(Application.persistentDataPath, InPdpName);
						    // Files already present are copied again only when their MD5 differs
						    // from the listed one.
						    string md5 = kv[1];
						    string localMd5 = getFileMd5(_persistentDataPath);
						    if (md5 != localMd5)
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
								    if(i == lines.Length-1)
								    {
									    LogUtil.error("拷贝完成" );
									    LogUtil.debug("本地复制完成！");
									    File.Create(successfilesPath).Close();
									    StartCoroutine("CheckUpdateHotData");
									    StartCoroutine("queding");
								    }
							    }
							    _www.Dispose();
						    }
					    }
				    }
			    }
		    }
	    }
    }
    /// <summary>
    /// Ensures a local files.txt exists before the versioned update runs; if it is missing, the one
    /// packed in StreamingAssets is copied in first.
    /// </summary>
    public IEnumerator CheckLoaclFileTextData()
    {
	    string downloadPath = Application.persistentDataPath;
	    string successfilesPath = Application.persistentDataPath + "/files.txt";
	    // An existing local list is kept as the current version record and the server check starts
	    // at once, together with the no-network prompt loop in queding.
	    if (File.Exists(successfilesPath))
	    {
		    StartCoroutine("CheckUpdateHotData2");
		    StartCoroutine("queding");
	    }
	    else
	    {
		    string _url = ResourceUtil.GetWWWStreamingAssetsPath() + "files.txt";
		    LogUtil.debug("-------------local2" + _url);
		    WWW www = new WWW(_url);
		    LogUtil.debug("-------------local22" + _url);
		    yield return www;
		    if (www.error != null)
		    {
			    LogUtil.debug("-------------local3" + www.error);
			    DownloadErrorFunc(www.error, 0);
		    }
		    else
		    {
			
			    LogUtil.debug("-------------local4" + downloadPath);
			    if (!Directory.Exists(downloadPath))
			    {
				    LogUtil.debug("----------------local5" + downloadPath);
				    Directory.CreateDirectory(downloadPath);
			    }
			    // CheckUpdateHotData writes the server list to config/files.txt, so this folder
			    // has to exist before that coroutine runs.
			    string configfiles = downloadPath + "/config";
			    if (!Directory.Exists(configfiles))
			    {
				    Directory.CreateDirectory(configfiles);
			    }
			    LogUtil.debug("----------------zm13：" + downloadPath + "/files.txt");
			    File.WriteAllBytes(downloadPath + "/files.txt", www.bytes);
			    LogUtil.debug("~~~~~~~~~~main_2:对比文件的下载完成：写入本地目录中");
			    StartCoroutine("CheckUpdateHotData2");
			    StartCoroutine("queding");
		    }
	    }
    }
    
	/// <summary>
	/// Single-list update: downloads the server files.txt and, unless it is byte-identical to the
	/// local one, fetches every listed file that is missing or has a different MD5.
	/// </summary>
	public IEnumerator CheckUpdateHotData()
	{
		isOverUpdateAB = false;
		// Any pending retry from DownloadErrorFunc is cancelled, because this pass has now
		// started.
		CancelInvoke("StopStartUpdateHotData");
		LogUtil.debug("~~~~~~~~~~main_1:进入对比文件的下载的协成");
		string downloadPath = string.Empty;
		// Downloads go to persistentDataPath on Android and iOS; other platforms write into
		// StreamingAssets.
		if(Application.platform == RuntimePlatform.Android)
		{
			downloadPath = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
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
		if (www.error != null)
		{
			LogUtil.debug("-------------zm9" + www.error);
			DownloadErrorFunc(www.error, 1);
		}
		else
		{
			LogUtil.debug("-------------zm10" + downloadPath);
			if (!Directory.Exists(downloadPath))
			{
				LogUtil.debug("-------------zm11" + downloadPath);
				Directory.CreateDirectory(downloadPath);
			}
			string filesSuccess = downloadPath + "/files.txt";
			// The server list is saved beside the local one so both can be hashed; equal MD5
			// digests mean nothing changed and the game starts.
			if (File.Exists(filesSuccess))
			{
				FileStream fsDesV = File.Create(downloadPath + "/config/files.txt");
				fsDesV.Write(www.bytes, 0, www.bytes.Length);
				fsDesV.Flush();
				fsDesV.Close();
				//比较之前与服务器md5文件
				string serfilesMd5 = getFileMd5(downloadPath + "/config/files.txt");
				string myfilesMd5 = getFileMd5(filesSuccess);
				if (serfilesMd5 == myfilesMd5)
				{
					ShowRate(1, 2);
					CancelInvoke("StopStartUpdateHotData");
					Debug.Log("更新完成，可以开始游戏了！");
					yield return startGame();
					www.Dispose();
					yield return new WaitForSeconds(0.3f);
					isOverUpdateAB = true;
					yield break;
				}
			}
			Debug.Log("----------------zm12" + downloadPath);
			Debug.Log("----------------zm13：" + downloadPath + "/files.txt");
			// The server list is kept in memory and only written over the local files.txt after
			// the last entry, so an interrupted run checks all files again next time.
			byte[] filesBytes = www.bytes;
			Debug.Log("----------------zm14");
			LogUtil.debug("~~~~~~~~~~main_2:对比文件的下载完成：写入本地目录中");
			string filesText = www.text;
			string[] lines = filesText.Split('\n');
			// The total is in bytes from the third field of each entry and serves as the
			// denominator of the progress bar.
			long allHotAsset = checkUpdatecapaCity(lines, downloadPath);
			long loadAsset = 0;
			Debug.Log("lines.Length:" + lines.Length);
			for (int i = 0; i < lines.Length; i++)
			{
				if (string.IsNullOrEmpty(lines[i]))
				{
					Debug.Log("line==null:i:" + i);
					ShowRate(i, lines.Length, allHotAsset, loadAsset);
					if(i == lines.Length-1)
					{
						// Saving the new list records that all files now match the server.
						FileStream fsDes = File.Create(downloadPath + "/files.txt");
						fsDes.Write(filesBytes, 0, filesBytes.Length);
						fsDes.Flush();
						fsDes.Close();
						CancelInvoke("StopStartUpdateHotData");
						Debug.Log("更新完成，可以开始游戏了！");
						LogUtil.debug("~~~~~~~~~~main_8:资源全部下载完 ");
						yield return startGame();
						www.Dispose();
						yield return new WaitForSeconds(0.3f);
						isOverUpdateAB = true;
						yield break;
					}
				}
				else
				{
					string[] kv = lines[i].Split('|');
					string fileName = kv[0];
					string localFile = (downloadPath + "/" + fileName).Trim();
					// Entries whose path resolves outside the download folder are skipped.
					if (!IsUnderFolder(downloadPath, localFile))
					{
						continue;
					}
					if (!File.Exists(localFile))
					{
						LogUtil.debug("~~~~~~~~~~main_3:目录不存在 开始下载 文件名：" + fileName);
						// The third field is the file size in bytes; it is added before the
						// download so the shown total includes the file in flight.
						loadAsset = loadAsset + int.Parse(kv[2]);
						string dir = Path.GetDirectoryName(localFile);
						Directory.CreateDirectory(dir);
						string temUrl = GameContext.baseAssetURL + fileName;
						LogUtil.debug("~~~~~~~~~~main_33:文件下载路径：" + temUrl);
						www.Dispose();
						www = new WWW(temUrl);
						yield return www;
						// On a failed file the loop stops; DownloadErrorFunc decides whether a
						// retry is scheduled.
						if (www.error != null)
						{
							DownloadErrorFunc(www.error, 1);
							break;
						}
						File.WriteAllBytes(localFile, www.bytes);
						LogUtil.debug("~~~~~~~~~~main_4:该文件下载完成 写入本地 文件名：" + fileName);
						ShowRate(i, lines.Length, allHotAsset, loadAsset);
						if(i == lines.Length-1)
						{
							FileStream fsDes = File.Create(downloadPath + "/files.txt");
							fsDes.Write(filesBytes, 0, filesBytes.Length);
							fsDes.Flush();
							fsDes.Close();
							CancelInvoke("StopStartUpdateHotData");
							Debug.Log("更新完成，可以开始游戏了！");
							LogUtil.debug("更新完成，可以开始游戏了！");
							yield return startGame();
							www.Dispose();
							yield return new WaitForSeconds(0.3f);
							isOverUpdateAB = true;
							yield break;
						}
					}
					else
					{
						string md5 = kv[1];
						string localMd5 = getFileMd5(localFile);
						// A local file with a matching MD5 is left in place and adds nothing to
						// loadAsset.
						if (md5 != localMd5)
						{
							loadAsset = loadAsset + int.Parse(kv[2]);
							File.Delete(localFile);
							string temUrl = GameContext.baseAssetURL + fileName;
							www.Dispose();
							www = new WWW(temUrl);
							LogUtil.debug("~~~~~~~~~~main_34:文件存在下载路径：" + temUrl);
							yield return www;
							if (www.error != null)
							{
								DownloadErrorFunc(www.error, 1);
								break;
							}
							File.WriteAllBytes(localFile, www.bytes);
							LogUtil.debug("~~~~~~~~~~main_7:该文件MD5值不一样下载完成 写入本地 文件名：" + fileName);
							ShowRate(i, lines.Length, allHotAsset, loadAsset);
							if(i == lines.Length-1)
							{
								FileStream fsDes = File.Create(downloadPath + "/files.txt");
								fsDes.Write(filesBytes, 0, filesBytes.Length);
								fsDes.Flush();
								fsDes.Close();
								Debug.Log("更新完成，可以开始游戏了！");
								CancelInvoke("StopStartUpdateHotData");
								LogUtil.debug("更新完成，可以开始游戏了！");
								yield return startGame();
								www.Dispose();
								yield return new WaitForSeconds(0.3f);
								isOverUpdateAB = true;
								yield break;
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Versioned update: the first line of the server files.txt is a version string, and when it
	/// differs from the local one, a per-version change list is downloaded and each listed file is
	/// fetched again.
	/// </summary>
	public IEnumerator CheckUpdateHotData2()
	{
		isOverUpdateAB = false;
		CancelInvoke("StopStartUpdateHotData");
		LogUtil.debug("~~~~~~~~~~main_1:进入对比文件的下载的协成");
		string downloadPath = string.Empty;
		if(Application.platform == RuntimePlatform.Android)
		{
			downloadPath = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			downloadPath = Application.persistentDataPath;
		}
		else
		{
			downloadPath = Application.streamingAssetsPath;
		}
		LogUtil.debug("-------------zm7");
		string _url = GameContext.baseAssetURL + platformPath + "files.txt";
		LogUtil.debug("-------------zm8" + _url);
		WWW www = new WWW(_url);
		yield return www;
		// The raw server list is kept because it replaces the local files.txt on each successful
		// finish.
		byte[] serverByte = www.bytes;
		if (www.error != null)
		{
			LogUtil.debug("-------------zm9" + www.error);
			DownloadErrorFunc(www.error, 1);
		}
		else
		{
			LogUtil.debug("-------------zm10" + downloadPath);
			if (!Directory.Exists(downloadPath))
			{
				LogUtil.debug("-------------zm11" + downloadPath);
				Directory.CreateDirectory(downloadPath);
			}
			string filesSuccess = downloadPath + "/files.txt";
			string locaFileAllInfos = string.Empty;
			string localVersion = null;
			string serverVersion = null;
			// Only the first line is compared, e.g. "1.2_5" on the server against "1.2_4" locally.
			serverVersion = www.text.Split('\n')[0];
			if (File.Exists(filesSuccess))
			{
				locaFileAllInfos = File.ReadAllText(filesSuccess);
				localVersion = locaFileAllInfos.Split('\n')[0];
				// The same version ends the pass at once; the fill is then set to 1 after
				// ShowRate(1, 2).
				if (localVersion == serverVersion)
				{
					FileStream fsDesV = File.Create(downloadPath + "/files.txt");
					fsDesV.Write(serverByte, 0, serverByte.Length);
					fsDesV.Flush();
					fsDesV.Close();
					ShowRate(1, 2);
					CancelInvoke("StopStartUpdateHotData");
					Debug.Log("无需资源更新，可以开始游戏了！");
					FillImage.fillAmount = 1;
					yield return startGame();
					www.Dispose();
					yield return new WaitForSeconds(0.3f);
					isOverUpdateAB = true;
					yield break;
				}
				// Turns on the speed display and stall detection in Update.
				needUpdate = true;
			}
			// The text before the first '_' decides between a full reinstall and a hot update:
			// "1.3_0" against "1.2_4" asks the player to install a new build and quit, while
			// "1.2_5" against "1.2_4" continues.
			string serverFirstVersion = serverVersion.Split('_')[0];
			string localFirstVersion = localVersion.Split('_')[0];
			if (serverFirstVersion != localFirstVersion)
			{
				Debug.LogError("当前版本"+localVersion+"服务器最新版本："+serverVersion);
				Debug.LogError("需要冷更！！！");
				ShowProgram1("版本出现了更新，请下载最新版本!", () =>
				{
					Application.Quit();
				});
				resetDownLoadApp = true;
				yield break;
			}


			if (serverVersion == localVersion)
			{
				Debug.LogError("当前版本" + localVersion + "服务器最新版本：" + serverVersion);
				Debug.LogError("无需资源更新！！！");
			}
			else
			{
				Debug.LogError("当前版本" + localVersion + "服务器最新版本：" + serverVersion);
				Debug.LogError("需要热更！！！");
			}
			
			// The change list lives at baseAssetURL + serverVersion + "/" + localVersion + ".txt",
			// for example "1.2_5/1.2_4.txt".
			string _urlLoad = GameContext.baseAssetURL  + serverVersion + "/" + localVersion + ".txt";
			// Marks an update as in progress; while it stays 0, SetUI runs the update even offline
			// and a stall in Update asks for a restart instead of entering the game.
			SetLastUpdateValue(0);
			WWW wwwL = new WWW(_urlLoad);
			yield return wwwL;

			if (wwwL.error != null)
			{
				LogUtil.debug("-------------zm9" + wwwL.error);
				DownloadErrorFunc(wwwL.error, 1);
			}
			else
			{
				byte[] filesBytes = wwwL.bytes;
				string filesText = wwwL.text;
				// Each line is read as "name|md5|size|state"; lines with fewer than four fields
				// cannot be indexed.
				string[] lines = filesText.Split('\n');
				long allHotAsset = checkUpdatecapaCity(lines, downloadPath);
				long loadAsset = 0;
				for (int i = 0; i < lines.Length; i++)
				{
					if (string.IsNullOrEmpty(lines[i]))
					{
						Debug.Log("line==null:i:" + i);
						if (i == lines.Length - 1)
						{
							FileStream fsDesV = File.Create(downloadPath + "/files.txt");
							fsDesV.Write(serverByte, 0, serverByte.Length);
							fsDesV.Flush();
							fsDesV.Close();
							CancelInvoke("StopStartUpdateHotData");
							Debug.Log("更新完成，可以开始游戏了！");
							LogUtil.debug("~~~~~~~~~~main_8:资源全部下载完 ");
							yield return startGame();
							wwwL.Dispose();
							yield return new WaitForSeconds(0.3f);
							isOverUpdateAB = true;
							yield break;
						}
					}
					else
					{
						string[] kv = lines[i].Split('|');
						string fileName = kv[0];
						string state = kv[3];
						// Entries whose fourth field is "3" are not downloaded.
						if(state != "3")
						{
							string localFile = (downloadPath + "/" + fileName).Trim();
							if (!IsUnderFolder(downloadPath, localFile))
							{
								continue;
							}
							if (!File.Exists(localFile))
							{
								string dir = Path.GetDirectoryName(localFile);
								Directory.CreateDirectory(dir);
								string temUrl = GameContext.baseAssetURL + platformPath + fileName;
								LogUtil.debug("~~~~~~~~~~main_33:文件下载路径：" + temUrl);
								www.Dispose();
								www = new WWW(temUrl);
								yield return www;
								if (www.error != null)
								{
									DownloadErrorFunc(www.error, 1);
									break;
								}
								File.WriteAllBytes(localFile, www.bytes);
								LogUtil.debug("~~~~~~~~~~main_4:该文件下载完成 写入本地 文件名：" + fileName);
								// Here the size is counted after the file is written, so progress
								// only reflects completed files.
								loadAsset = loadAsset + int.Parse(kv[2]);
								ShowRate(i, lines.Length, allHotAsset, loadAsset);
								if (i == lines.Length - 1)
								{
									FileStream fsDesV = File.Create(downloadPath + "/files.txt");
									fsDesV.Write(serverByte, 0, serverByte.Length);
									fsDesV.Flush();
									fsDesV.Close();
									CancelInvoke("StopStartUpdateHotData");
									Debug.Log("更新完成，可以开始游戏了！");
									LogUtil.debug("更新完成，可以开始游戏了！");
									yield return startGame();
									www.Dispose();
									yield return new WaitForSeconds(0.3f);
									isOverUpdateAB = true;
									yield break;
								}
							}
							else
							{
								// An existing file is always deleted and downloaded again; no MD5
								// comparison is made in this version.
								File.Delete(localFile);
								string temUrl = GameContext.baseAssetURL + platformPath + fileName;
								www.Dispose();
								www = new WWW(temUrl);
								LogUtil.debug("~~~~~~~~~~main_34:文件存在下载路径：" + temUrl);
								yield return www;
								if (www.error != null)
								{
									DownloadErrorFunc(www.error, 1);
									break;
								}

								File.WriteAllBytes(localFile, www.bytes);
								LogUtil.debug("~~~~~~~~~~main_7:该文件MD5值不一样下载完成 写入本地 文件名：" + fileName);
								loadAsset = loadAsset + int.Parse(kv[2]);
								ShowRate(i, lines.Length, allHotAsset, loadAsset);
								if (i == lines.Length - 1)
								{
									FileStream fsDesV = File.Create(downloadPath + "/files.txt");
									fsDesV.Write(serverByte, 0, serverByte.Length);
									fsDesV.Flush();
									fsDesV.Close();
									Debug.Log("更新完成，可以开始游戏了！");
									CancelInvoke("StopStartUpdateHotData");
									LogUtil.debug("更新完成，可以开始游戏了！");
									yield return startGame();
									www.Dispose();
									yield return new WaitForSeconds(0.3f);
									isOverUpdateAB = true;
									yield break;
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns a copy index into a percentage truncated to one decimal, e.g. i=2 of 7 gives 42.857…
	/// shown as "42.8" and filValue 0.428.
	/// </summary>
	private void ShowCopyRate(int i, int Length)
	{
		double persentage = (double) (i + 1) * 1.0 / Length * 100;
		string data = persentage.ToString();
		int pointIndex = data.IndexOf(".");
		string value = string.Empty;
		if (pointIndex == -1)
		{
			value = data;
		}
		else
		{
			// Cutting after one digit past the point truncates rather than rounds.
			value = data.Substring(0, pointIndex + 2);
		}
		filValue = float.Parse(value) / 100;
		BarLabel.text = "正在解压资源..." + value + "%";
		Debug.Log("i:" + i);
	}
	/// <summary>
	/// Shows downloaded and total megabytes, for example 3.5M of 10M gives "3.50M/10.00M" and a
	/// fill of 0.35; it also feeds loadingData for the speed sampler.
	/// </summary>
	private void ShowRate(int i, int Length, long allHotAsset = 0, long loadAsset = 0)
	{
		loadingData = loadAsset;
		float nowAsset = (float) (loadAsset) / (1024 * 1024);

		float maxasset = (float) (allHotAsset) / (1024 * 1024);
		BarLabel.text = "正在下载资源..." + nowAsset.ToString("f2") + "M/" + maxasset.ToString("f2") + "M";
		// With both sizes 0, the call ShowRate(1, 2) makes, this divides zero by zero.
		FillImage.fillAmount = (float) loadAsset / (float) allHotAsset;
		// Once less than 0.1 MB remains, including when both sizes are 0, the label switches to
		// the config-loading text.
		if (maxasset - nowAsset < 0.1f)
		{
			BarLabel.text = "正在加载配置...";
		}
		Debug.Log("i:" + i);
	}
	

	
	//定时刷新,算出下载速度
	private string calInterSpeed(float data)
	{
		// Formats bytes per sample: below 1024 as bytes with one decimal, e.g. 0 gives "0.0B/S" as
		// Update expects; 500000 gives "488KB/S"; larger values as MB with two decimals.
		if (data < 1024)
		{
			return data.ToString("f1")  + "B/S";
		}
		else if (data < 1024*1024)
		{
			float speed1 = data / 1024 ; 
			return speed1.ToString("f0")  + "KB/S";
		}
		else
		{
			float speed2 = data / 1024/1024 ; 
			return speed2.ToString("f2")  + "M/S";
		}
	}

	/// <summary>
	/// Sets the fill from filValue and moves loadingPoint to the fill edge, measured from the image
	/// centre: with width 400 and filValue 0.25 the point sits at -100.
	/// </summary>
	private void DrawAnimation()
	{
		FillImage.fillAmount = filValue;
		float position = (int)(FillImage.preferredWidth * filValue) - FillImage.preferredWidth / 2 ;
		loadingPoint.localPosition = new Vector3(position, 0, 0);
	}

	/// <summary>
	/// 获取文件的MD5值
	/// </summary>
	/// <returns>The file md5.</returns>
	/// <param name="filePath">File path.</param>
	private static string getFileMd5(string filePath)
	{     
		// Returns the lowercase hex MD5 of the file's contents, 32 characters; callers check
		// File.Exists first because FileMode.Open fails on a missing file.
		byte[] data;
		using (FileStream fs = new FileStream(filePath, FileMode.Open))
		using (MD5 md5 = new MD5CryptoServiceProvider())
		{
			data = md5.ComputeHash(fs);
		}
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < data.Length; i++)
		{
			sb.Append(data[i].ToString("x2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// 判断路径是否位于指定目录之内
	/// </summary>
	private static bool IsUnderFolder(string baseDir, string path)
	{
		// The root gets one trailing separator so "/data/app" does not match "/data/apple/x", and
		// GetFullPath resolves "..": "/data/app/../x" becomes "/data/x" and fails the check.
		string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
			.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		string full = Path.GetFullPath(path);
		return full.StartsWith(root, StringComparison.Ordinal);
	}

	/// <summary>
	/// 检测网络是否可用
	/// </summary>
	/// <returns></returns>
	public bool isHabeInternet()
	{
		// Only reachability is checked; it says nothing about whether the asset server answers.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// 服务器出错执行方法
	/// </summary>
	/// <param name="errorStr">Error string.</param>
	private void DownloadErrorFunc(string errorStr, int localOrNet = 1)
	{
		// Mode 1 is a server download failure; mode 0 is a failure reading the packaged
		// StreamingAssets list.
		if (localOrNet == 1)
		{
			// With a connection present, a quit popup is shown and the download is also restarted
			// at once.
			if ((CommonTool.GetInterChect()))
			{
				ShowProgram1("请在可用网络下重启游戏!", () =>
				{
					Application.Quit();
				});
				LogUtil.debug("~~~~~~~~~~main:有网下载资源错误：" + errorStr);
				BarLabel.text = "下载资源错误";
				CancelInvoke("StopStartUpdateHotData");
				StopStartUpdateHotData();
			}
			else
			{
				// Without a connection, StopStartUpdateHotData is retried every 3 seconds; the
				// next pass cancels this repeat when it starts.
				StopCoroutine("CheckUpdateHotData");
				Debug.Log("当前没有");
				BarLabel.text = "当前没有网络!";
				CancelInvoke("StopStartUpdateHotData");
				InvokeRepeating("StopStartUpdateHotData", 3.0f, 3.0f);
			}
		}
		// A failure to read packaged data leaves only the quit popup, with no retry.
		if (localOrNet == 0)
		{
			LogUtil.debug("~~~~~~~~~~main:有网下载资源错误：" + errorStr);
			ShowProgram1("请在可用网络下重启游戏!", () =>
			{
				Application.Quit();
			});
			BarLabel.text = "下载资源错误";
		}
	}

	/// <summary>
	/// Restarts the download pass chosen by hotUpdateType; both coroutines are stopped first so
	/// only one pass runs.
	/// </summary>
	private void StopStartUpdateHotData()
	{
		Debug.Log("-----------------------DownloadRep");
		StopCoroutine("CheckUpdateHotData");
		StopCoroutine("CheckUpdateHotData2");
		StartCoroutine(hotUpdateType ? "CheckUpdateHotData2" : "CheckUpdateHotData");
	}
	/// <summary>
	/// Checks reachability after half a second and, if still offline, shows a popup whose button
	/// runs queding2, so the check repeats until the network returns.
	/// </summary>
	public IEnumerator queding()
	{
		yield return new WaitForSeconds(0.5f);
		//弹框判断是否有网
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			ShowProgram1("当前网络不可用，请检查手机设置是否打开WIFI或移动网络!", queding2);
		}
	}
	/// <summary>
	/// Popup callback that restarts the reachability check.
	/// </summary>
	public void queding2()
	{
		StartCoroutine(queding());
	}
	/// <summary>
	/// 检测增量热更包体多少
	/// </summary>
	/// <param name="AllAssetInfos"></param>
	/// <param name="downloadPath"></param>
	/// <returns></returns>
	public long checkUpdatecapaCity(string[] AllAssetInfos, string downloadPath)
	{
		// Sums the third-field sizes of entries that are missing locally or whose MD5 differs;
		// entries with a matching MD5 add nothing.
		long allHotAsset = 0;

		for (int i = 0; i < AllAssetInfos.Length; i++)
		{
			
			// The first empty line ends the scan, so entries after a blank line are not counted.
			if (string.IsNullOrEmpty(AllAssetInfos[i]))
			{ 
				break;
			}
			
			string[] kv = AllAssetInfos[i].Split('|');
			string fileName = kv[0];
			string localFile = (downloadPath + "/" + fileName).Trim();
			if (!File.Exists(localFile)) //不存在 
			{
				allHotAsset = allHotAsset + long.Parse(kv[2]); //增加下载尺寸
			}
			else //存在
			{
				string md5 = kv[1];
				string localMd5 = getFileMd5(localFile);
				if (md5 != localMd5)
				{
					allHotAsset = allHotAsset + long.Parse(kv[2]); //增加下载尺寸
				}
			}
		}
		LogUtil.debug("本次更新的包体大小"+(allHotAsset/(1024*1024))+"M");
		return allHotAsset;
	}


	//第二版本管理：删除本地文件
	//两个都是该版本全部的资源，

	//读取本地的文件信息
	//读取服务器上的添加文件信息
	//找到服务器上已没有的本地文件
	//逐个删除

	public void deleteFileTextInfoList(string loaclFile, string serverFile)
	{
		// Collects the names in the local list that the server list no longer has and deletes
		// those files from two folders.
		List<string> deleteTextList = new List<string>();
		string[] loaclFileTexts = loaclFile.Split('\n');
		string[] serverFileTexts = serverFile.Split('\n');
		string localOnText = string.Empty;
		string serverOnText = string.Empty;
		bool isHase = false;
		for (int i = 0; i < loaclFileTexts.Length; i++)
		{
			// Only the name before '|' is compared; two lists that both end in a newline share an
			// empty name, so no empty entry is queued.
			localOnText = loaclFileTexts[i].Split('|')[0];
			isHase = false;
			for (int j = 0; j < serverFileTexts.Length; j++)
			{
				serverOnText = serverFileTexts[j].Split('|')[0];
				if (localOnText == serverOnText)
				{
					isHase = true;
					break;
				}
			}
			if (!isHase)
			{
				deleteTextList.Add((localOnText));
			}
		}

		Debug.LogError("拿到本地的这个文件删除个数"+ deleteTextList.Count);
		for (int i = 0; i < deleteTextList.Count; i++)
		{
			Debug.LogError(deleteTextList[i]);
			
			string InPdpName = ResourceUtil.GetLocalPath2();
			string InSaName = ResourceUtil.GetStreamingAssetsPath();
			// Despite its name, _streamingAssetsPath joins the name to GetLocalPath2, and
			// _persistentDataPath joins it to GetStreamingAssetsPath.
			string _streamingAssetsPath = Path.Combine(InPdpName, deleteTextList[i]);
			string _persistentDataPath = Path.Combine(InSaName, deleteTextList[i]);
			// A file is deleted only if it exists and its resolved path stays inside its folder.
			if (File.Exists(_streamingAssetsPath) && IsUnderFolder(InPdpName, _streamingAssetsPath))
			{
				Debug.LogError("删除本地文件"+_streamingAssetsPath);
				File.Delete(_streamingAssetsPath);
			}
			if (File.Exists(_persistentDataPath) && IsUnderFolder(InSaName, _persistentDataPath))
			{
				Debug.LogError("删除stream文件"+_persistentDataPath);
				File.Delete(_persistentDataPath);
			}
		}
	}

	/// <summary>
	/// 获取本地资源信息文件
	/// </summary>
	private void getAllAssetInfo(string path)
	{
		// A missing file leaves allAssetInfo unchanged.
		if (!File.Exists(path))
		{
			return;
		}

		FileStream fs = new FileStream(path, FileMode.Open);
		StreamReader sw = new StreamReader(fs);
		// Splits on '\n' alone, so a '\r' from Windows line endings stays at the end of each
		// entry.
		allAssetInfo = sw.ReadToEnd().Split("\n");
		sw.Close();
		fs.Close();
	}

	/// <summary>
	/// 根据路径获取本地单个资源信息
	/// </summary>
	/// <param name="pathStr"></param>
	/// <returns></returns>
	private string getOneAssetInfo(string pathStr)
	{
		// Returns the second field of the first entry whose line begins with pathStr, or null if
		// none does; getAllAssetInfo must have run first.
		string str = null;
		for (int i = 0; i < allAssetInfo.Length; i++)
		{
			// Matching is by prefix, so "a.ab" also matches a line for "a.ab.manifest" if that
			// line comes first.
			if (allAssetInfo[i].StartsWith(pathStr))
			{
				str = allAssetInfo[i].Split('|')[1];
				return str;
			}
		}

		return str;
	}




	/// <summary>
	/// 获取本地最近的一次提示更新的值
	/// </summary>
	/// <returns></returns>
	private int TheLastUpdate()
	{
		// Defaults to 1 when the key is absent; this class only writes 0, through
		// SetLastUpdateValue.
		int value = PlayerPrefs.GetInt("TheLastUpdate", 1);
		return value;
	}
	/// <summary>
	/// 得到最新的一次提示更新的值
	/// </summary>
	/// <returns></returns>
	private void SetLastUpdateValue(int value)
	{
		// Writes the flag that TheLastUpdate reads back.
		PlayerPrefs.SetInt("TheLastUpdate", value);
	}
	/// <summary>
	/// 弹出框提示系统
	/// </summary>
	/// <param name="context"></param>
	/// <param name="action"></param>
	public void ShowProgram1(string context, System.Action action) // 显示方式1的弹窗
	{
		// If a popup window is already open, this message is dropped rather than queued.
		if (Singleton<UIManager>.Instance.GetUIGameObject(UIModuleEnum.UIPopWindow) == null)
		{
			GameController.popwin.ShowProgram1(context, action);
		}
	}

	public void ShowProgram2(string context, System.Action queding, System.Action qvxiao) //方式2的弹窗
	{
		// Same rule as ShowProgram1: nothing is shown while another popup is open.
		if (Singleton<UIManager>.Instance.GetUIGameObject(UIModuleEnum.UIPopWindow) == null)
		{
			GameController.popwin.ShowProgram2(context, queding, qvxiao);
		}
	}
	
	/// <summary>
	/// Fires InitResourseConfig, then polls once per frame until MapGeneration exists and reports
	/// loadFinish; callers wait for this coroutine with yield return.
	/// </summary>
	public IEnumerator startGame()
	{
		BarLabel.text = "正在加载资源...";
		Dispatcher.dispatchEvent(EventName.InitResourseConfig);
		while (SingletonMono<MapGeneration>.Instance==null||!SingletonMono<MapGeneration>.Instance.loadFinish)
		{
			yield return null;
		}
		// Sound comes back only after the map has loaded.
		resetMusic();
	}
}
