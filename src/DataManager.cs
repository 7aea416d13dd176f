/*
 * Gathers JSON config files into a shared resource bag, loads them, and serves each one by id
 * afterwards. Callers take the single lazily created instance, queue files with AddConfigResource,
 * and then call load. When the bag reports completion, the handler copies every collected asset
 * into the dictionary, marks the manager loaded and raises onConfigLoadComplete. Lookups made
 * before then log an error and return null. UIInfoData is a separate holder of a show flag and a
 * parameter array, both fixed at construction.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// 数据管理 - 保存配置文件
/// </summary>
public class DataManager
{
	private static DataManager _Instance;
	private bool isLoaded;
	public System.Action  onConfigLoadComplete;
	private Dictionary<string, ResourceInfo> dicConfig=new Dictionary<string, ResourceInfo>();

	//载入的资源包
	public ResourceBag configBag=ResourceManager.getResourceBag("config");

	
	public DataManager()
	{
		isLoaded = false;
	}
	//单例
	public static DataManager GetInstance()
	{
		if (_Instance == null)
		{
			_Instance = new DataManager();
		}
		return _Instance;
	}

	//清除
	public void Clear()
	{
		// Each entry is disposed before the dictionary is emptied. isLoaded stays true, so a later
		// lookup logs a missing id rather than a failed load.
		foreach (var item  in  dicConfig.Values)
		{
			item.dispose();
		}
		dicConfig.Clear();
	}
	
	//加入配置文件
	public void AddConfigResource(string name)
	{
		// The name serves as both identifiers and builds the path, so "item" maps to
		// config/item.json.
		JSONInfo jsonInfo = new JSONInfo(name, name, 1, "config/" + name + ".json");
		//加入配置文件
		configBag.addResource(jsonInfo, 1); 
	}
    //加载配置文件 - ResourceBag文件	
    public void load()
	{
		configBag.mLoadedCompleteHandler+= onLoadedCompleteHandler;
		configBag.CreateEnd(); 
	}

    //获取数据成功
    private void onLoadedCompleteHandler(ResourceBag bag)
	{
		// The handler unsubscribes itself first, so a later load call does not run it twice.
		configBag.mLoadedCompleteHandler -= onLoadedCompleteHandler;
        List<ResourceInfo>configAssets = bag.mCollectAssets;
		for (int i = 0; i < configAssets.Count; i++)
		{
         // With a duplicate id, the later asset replaces the earlier one.
         if ( dicConfig.ContainsKey( configAssets[i].id)) {
                dicConfig.Remove(configAssets[i].id);
            }
			dicConfig.Add(configAssets[i].id,configAssets[i]);
		}
		isLoaded = true;

        try
        {
        }
        catch (Exception e)
        {
            LogUtil.info("配置文件加载错误！！"+e);
            throw;
        }


        if (onConfigLoadComplete!=null)
        {
	        onConfigLoadComplete();
		}
		
	}

	void InitConfig()
	{
	
	}
	//get方法
	public 	ResourceInfo getStringByConfigId(string configId)
	{
		if (isLoaded)
		{
			if (dicConfig.ContainsKey(configId))
			{
				return dicConfig[configId];
			}
			else
			{
				LogUtil.error(configId + "配置文件不存在");
			}
		}
		else
		{
			LogUtil.error(configId + "配置文件加载失败");
		}
		return null;
	}
}


public class UIInfoData
{
    public UIInfoData(bool isShow, object[] _uiParams) {
        IsShow = isShow;
        UIParams = _uiParams;
    }
    public bool IsShow { get; private set; }
    public object[] UIParams { get; private set; }
}
