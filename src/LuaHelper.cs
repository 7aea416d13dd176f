using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using UnityEngine;
using XLua;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;

public class LuaHelper
{
	public static int _serverId = 0;
	public static int _RoleID = 0;
	public static string login_time = string.Empty;
	public static string CreateTime = string.Empty;
	public static string _RoleName = string.Empty;
	public static string _last_logout_time = string.Empty;
	//添加定时器
	public static uint AddTimeHeap(int time, int interval, LuaFunction luafunc)
	{
		return TimerHeap.AddTimer((uint)time, interval, () =>
		{
			if (luafunc != null)
			{
				luafunc.Call();
			}
		});
	}
	//清除定时器
	public static void DelTimer(uint Index)
	{
		TimerHeap.DelTimer(Index);
	}
	//destroy obj
	public static void DestroyGameObject(GameObject obj)
	{
		GameObject.Destroy(obj);
		obj = null;
	}
	//InstiatantGameObject
	public static GameObject InstiatantGameObject(GameObject obj)
	{
		return GameObject.Instantiate(obj);
	}
	public static GameObject InstiatantPrefab(string path)
	{
		if (path == string.Empty)
		{
			return null;
		}
		GameObject go = (GameObject.Instantiate(Resources.Load(path))) as GameObject;
		return go;
	}
	//unity Resources.Load（UI声音特效）
	public static AudioClip ResLoadAudio(string path)
	{
		AudioClip clip = null;
		UnityEngine.Object resource = Resources.Load(path);
		if (resource != null)
		{
			clip = (GameObject.Instantiate(resource)) as AudioClip;
		}
		return clip;
	}
	//obj is Null
	public static bool IsObjIsNull(GameObject go)
	{
		bool isIsNull = false;
		if (go)
		{
			isIsNull = true;
		}
		return isIsNull;
	}
	//anim is Null
	public static bool IsAnimaIsNull(Animator anima)
	{
		bool isIsNull = false;
		if (anima != null)
		{
			isIsNull = true;
		}
		return isIsNull;
	}
	//Http Test
	public static bool GetOperatingServer()
	{
		return HttpURLStatus.GetZenvaLorUrlStatus();
	}

	public static bool GetGameServer()
	{
		return GameMain.OpenDevelop;
	}

	public static void AddEnumUIType(string uiName)
	{
	}
	//OpenUI
	public static void OpenUI(string name, int isShow, params object[] _params)
	{
		if (isShow == 0)
		{
			if (_params.Length == 0)
			{
				Singleton<UIManager>.Instance.OpenUI(name, false);
			}
			else
			{
				Singleton<UIManager>.Instance.OpenUI(name, false, _params);
			}
		}
		else if (isShow == 1)
		{
			if (_params.Length == 0)
			{
				Singleton<UIManager>.Instance.OpenUI(name, true);
			}
			else
			{
				Singleton<UIManager>.Instance.OpenUI(name, true, _params);
			}
		}
	}
	//CloseUI
	public static void CloseUI(string name)
	{
		Singleton<UIManager>.Instance.CloseUI(name);
	}

	public static void CloseUIAllAndBao(string name)
	{
		Singleton<UIManager>.Instance.CloseUIAllAndBao(name);
	}
	//GetUI
	public static bool GetUI(string name)
	{
		bool isGetUI = false;
		GameObject currnetUI = Singleton<UIManager>.Instance.GetUIGameObject(name);
		if (currnetUI != null)
		{
			isGetUI = true;
		}
		return isGetUI;
	}
	//GetUIObj
	public static GameObject GetUIObj(string name)
	{
		GameObject temp = Singleton<UIManager>.Instance.GetUIGameObject(name);
		return temp;
	}

	//SetParentTrf 
	public static void SetParentTrf(Transform child, Transform parent)
	{
		if (child == null || parent == null)
		{
			return;
		}
		child.SetParent(parent);
	}
	//HideUI
	public static void HideUI(string name)
	{
		GameObject currnetUI = Singleton<UIManager>.Instance.GetUIGameObject(name);
		if (currnetUI != null)
		{
			LuaBaseUI tmpBase = currnetUI.GetComponent<LuaBaseUI>();
			if (tmpBase != null)
			{
				tmpBase.hide();
			}
			else
			{
				BaseUI tmp = currnetUI.GetComponent(name) as BaseUI;
				if (tmp != null)
				{
					tmp.hide();
				}
			}
		}
	}

	public static void LayerChangeUI(GameObject go, int uiLayer)
	{
		EnumLayer tmp = (EnumLayer)uiLayer;
		Singleton<UIManager>.Instance.LayerChange(go, tmp);
	}

	public static void PoPwinShowProgram3(string message)
	{
		GameController.popwin.ShowProgram1(message, null);
	}

	public static void PoPwinShowProgram1(string message, LuaFunction function1)
	{
		GameController.popwin.ShowProgram1(message, function1.Cast<System.Action>());
	}

	public static void ChangeTextColor(Text text, float r, float g, float b, float a)
	{
		text.color = new Color(r, g, b, a);
	}

	public static void SetNativeSizeImage(Image img)
	{
		img.SetNativeSize();
	}

	public static void ChangeTextLength(Text text, string textContent)
	{
		int byteTextContent = System.Text.Encoding.Default.GetBytes(textContent).Length;

		char[] tchars = textContent.ToCharArray();
		string content = string.Empty;
		if (byteTextContent > 40)
		{
			Int32 byteCount = 0;
			Int32 customCount = 0;
			for (int i = 0; i < tchars.Length; i++)
			{
				if (byteCount > 40)
				{
					break;
				}
				else
				{
					byteCount += (System.Text.Encoding.Default.GetBytes(tchars[i].ToString()).Length);
					customCount++;
				}
			}
			content = textContent.Insert(customCount - 2, "\n");
		}
		else
		{
			content = textContent;
		}
		text.text = content.Trim();
	}

	public static int GetFirstCode(string str)
	{
		Int64 chrasc;
		byte[] array = System.Text.Encoding.Default.GetBytes(str);
		if (array.Length == 1)
		{
			return LuaHelper.GetNumberByFirstCode(str.ToUpper());
		}
		else
		{
			int i1 = (int)array[0];
			int i2 = (int)array[1];
			chrasc = i1 * 256 + i2;

			if ((chrasc >= 45217) && (chrasc <= 45252))
			{
				return 1;
			}
			if ((chrasc >= 45253) && (chrasc <= 45760))
			{
				return 2;
			}
			if ((chrasc >= 45761) && (chrasc <= 46317))
			{
				return 3;
			}
			if ((chrasc >= 46318) && (chrasc <= 46825))
			{
				return 4;
			}
			if ((chrasc >= 46826) && (chrasc <= 47009))
			{
				return 5;
			}
			if ((chrasc >= 47010) && (chrasc <= 47296))
			{
				return 6;
			}
			if ((chrasc >= 47297) && (chrasc <= 47613))
			{
				return 7;
			}
			if ((chrasc >= 47614) && (chrasc <= 48118))
			{
				return 8;
			}
			if ((chrasc >= 48119) && (chrasc <= 49061))
			{
				return 9;
			}
			if ((chrasc >= 49062) && (chrasc <= 49323))
			{
				return 10;
			}
			if ((chrasc >= 49324) && (chrasc <= 49895))
			{
				return 11;
			}
			if ((chrasc >= 49896) && (chrasc <= 50370))
			{
				return 12;
			}
			if ((chrasc >= 50371) && (chrasc <= 50613))
			{
				return 13;
			}
			if ((chrasc >= 50614) && (chrasc <= 50621))
			{
				return 14;
			}
			if ((chrasc >= 50622) && (chrasc <= 50905))
			{
				return 15;
			}
			if ((chrasc >= 50906) && (chrasc <= 51386))
			{
				return 16;
			}
			if ((chrasc >= 51387) && (chrasc <= 51445))
			{
				return 17;
			}
			if ((chrasc >= 51446) && (chrasc <= 52217))
			{
				return 18;
			}
			if ((chrasc >= 52218) && (chrasc <= 52697))
			{
				return 19;
			}
			if ((chrasc >= 52698) && (chrasc <= 52979))
			{
				return 20;
			}
			if ((chrasc >= 52980) && (chrasc <= 53688))
			{
				return 21;
			}
			if ((chrasc >= 53689) && (chrasc <= 54480))
			{
				return 22;
			}
			if ((chrasc >= 54481) && (chrasc <= 55289))
			{
				return 23;
			}
			return 0;
		}
	}
	public static string GetFirstCodeByNum(int num)
	{
		if (num == 1)
		{
			return "A";
		}
		else if (num == 2)
		{
			return "B";
		}
		else if (num == 3)
		{
			return "C";
		}
		else if (num == 4)
		{
			return "D";
		}
		else if (num == 5)
		{
			return "E";
		}
		else if (num == 6)
		{
			return "F";
		}
		else if (num == 7)
		{
			return "G";
		}
		else if (num == 8)
		{
			return "H";
		}
		else if (num == 9)
		{
			return "J";
		}
		else if (num == 10)
		{
			return "K";
		}
		else if (num == 11)
		{
			return "L";
		}
		else if (num == 12)
		{
			return "M";
		}
		else if (num == 13)
		{
			return "N";
		}
		else if (num == 14)
		{
			return "O";
		}
		else if (num == 15)
		{
			return "P";
		}
		else if (num == 16)
		{
			return "Q";
		}
		else if (num == 17)
		{
			return "R";
		}
		else if (num == 18)
		{
			return "S";
		}
		else if (num == 19)
		{
			return "T";
		}
		else if (num == 20)
		{
			return "W";
		}
		else if (num == 21)
		{
			return "X";
		}
		else if (num == 22)
		{
			return "Y";
		}
		else if (num == 23)
		{
			return "Z";
		}
		return "?";
	}
	public static int GetNumberByFirstCode(string FirstCode)//获取拼音码的顺序。
	{
		if (FirstCode == "A")
		{
			return 1;
		}
		else if (FirstCode == "B")
		{
			return 2;
		}
		else if (FirstCode == "C")
		{
			return 3;
		}
		else if (FirstCode == "D")
		{
			return 4;
		}
		else if (FirstCode == "E")
		{
			return 5;
		}
		else if (FirstCode == "F")
		{
			return 6;
		}
		else if (FirstCode == "G")
		{
			return 7;
		}
		else if (FirstCode == "H")
		{
			return 8;
		}
		else if (FirstCode == "J")
		{
			return 9;
		}
		else if (FirstCode == "K")
		{
			return 10;
		}
		else if (FirstCode == "L")
		{
			return 11;
		}
		else if (FirstCode == "M")
		{
			return 12;
		}
		else if (FirstCode == "N")
		{
			return 13;
		}
		else if (FirstCode == "O")
		{
			return 14;
		}
		else if (FirstCode == "P")
		{
			return 15;
		}
		else if (FirstCode == "Q")
		{
			return 16;
		}
		else if (FirstCode == "R")
		{
			return 17;
		}
		else if (FirstCode == "S")
		{
			return 18;
		}
		else if (FirstCode == "T")
		{
			return 19;
		}
		else if (FirstCode == "W")
		{
			return 20;
		}
		else if (FirstCode == "X")
		{
			return 21;
		}
		else if (FirstCode == "Y")
		{
			return 22;
		}
		else if (FirstCode == "Z")
		{
			return 23;
		}
		return 0;
	}
	//获取游戏渠道ID
	public static int GetChannelID()
	{
		return 4;
	}

	static void PoPwinShowProgram2(string message, LuaFunction function1, LuaFunction function2)
	{
		GameController.popwin.ShowProgram2(message, function1.Cast<System.Action>(), function2.Cast<System.Action>());
	}

	public static string GetTimeBySecond(Int64 second)
	{
		DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0);
		long lTime = dtStart.Ticks + (second * 10000000L);
		DateTime toNow = new DateTime(lTime);
		return toNow.AddHours(8).ToString("yyyy-MM-dd HH:mm");
	}


	public static void IphoneVibrate()
	{
		Handheld.Vibrate();
	}

	//GetPlatFormType
	public static int GetPlatFormType()
	{
		int platformType = 0;
#if UNITY_EDITOR
		platformType = (int)EnumPlatForm.PC;
#elif UNITY_IPHONE
		platformType = (int)EnumPlatForm.Iphone;
#elif UNITY_ANDROID
		platformType =(int)EnumPlatForm.Android;
#else
		platformType =(int)EnumPlatForm.PC;
#endif
		return platformType;
	}

	//ApplicationOpenURL
	public static void ApplicationOpenURL(string URL)
	{
		if (!string.IsNullOrEmpty(URL))
		{
			Debug.Log("打开URL界面");
			Application.OpenURL(URL);
		}
	}
	//获取当前Toggles
	public static string GetToggleName(ToggleGroup TabGroup)
	{
		string Tabname = string.Empty;
		var toggles = TabGroup.ActiveToggles();
		foreach (var toggle in toggles)
		{
			if (toggle.isOn)
			{
				Tabname = (toggle as MonoBehaviour).name;
			}
		}
		return Tabname;
	}

	//旋转图片
	public static Texture2D rotateTexture2D(Texture2D preTexture2D)
	{
		int width = preTexture2D.width;
		int height = preTexture2D.height;
		Debug.Log("宽 width: " + width + " 高 height: " + height);
		Texture2D tTexture2D = new Texture2D(height, width);
		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
			{
				Color currentColor = preTexture2D.GetPixel(i, j);
				tTexture2D.SetPixel(j, width - 1 - i, currentColor);
			}
		}
		tTexture2D.Apply();
		Debug.Log("宽 width: " + tTexture2D.width + " 高 height: " + tTexture2D.height);
		return tTexture2D;
	}

	public static void ChangleLoginID()
	{
		Singleton<UIManager>.Instance.CloseUIAll();
	}
	public static void QuitLogin(string message)
	{
		GameController.popwin.ShowProgram2(message, () =>
		{
			Debug.Log("取消心跳定时器3：" + Defines.CheckHeart);
			Singleton<UIManager>.Instance.CloseUIAll();
			Singleton<UIManager>.Instance.OpenUI("UILoginModule", true, "Login");
			PlayerPrefs.SetString("playerInfo", string.Empty);
			Debug.Log("取消心跳定时器2：" + Defines.CheckHeart);
			GlobalDataScript.CloseHeartTime();
			GlobalDataScript.ClearHeartTime();
		}, null);
	}
	/// <summary>
	/// lua声音控制器
	/// </summary>
	public static GameObject NewSoundController()
	{
		GameObject soundController = new GameObject("SoundController");
		GameObject.DontDestroyOnLoad(soundController);
		soundController.transform.localPosition = Vector3.zero;
		soundController.transform.localScale = Vector3.one;

		GameObject bgmObj = new GameObject("Main_Music");
		bgmObj.transform.SetParent(soundController.transform);
		bgmObj.transform.localPosition = Vector3.zero;
		bgmObj.transform.localScale = Vector3.one;

		AudioSource bgm = bgmObj.AddComponent<AudioSource>();
		bgm.pitch = 1f;
		bgm.loop = true;
		return soundController;
	}

	/// <summary>
	/// lua 创建UI
	/// </summary>
	public static GameObject NewGameObject(string name)
	{
		GameObject UI = new GameObject(name);
		return UI;
	}


	public static bool isNullAudioSource(GameObject obj)
	{
		if (obj == null)
		{
			return false;
		}
		AudioSource aus = obj.GetComponent<AudioSource>();
		if (aus == null)
		{
			return false;
		}
		return true;
	}
	public static void CleanMemory()
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}
	//乱序函数
	public static int[] UseDoubleArrayToNonRepeatedRandom(int length)
	{
		int i = Guid.NewGuid().GetHashCode();
		System.Random ran = new System.Random(i);

		int[] initArray = new int[length];//初始化数组

		//初始化数组 
		for (int j = 0; j < length; j++)
		{
			initArray[j] = j + 1;
		}
		//乱序数组
		int[] newArray = new int[length];//声明和初始化 随机数组
		int nCount = length;
		for (int k = 0; k < length; k++)
		{
			int index = ran.Next(0, nCount);
			newArray[k] = initArray[index];//这个数
			initArray[index] = initArray[nCount - 1]; //最 后一个数替换到上面的（已经用了的位置）
			nCount--;
		}
		return newArray;
	}

	public static void DoSize(Transform trf)
	{
		RectTransform rc = trf.GetComponent<RectTransform>();
		Vector2 ss = rc.sizeDelta;
		DOTween.To(() => ss, x => ss = x, new Vector2(42, 22), 2).OnUpdate(() =>
		{
			rc.sizeDelta = ss;
		});
	}

	public static void AddCanvasDepth(GameObject obj, int depth)
	{
		Canvas canvas = obj.GetComponent<Canvas>();
		if (canvas == null)
		{
			canvas = obj.AddComponent<Canvas>();
			canvas.overrideSorting = true;
			GraphicRaycaster raycaster = obj.AddComponent<GraphicRaycaster>();
		}
		canvas.sortingOrder = depth;
	}

	public static void RemoveCanvasDepth(GameObject obj)
	{
		Canvas canvas = obj.GetComponent<Canvas>();
		if (canvas != null)
		{
			GraphicRaycaster raycaster = obj.GetComponent<GraphicRaycaster>();
			if (raycaster != null)
			{
				GameObject.Destroy(raycaster);
				GameObject.Destroy(canvas);
			}
		}
		obj.SetActive(false);
	}

	public static void SetWidthAndHeight(GameObject obj, float width, float height)
	{
		if (obj != null)
		{
			RectTransform objTransform = obj.GetComponent<RectTransform>();
			objTransform.sizeDelta = new Vector2(width, height);
		}
	}
	#region sdk
	//sdk一体化登入
	public static void SdkU3dLogin()
	{
	}
	//sdk一体化回调
	static void SDKFinishCallBack()
	{
	}
	public static bool ShowLogOutButton()
	{
		bool isShow = false;
		return isShow;
	}

	public static void ntLogout()
	{
		LogUtil.debug("登出");
	}

	public static void Enter_Server()
	{
	}

	public static void Create_Role()
	{
	}

	public static void Leave_Server()
	{
	}

	public static void Enter_Scene()
	{
	}
	//游戏退出
	public static void EXIT_GAME()
	{
	}
	public static void UserInfo_All(int serverID, string serverName, string userId, string userName, int CreateRoleTime)
	{
	}
	//游戏登入前数据
	public static void Identification()
	{
		string ipv4 = GlobalDataScript.getIpv4();
		string ipv6 = GlobalDataScript.getIpv6();
		string imei = "";
		imei = GlobalDataScript.AndroidV;
		string device_id = "";
		JsonData jd = new JsonData();
		jd["project"] = "MA85";
		jd["source"] = "zenvalor_p1";
		jd["type"] = "Identification";
		jd["ip"] = ipv4;
		jd["ipv6"] = ipv6;
		jd["imei"] = device_id;
		string result = jd.ToJson();
	}
	//角色创建
	public static void CreateRole(string _CreateTime, int serverId, int RoleID, string RoleName)
	{
		Create_Role();
		string ipv4 = GlobalDataScript.getIpv4();
		string ipv6 = GlobalDataScript.getIpv6();
		string imei = "";
		imei = GlobalDataScript.AndroidV;
		string nickname = RoleName;
		string device_id = "";
		JsonData jd = new JsonData();
		jd["project"] = "MA85";
		jd["source"] = "zenvalor_p1";
		jd["type"] = "CreateRole";
		jd["ip"] = ipv4;
		jd["ipv6"] = ipv6;
		jd["server"] = _serverId;
		jd["role_name"] = nickname;
		jd["create_time"] = _CreateTime;
		jd["imei"] = device_id;
		string result = jd.ToJson();
	}

	public static void LoginRole(string _CreateTime, int serverId, int RoleID, string RoleName, string last_logout_time)
	{
		CreateTime = _CreateTime;
		_serverId = serverId;
		_RoleID = RoleID;
		_RoleName = RoleName;
		_last_logout_time = last_logout_time;
		string ipv4 = GlobalDataScript.getIpv4();
		string ipv6 = GlobalDataScript.getIpv6();
		string imei = "";
		imei = GlobalDataScript.AndroidV;
		string nickname = RoleName;
		string create_time = _CreateTime;
		login_time = DateUtil.GetTimeStamp(true).ToString();
		string device_id = "";
		JsonData jd = new JsonData();
		jd["project"] = "MA85";
		jd["source"] = "zenvalor_p1";
		jd["type"] = "LoginRole";
		jd["ip"] = ipv4;
		jd["ipv6"] = ipv6;
	}

	public static void LogoutRole()
	{
	}

	#endregion

	//判断是否第一次进用户中心
	public static bool isFirstEnterPlayerManager()
	{
		bool flg = true;
		if (!PlayerPrefs.HasKey("第一次进用户中心"))
		{
			flg = false;
		}
		return flg;
	}
	public static void EnterPlayerManager()
	{
		PlayerPrefs.SetInt("第一次进用户中心", 20);
	}

	public static void ClearPlayerManager()
	{
		PlayerPrefs.DeleteKey("第一次进用户中心");
	}

	public static void ntOpenManager()
	{
		EnterPlayerManager();
	}

	//获取UI宽高
	public static int GetSpriteBoundsSizeX(Image img)
	{
		return (int)img.sprite.rect.size.x;
	}

	public static void DestroyMatchGirlAnimator(Animator anim)
	{
		GameObject.Destroy(anim);
	}

	//获取当前时间
	public static string GetNowDataTimeText()
	{
		return System.DateTime.Now.ToString("yyyyMMdd");
	}

	//问题反馈内部补助
	public static void LuaTextSpace2(Text text, params string[] args)
	{
		string tempStr = string.Empty;
		for (int i = 0; i < args.Length; i++)
		{
			tempStr = tempStr + "　　" + args[i] + "\n------------------------------------\n";
		}
		text.text = tempStr;
	}
}
