/*
 * Holds the asset location settings. baseAssetURL prefers the GAME_ASSET_URL environment variable
 * and otherwise picks a local or a remote root according to the mode set with SetEnumProjectUrl;
 * assetRegisterURL is a fixed relative path to the asset registry file.
 */
using UnityEngine;

public class GameContext
{
    private static EnumProjectUrl projectLoad;
    public GameContext() {
        
    }


    public static void SetEnumProjectUrl(EnumProjectUrl _projectLoad){
        projectLoad = _projectLoad;

    }

    public static string baseAssetURL
    {
        get
        {
            string url = System.Environment.GetEnvironmentVariable("GAME_ASSET_URL");
            // An empty variable counts as unset.
            if (!string.IsNullOrEmpty(url))
                return url;
            if(projectLoad== EnumProjectUrl.Local){                
                return "D:\\XianYuFanShen_UI\\AssetBundle2\\DoAndroid\\";
            }
            else
            {
                return "http://resource.develop.studio.example/S01_TianDaoMoNiQi_DC/DoAndroid3_dev_test/XianYuFanShenTest/DoAndroid/";
            }
        }
    }

    public static string assetRegisterURL
    {
        get {
            return "config/Q_AssetRegisterData.json";
        }
    }
}
